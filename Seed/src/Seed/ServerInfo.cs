namespace Seed
{
    /// <summary>
    /// One game server of the sign-in server's list; ip is "host:port", and servers come in groups
    /// of 20 by id.
    /// </summary>
    internal class ServerInfo
    {
        public int id;
        public string ip;
        public string name;
        public int status;
        public int maintain;
        public string content;
        public int group;
    }
}
