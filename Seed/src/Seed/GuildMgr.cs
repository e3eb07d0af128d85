using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The guilds a player in no guild has been shown, in the order they came, the one found by
    /// name (curGuildInfo) and the one last asked to join (applyId).
    /// </summary>
    class GuildMgr
    {
        private static GuildMgr instance = null;
        public static GuildMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GuildMgr();
                }
                return instance;
            }
        }

        public GuildInfo curGuildInfo = new GuildInfo();
        public long applyId;
        public List<GuildInfo> guilds = new List<GuildInfo>();

        public void ClearGuildList()
        {
            guilds.Clear();
        }

        public GuildInfo GetGuildById(long id)
        {
            return guilds.Find(g => g.group_id == id);
        }

        public void AddGuild(GuildInfo guild)
        {
            guilds.Add(guild);
        }

        /// <summary>
        /// The application was sent: the guild asked counts as asked, in the list and as the one
        /// found by name.
        /// </summary>
        public void UpdateGuildState()
        {
            GuildInfo guild = GetGuildById(applyId);
            if (guild != null)
            {
                guild.already = true;
            }
            if (curGuildInfo.group_id == applyId)
            {
                curGuildInfo.already = true;
            }
        }
    }
}
