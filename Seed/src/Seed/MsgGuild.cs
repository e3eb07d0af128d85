/*
 * Handles guild (group) messages for creating, applying, paging through all guilds and searching
 * by name. Two static fields carry state from a request to its reply: myGuildName keeps the name
 * sent by CreateGroup for use when the reply arrives, and hadGroup decides whether
 * FindGroupAllResponse fills GuildMgr and GuildFrame or hands the reply to MsgMyGuild. The replies
 * update App.game.localUserData, the GuildMgr cache and any open guild frame, and then refresh the
 * UI.
 */
using group;

namespace Seed
{
    class MsgGuild
    {
        public MsgGuild() { }

        /// <summary>
        /// Set when a create request is sent and read by CreateGroupResponse, which takes only the
        /// group id from the reply.
        /// </summary>
        private static string myGuildName = string.Empty;
        /// <summary>
        /// 创建公会
        /// </summary>
        public static void CreateGroup(string name, int icon)
        {
            ConnectingFrame.StartConnect(string.Empty);
            CreateGroup msg = new CreateGroup();
            msg.name = name;
            myGuildName = name;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(34, 0), data);
            App.game.netMgr.SendMsg(nmsg);

            Debuger.Log("CreateGroup : ");
        }

        public static void CreateGroupResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            CreateGroupResponse resp = new CreateGroupResponse();

            resp = SysUtil.DeserializeProtobuf<CreateGroupResponse>(msg.Value);

            // The long group id is narrowed to int for local storage.
            App.game.localUserData.MyGuildId = (int)resp.group_id;
            App.game.localUserData.myGuildName = myGuildName;
            // The creator is recorded as chairman, matching the chairman title built below.
            App.game.localUserData.myGuildStatusId = (int)(GroupRight.chairman);
            PlayerObject pl = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            // Takes the first title row whose type is 8, then fills its describe2 text with the
            // guild name and the chairman's title text.
            s_title_info.s_title_info_data titleData = s_title_info.GetDataByQuery("type", "==", "8")[0];
            pl.actorData.guildTitle = App.game.multiLangMgr.GetText(titleData.describe2, myGuildName, App.game.multiLangMgr.GetText(s_sociaty_right_info.GetDataById((int)GroupRight.chairman).title1_id));
            //关闭设置
            if (GuildFrame.Instance != null)
            {
                GuildFrame.Instance.Guild_Close();
            }
            MyGuildFrame.Register();
            App.game.guiMgr.ShowFrame("MyGuild", false);
            MsgMyGuild.SendEnterGroup();

            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_create_succeed"));
        }

        /// <summary>
        /// 申请公会
        /// </summary>
        public static void SendApplyGroup(long id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            ApplyGroup msg = new ApplyGroup();
            msg.group_id = id;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(34, 4), data);
            App.game.netMgr.SendMsg(nmsg);
            
            Debuger.Log("SendApplyGroup : ");
        }

        public static void ApplyGroupResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ApplyGroupResponse resp = new ApplyGroupResponse();
            resp = SysUtil.DeserializeProtobuf<ApplyGroupResponse>(msg.Value);
            Debuger.Log("ApplyGroupResponse : ");
            // Guild state is refreshed in GuildMgr, and also in GuildFrame when that frame is
            // open.
            GuildMgr.Instance.UpdateGuildState();
           
            if (GuildFrame.Instance != null)
            {
                GuildFrame.Instance.UpdateGuildState();
                GuildFrame.Instance.UpdateCurGuildState();
            }

            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_application_succeed"));
        }

        /// <summary>
        /// 获取公会列表
        /// </summary>
        public static void FindGroupAll(int start, int count, bool hadGroupFlag = false)
        {
                ConnectingFrame.StartConnect(string.Empty);
                FindGroupAll msg = new FindGroupAll();
                msg.opera_start = start;
                msg.opera_lengh = count;
                // Stored for FindGroupAllResponse, which reads it to pick its branch.
                hadGroup = hadGroupFlag;
                byte[] data = SysUtil.GetByteFromProtoBuf(msg);
                NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(34, 15), data);
                App.game.netMgr.SendMsg(nmsg);
            
            Debuger.Log("FindGroupAll : " + start);
        }

        static bool hadGroup = false;
        public static void FindGroupAllResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            FindGroupAllResponse resp = new FindGroupAllResponse();

          
            resp = SysUtil.DeserializeProtobuf<FindGroupAllResponse>(msg.Value);
            // When hadGroup is false, the reply fills the public guild list; otherwise MsgMyGuild
            // handles it.
            if (!hadGroup)
            {
                // If the browse frame is not open yet, it is registered and the cached list is
                // cleared, so the list starts empty.
                if (GuildFrame.Instance == null)
                {
                    GuildFrame.Register(true);
                    GuildMgr.Instance.ClearGuildList();
                }
                for (int i = 0; i < resp.groups.Count; i++)
                {
                    // Guilds already cached by id are skipped and not updated, so pages add up
                    // without duplicates; for example, two pages of 10 distinct guilds leave 20
                    // entries.
                    GuildInfo guild = GuildMgr.Instance.GetGuildById(resp.groups[i].group_id);
                    if (guild == null)
                    {
                        guild = new GuildInfo();
                        guild.group_id = resp.groups[i].group_id;
                        guild.level = resp.groups[i].level;
                        guild.member_number = resp.groups[i].member_number;
                        guild.member_max = resp.groups[i].member_max;
                        guild.name = resp.groups[i].name;
                        guild.notice = resp.groups[i].notice;
                        guild.already = resp.groups[i].already;
                        GuildMgr.Instance.AddGuild(guild);
                    }
                }
                if (null != GuildFrame.Instance)
                {
                    // curGuildCount is set to the size of this reply only, not to the total
                    // cached.
                    GuildFrame.Instance.curGuildCount = resp.groups.Count;
                    GuildFrame.Instance.UpdateGuildList();
                }
            }
            else
            {
                MsgMyGuild.ResponseFindGroupAll(resp);
            }
        }

        public static void FindGroupByName(string name)
        {
            ConnectingFrame.StartConnect(string.Empty);
            FindGroupByName msg = new FindGroupByName();
            msg.name = name;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(34, 17), data);
            App.game.netMgr.SendMsg(nmsg);

            Debuger.Log("FindGroupByName : ");
        }

        public static void FindGroupByNameResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            FindGroupByNameResponse resp = new FindGroupByNameResponse();

          
            resp = SysUtil.DeserializeProtobuf<FindGroupByNameResponse>(msg.Value);
            // The fields of the existing curGuildInfo object are overwritten in place, so code
            // holding that object sees the search result.
            GuildMgr.Instance.curGuildInfo.group_id = resp.group.group_id;
            GuildMgr.Instance.curGuildInfo.level = resp.group.level;
            GuildMgr.Instance.curGuildInfo.member_number = resp.group.member_number;
            GuildMgr.Instance.curGuildInfo.member_max = resp.group.member_max;
            GuildMgr.Instance.curGuildInfo.name = resp.group.name;
            GuildMgr.Instance.curGuildInfo.notice = resp.group.notice;
            GuildMgr.Instance.curGuildInfo.already = resp.group.already;
            if(GuildFrame.Instance != null)
            {
                // The single search result is shown only if the browse frame is open.
                GuildFrame.Instance.UpdateCurGuildItem();
            }
        }
    }
}
