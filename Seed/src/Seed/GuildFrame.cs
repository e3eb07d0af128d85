/*
 * Lists guilds for a player to join, search or create, paging through the list held in GuildMgr.
 * UpdateGuildList adds rows only for entries of GuildMgr.Instance.guilds past the listed counter,
 * and Guild_More asks for the next page starting at the count already held, unless curGuildCount
 * shows the last page was short. A name search fills the single row above the list, whose join
 * state UpdateCurGuildState keeps in step with curGuildInfo.already. Applying stores the guild id
 * in GuildMgr, where it stays after the request is sent.
 */
namespace Seed
{
    /// <summary>
    /// The guild list ("Guild") of a player in no guild: join a listed guild, find one by name, or
    /// found one at the cost the config names ("type,item,count" pairs split by ';'). Pages of
    /// PageSize come from FindGroupAll; another is asked for only while the last came full.
    /// </summary>
    class GuildFrame : GUIFrame
    {
        public const int PageSize = 10;
        public static GuildFrame Instance = null;

        /// <summary>
        /// How many guilds the last page held.
        /// </summary>
        public int curGuildCount = 0;
        /// <summary>
        /// Number of GuildMgr guilds already turned into rows; it only grows, so if the guild list
        /// is shortened no rows are added until it passes this count again.
        /// </summary>
        private int listed = 0;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<GuildFrame>("Guild");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("Guild", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Guild_Apply", Guild_Apply);
            App.game.guiMgr.RegisterEvent("Guild_Find", Guild_Find);
            App.game.guiMgr.RegisterEvent("Guild_Create", Guild_Create);
            App.game.guiMgr.RegisterEvent("Guild_More", Guild_More);
            App.game.guiMgr.RegisterCloseEvent("Guild", msg => Guild_Close());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Guild_Apply");
            App.game.guiMgr.UnRegisterEvent("Guild_Find");
            App.game.guiMgr.UnRegisterEvent("Guild_Create");
            App.game.guiMgr.UnRegisterEvent("Guild_More");
            App.game.guiMgr.UnRegisterCloseEvent("Guild");
        }

        public override void Start()
        {
            // The searched-guild row starts hidden; UpdateCurGuildItem scales it back to one.
            Guild.Instance.CurItem.transform.localScale = UnityEngine.Vector3.zero;
            foreach (string cost in SysDef.GetConfig("guild_create_cost").Split(';'))
            {
                string[] parts = cost.Split(',');
                // Each entry is type,item,count: e.g. "2,5,100" adds a cost of 100 with the icon
                // for type 2, item 5. An entry with fewer than three parts, or a part that is not
                // a number, throws.
                Guild.Instance.addCost(int.Parse(parts[2]), CommonTools.GetPackageResIconName(int.Parse(parts[0]), int.Parse(parts[1])));
            }
        }

        public void Guild_Close()
        {
            App.game.guiMgr.CloseFrame("Guild");
            App.game.guiMgr.UnRegisterFrame("Guild", false);
        }

        /// <summary>
        /// Adds the guilds not listed yet, in the order they came.
        /// </summary>
        public void UpdateGuildList()
        {
            // E.g. with listed at 10 and 20 guilds held, rows 10 to 19 are added and listed ends
            // at 20.
            for (; listed < GuildMgr.Instance.guilds.Count; listed++)
            {
                GuildInfo guild = GuildMgr.Instance.guilds[listed];
                Guild.Instance.AddItem(listed, guild.group_id, guild.level, guild.name, guild.member_number + "/" + guild.member_max, guild.notice, guild.already);
            }
        }

        public void UpdateGuildState()
        {
            foreach (GuildInfo guild in GuildMgr.Instance.guilds)
            {
                Guild.Instance.UpdateItemState(guild.group_id, guild.already);
            }
        }

        public void UpdateCurGuildState()
        {
            GuildInfo guild = GuildMgr.Instance.curGuildInfo;
            // When already is set, the join button is hidden and the sent label shown; otherwise
            // the reverse.
            Guild.Instance.CurItem.evt.gameObject.SetActive(!guild.already);
            Guild.Instance.CurItem.sendlabel.transform.localScale = guild.already ? UnityEngine.Vector3.one : UnityEngine.Vector3.zero;
        }

        /// <summary>
        /// Shows the guild found by name in the row above the list.
        /// </summary>
        public void UpdateCurGuildItem()
        {
            GuildInfo guild = GuildMgr.Instance.curGuildInfo;
            GuildItem item = Guild.Instance.CurItem;
            item.transform.localScale = UnityEngine.Vector3.one;
            item.netId = guild.group_id;
            item.evt.Tag = guild.group_id.ToString();
            item.lvl.text = guild.level.ToString();
            item.guildname.text = guild.name;
            item.people.text = guild.member_number + "/" + guild.member_max;
            item.desc.text = guild.notice;
            UpdateCurGuildState();
        }

        private void Guild_Apply(string msg)
        {
            // The id is kept in GuildMgr as well as sent.
            GuildMgr.Instance.applyId = long.Parse(msg);
            MsgGuild.SendApplyGroup(GuildMgr.Instance.applyId);
        }

        private void Guild_Find(string msg)
        {
            // A name of only whitespace counts as empty and shows an error instead of searching.
            string name = Guild.Instance.findInput.value.Trim();
            if (name.Length == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_name_empty"));
                return;
            }
            MsgGuild.FindGroupByName(name);
        }

        private void Guild_Create(string msg)
        {
            string name = Guild.Instance.createInput.value.Trim();
            if (name.Length == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_name_empty"));
                return;
            }
            MsgGuild.CreateGroup(name, 0);
        }

        private void Guild_More(string msg)
        {
            // A short last page means no more guilds: e.g. 7 of 10 shows the end tip, while a full
            // page of 10 asks for 10 more from guilds.Count, e.g. 20.
            if (curGuildCount < PageSize)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_list_end"));
                return;
            }
            MsgGuild.FindGroupAll(GuildMgr.Instance.guilds.Count, PageSize);
        }
    }
}
