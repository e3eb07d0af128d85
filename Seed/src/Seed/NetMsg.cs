namespace Seed
{
    /// <summary>
    /// One message on the wire: its id (package and sub-id, see SysUtil.MsgIdSplice) and its
    /// protobuf body.
    /// </summary>
    class NetMsg
    {
        public int Id;
        public byte[] Value;

        public NetMsg(int id, byte[] value)
        {
            Id = id;
            Value = value ?? new byte[0];
        }
    }
}
