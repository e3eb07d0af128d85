/*
 * Request message carrying two integers, map_id and sweep_num, as protobuf fields 1 and 2. Both
 * are required, so each one is written on every serialisation, even when it is zero.
 */
using System;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateSweepInfo")]
    public class CreateSweepInfo : global::ProtoBuf.IExtensible
    {
        private int _map_id;
        private int _sweep_num;

		public CreateSweepInfo() {}

        /// <summary>
        /// Written as a plain varint, so a negative map id would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //地图ID
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sweep_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //扫荡次数
        public int sweep_num
        {
            get { return _sweep_num; }
            set { _sweep_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Creates the store for fields this contract does not know only when asked, so those
        /// fields survive a read-then-write round trip.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
