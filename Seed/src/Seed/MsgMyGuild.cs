/*
 * Wraps the client side of guild requests and replies: each Send method sets a field or two on a
 * protobuf request, serializes it, tags it with an id built from the Group or Guild package plus a
 * sub-id, and hands it to the network manager. The matching Response method decodes the reply body
 * and pushes the result into MyGuildMgr, MyGuildFrame or another open frame. Nearly every Send
 * opens ConnectingFrame and its Response closes it, so the two calls are meant to come in pairs.
 * The static isCheck flag is the one piece of state shared between calls, and it decides how an
 * apply-list reply is used.
 */
namespace Seed
{
    class MsgMyGuild
    {
        /// <summary>
        /// Set by whichever of CheckMemberUnhandle or SendFindApply ran last. Both send the same
        /// request id, so ResponseFindApply can tell the two apart only by this flag.
        /// </summary>
        public static bool isCheck = false;

        /// <summary>
        /// Fills only the field that matches type, so one call changes one thing. For example,
        /// SaveType.NOTICE with notice "hi" sends type and notice, and icon and declaration keep
        /// their protobuf defaults.
        /// </summary>
        public static void SendEditGroup(group.EditGroup.SaveType type, int iconId = 0, string declaration = "", string notice = "")
        {
            // Opens the connecting frame, which ResponseEditGroup closes with EndConnect. The Send
            // methods below follow the same pairing, except CheckMemberUnhandle.
            ConnectingFrame.StartConnect(string.Empty);

            group.EditGroup msgData = new group.EditGroup();
            msgData.type = type;
            // A type outside ICON, DECLARATION and NOTICE still sends a message, carrying only
            // type.
            if (type == group.EditGroup.SaveType.ICON)
            {
                msgData.icon = iconId;
            }
            else if (type == group.EditGroup.SaveType.DECLARATION)
            {
                msgData.declaration = declaration;
            }
            else if (type == group.EditGroup.SaveType.NOTICE)
            {
                msgData.notice = notice;
            }
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);

            // Serialize, splice the id from package and sub-id, then send. Every request method
            // below uses this sequence with its own sub-id.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 2), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendEditGroup");
        }

        /// <summary>
        /// Ends the wait opened by SendEditGroup and lets MyGuildMgr finish the text edit. Nothing
        /// from the decoded reply is read.
        /// </summary>
        public static void ResponseEditGroup(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.EditGroupResponse dataMsg = SysUtil.DeserializeProtobuf<group.EditGroupResponse>(msg.Value);
            MyGuildMgr.Instance.ChangeGuildTextOver();
            Debuger.Log("ResponseSystemNotice");
        }

        public static void SendAcceptApply(int roleId)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.AcceptApply msgData = new group.AcceptApply();
            // The int role id is widened to the long field the message expects. The same widening
            // appears in the refuse and kick requests.
            msgData.role_id = (long)roleId;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 6), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendAcceptApply");
        }

        /// <summary>
        /// After an accept, one pending application is removed and the shared remaining-apply
        /// counter drops by one.
        /// </summary>
        public static void ResponseAcceptApply(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.AcceptApplyResponse dataMsg = SysUtil.DeserializeProtobuf<group.AcceptApplyResponse>(msg.Value);
            MyGuildMgr.Instance.RemoveApply();
            // For example, if ResponseFindApply set the counter to 2, two accepts or refuses bring
            // it to 0, and the guild hint is then switched off.
            MyGuildFrame.guildRemainTimes--;
            if (MyGuildFrame.guildRemainTimes <= 0)
            {
                MyGuildFrame.Instance.setMyGuildHintActive(false);
            }
            Debuger.Log("ResponseAcceptApply");
        }

        public static void SendRefuseApply(int roleId)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.RefuseApply msgData = new group.RefuseApply();
            msgData.role_id = (long)roleId;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 8), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendRefuseApply");
        }

        /// <summary>
        /// Mirrors ResponseAcceptApply. Refusing also removes the entry and counts down the same
        /// guildRemainTimes, so the hint follows both kinds of handling.
        /// </summary>
        public static void ResponseRefuseApply(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.RefuseApplyResponse dataMsg = SysUtil.DeserializeProtobuf<group.RefuseApplyResponse>(msg.Value);
            MyGuildMgr.Instance.RemoveApply();
            MyGuildFrame.guildRemainTimes--;
            if (MyGuildFrame.guildRemainTimes <= 0)
            {
                MyGuildFrame.Instance.setMyGuildHintActive(false);
            }
            Debuger.Log("ResponseRefuseApply");
        }

        public static void SendOpratePosition(int roleId, int pos)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.OpratePosition msgData = new group.OpratePosition();
            msgData.role_id = (long)roleId;
            // pos is cast straight to group.GroupPosition, so the caller must pass a value that
            // enum defines.
            msgData.position = (group.GroupPosition)pos;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 10), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendOpratePosition");
        }

        public static void ResponseOpratePosition(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.OpratePositionResponse dataMsg = SysUtil.DeserializeProtobuf<group.OpratePositionResponse>(msg.Value);
            // Only tells MyGuildMgr that the position change finished; the decoded reply is not
            // passed on.
            MyGuildMgr.Instance.ChangeMemeberPositionOver();
            Debuger.Log("ResponseOpratePosition");
        }

        public static void SendKickMember(int roleId)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.KickMember msgData = new group.KickMember();
            msgData.role_id = (long)roleId;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 12), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendKickMember");
        }

        public static void ResponseKickMember(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.KickMemberResponse dataMsg = SysUtil.DeserializeProtobuf<group.KickMemberResponse>(msg.Value);
            // RemoveMember takes no argument, so the manager itself must know which member was
            // kicked.
            MyGuildMgr.Instance.RemoveMember();
            Debuger.Log("ResponseKickMember");
        }


        public static void SendEnterGroup()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.EnterGroup msgData = new group.EnterGroup();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 19), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendEnterGroup");
        }

        public static void ResponseEnterGroup(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.EnterGroupResponse dataMsg = SysUtil.DeserializeProtobuf<group.EnterGroupResponse>(msg.Value);
            // The whole EnterGroupResponse goes to ShowHall, which builds the guild hall view from
            // it.
            MyGuildMgr.Instance.ShowHall(dataMsg);
            Debuger.Log("ResponseEnterGroup");
        }


        public static void SendFindGroupSkill()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.FindGroupSkill msgData = new group.FindGroupSkill();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 21), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindGroupSkill");
        }

        public static void ResponseFindGroupSkill(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.FindGroupSkillResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindGroupSkillResponse>(msg.Value);
            // The skill list reply is handed whole to MyGuildMgr for display.
            MyGuildMgr.Instance.ShowSkill(dataMsg);
            Debuger.Log("ResponseFindGroupSkill");
        }


        public static void SendFindMember()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.FindMember msgData = new group.FindMember();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 23), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindMember");
        }

        /// <summary>
        /// One member-list reply can feed two screens: the guild member view when MyGuildFrame is
        /// open, and the guild tab of the team invite frame when that frame is open. Either, both
        /// or neither may be updated.
        /// </summary>
        public static void ResponseFindMember(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.FindMemberResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindMemberResponse>(msg.Value);
            if(MyGuildFrame.Instance!=null)
            {
                MyGuildMgr.Instance.ShowMember(dataMsg);
            }
            if (TeamMemberInviteFrame.Instance != null)
            {
                // Clears earlier guild entries before refilling, so repeated replies do not pile
                // up duplicates.
                TeamMemberInviteFrame.Instance.clearRoles(TeamMemberInvite.roleType.guild);
                int count = dataMsg.members.Count;
                for (int i = 0; i < count; ++i)
                {
                    // Skips the local player, but i still counts that slot, so indexes passed to
                    // addRoleItem can have a gap.
                    if (App.game.localUserData.IsLocalUser(dataMsg.members[i].role_id))
                        continue;

                    string career = CommonTools.GetHeadIcon(dataMsg.members[i].career);
                    bool isOnline = true;
                    // True at i = 1, 3, 5 and false at 0, 2, 4, based on the server list position,
                    // including the skipped local user.
                    bool isEven = i % 2 == 0 ? false : true;
                    // Every guild member is added as online (isOnline is fixed to true), with
                    // level and combat passed as strings.
                    TeamMemberInviteFrame.Instance.addRoleItem(i, dataMsg.members[i].role_id, career,
                        dataMsg.members[i].role_name, dataMsg.members[i].level.ToString(),
                        dataMsg.members[i].combat.ToString(), isOnline, true, isEven, TeamMemberInvite.roleType.guild);
                }
                // Sorts only after all rows are added, so the frame is re-sorted once per reply.
                TeamMemberInviteFrame.Instance.sortRoles();
            }
            
            Debuger.Log("ResponseFindMember");
        }

        public static void SendExitGroup()
        {
            ConnectingFrame.StartConnect(string.Empty);
            group.ExitGroup msgData = new group.ExitGroup();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 25), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendExitGroup");
        }

        /// <summary>
        /// Splits on MyPosition. With 1, the reply's dissolute_time is stored and the dissolve
        /// button is disabled; with any other position, the local guild data is cleared and the
        /// guild dialog closes.
        /// </summary>
        public static void ResponseExitGroup(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.ExitGroupResponse dataMsg = SysUtil.DeserializeProtobuf<group.ExitGroupResponse>(msg.Value);
            if (MyGuildMgr.Instance.MyPosition == 1)
            {
                // ResponseCancelDissolute later resets this value to -1 and turns the button back
                // on.
                MyGuildMgr.Instance.dissoluteTime = dataMsg.dissolute_time;
                MyGuildManage.Instance.member.SetDissolveButtonState(false);
            }
            else
            {
                // Shows the tip text with id 7400385 before clearing the local guild fields.
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(7400385));
                ExitGroup();
                // The dialog may already be gone, so it is closed only when an instance exists.
                if(MyGuildFrame.Instance != null)
                    MyGuildFrame.Instance.CloseDialog();
            }
            Debuger.Log("ResponseExitGroup");
        }

        /// <summary>
        /// Sends the apply-list request in the background, without a connecting frame. It sets
        /// isCheck so the reply only updates the hint counter.
        /// </summary>
        public static void CheckMemberUnhandle()
        {
            isCheck = true;
            group.FindApply msgData = new group.FindApply();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 27), msgdata);
            App.game.netMgr.SendMsg(msg);
        }

        // 点击查看按钮, 发送请求
        public static void SendFindApply()
        {
            // Clears isCheck before sending so the reply opens the apply panel. Unlike
            // CheckMemberUnhandle, this opens the connecting frame.
            isCheck = false;
            ConnectingFrame.StartConnect(string.Empty);
            group.FindApply msgData = new group.FindApply();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 27), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindApply");
        }

        // 收到回复, 显示面板, 或者设置是否显示我要管理按钮
        public static void ResponseFindApply(NetMsg msg)
        {
            // Runs for both apply-list requests, and closes the connecting frame only on the
            // non-check branch, matching which sender opened it.
            group.FindApplyResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindApplyResponse>(msg.Value);
            if (isCheck)
            {
                // Only a member with canEdit gets a nonzero count. For example, 3 pending
                // applications with canEdit give 3; without canEdit the count is forced to 0, so
                // the hint stays off.
                if (MyGuildMgr.Instance.canEdit)
                {
                    MyGuildFrame.guildRemainTimes = dataMsg.applys.Count;
                }else{
                    MyGuildFrame.guildRemainTimes = 0;
                }
                Debuger.LogError("check: " + MyGuildFrame.guildRemainTimes);
                // The hint is shown only while the count is positive. The accept and refuse
                // replies count it back down.
                if(MyGuildFrame.guildRemainTimes > 0)
                {
                    MyGuildFrame.Instance.setMyGuildHintActive(true);
                }
                else
                {
                    MyGuildFrame.Instance.setMyGuildHintActive(false);
                }
            }
            else
            {
                ConnectingFrame.EndConnect();
                // The full reply, including its applys list, goes to the apply panel.
                MyGuildMgr.Instance.ShowApply(dataMsg);
            }
            Debuger.Log("ResponseFindApply");
        }

        /// <summary>
        /// Treats a group_id of 0 as having no guild and clears the local guild state. Any other id
        /// records the guild id, name and status 4, then rebuilds the player's guild title.
        /// </summary>
        public static void ResponseGroupApply(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.GroupApplyResponse dataMsg = SysUtil.DeserializeProtobuf<group.GroupApplyResponse>(msg.Value);
            if ((int)dataMsg.group_id == 0)
            {
                ExitGroup();
            }
            else
            {
                // The id is narrowed from the message type to int before being stored.
                App.game.localUserData.MyGuildId = (int)dataMsg.group_id;
                App.game.localUserData.myGuildName = dataMsg.group_name;
                App.game.localUserData.myGuildStatusId = 4;
                PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
                // Takes describe2 from the first s_title_info row whose type is "8". It fills that
                // text with the guild name and the title1_id text of s_sociaty_right_info entry 4.
                // Indexing [0] requires the query to return at least one row.
                player.actorData.guildTitle = App.game.multiLangMgr.GetText(s_title_info.GetDataByQuery(
                    new string[] { "type" }, new string[] { "==" }, new string[] { "8" })[0].describe2,
                    new string[] { dataMsg.group_name, App.game.multiLangMgr.GetText(s_sociaty_right_info.GetDataById(4).title1_id) });
            }
            Debuger.Log("ResponseGroupApply");
        }

        /// <summary>
        /// Resets the local guild id, name and status to empty values and blanks the player's guild
        /// title. ResponseExitGroup and ResponseGroupApply both use it.
        /// </summary>
        static void ExitGroup()
        {
            App.game.localUserData.MyGuildId = 0;
            App.game.localUserData.myGuildName = string.Empty;
            App.game.localUserData.myGuildStatusId = 0;
            PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            player.actorData.guildTitle = string.Empty;
        }

        public static void SendContribute(lib.ItemType type, int number)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.Contribute msgData = new group.Contribute();
            // type is the item kind from lib.ItemType, and number is the amount contributed.
            msgData.type = type;
            msgData.number = number;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 34), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendContribute");
        }
        public static void ResponseContribute(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.ContributeResponse dataMsg = SysUtil.DeserializeProtobuf<group.ContributeResponse>(msg.Value);
            // Reports success to the contribute frame, which must be open when the reply arrives.
            MyGuildContributeFrame.Instance.ContributeResponse();
            Debuger.Log("ResponseContribute");
        }

        /// <summary>
        /// start and lengh are sent as opera_start and opera_lengh; the defaults are 0 and 10.
        /// </summary>
        public static void SendFindGroupByMoney(int start = 0, int lengh = 10)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.FindGroupByMoney msgData = new group.FindGroupByMoney();
            msgData.opera_start = start;
            msgData.opera_lengh = lengh;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 40), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindGroupByMoney");
        }

        public static void ResponseFindGroupByMoney(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.FindGroupByMoneyResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindGroupByMoneyResponse>(msg.Value);
            // A null reply is only logged.
            if (dataMsg != null)
            {
                // When self is missing, the rank view is not shown. Instead the tip with id
                // 21000133 appears and the guild dialog closes.
                if (dataMsg.self != null)
                {
                    MyGuildMgr.Instance.ShowGuildRankByMoney(dataMsg);
                }
                else
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000133));
                    MyGuildFrame.Instance.CloseDialog();
                }
            }
            Debuger.Log("ResponseFindGroupByMoney");
        }

        /// <summary>
        /// Sends no message of its own and delegates to MsgGuild.FindGroupAll, passing true as its
        /// third argument.
        /// </summary>
        public static void SendFindGroupAll(int start = 0, int lengh = 10)
        {
            MsgGuild.FindGroupAll(start, lengh, true);
        }

        /// <summary>
        /// Receives an already decoded reply rather than a NetMsg and forwards it to the base rank
        /// view.
        /// </summary>
        public static void ResponseFindGroupAll(group.FindGroupAllResponse dataMsg)
        {
            MyGuildMgr.Instance.ShowGuildRankBase(dataMsg);
        }

        public static void SendFindBuilds()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.FindBuilds msgData = new group.FindBuilds();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 32), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindBuilds");
        }

        public static void ResponseFindBuilds(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.FindBuildsResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindBuildsResponse>(msg.Value);
            // The building list reply goes whole to MyGuildMgr.
            MyGuildMgr.Instance.ShowBuild(dataMsg);
            Debuger.Log("ResponseFindBuilds");
        }

        public static void SendBuildUpgrade(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.BuildUpgrade msgData = new group.BuildUpgrade();
            // The int id is cast to group.BuildType, and ResponseBuildUpgrade casts the returned
            // type back to int for the manager.
            msgData.type = (group.BuildType)id;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 30), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendBuildUpgrade");
        }

        public static void ResponseBuildUpgrade(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.BuildUpgradeResponse dataMsg = SysUtil.DeserializeProtobuf<group.BuildUpgradeResponse>(msg.Value);
            MyGuildMgr.Instance.BuildLevelupSuccess((int)dataMsg.type);
            Debuger.Log("ResponseBuildUpgrade");
        }

        public static void SendGroupSkillUpgrade(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.GroupSkillUpgrade msgData = new group.GroupSkillUpgrade();
            // Unlike buildings, the skill id is sent as a plain int with no enum cast.
            msgData.skill_id = id;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 42), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGroupSkillUpgrade");
        }

        public static void ResponseGroupSkillUpgrade(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.GroupSkillUpgradeResponse dataMsg = SysUtil.DeserializeProtobuf<group.GroupSkillUpgradeResponse>(msg.Value);
            MyGuildMgr.Instance.SkillStudySuccess();
            Debuger.Log("ResponseGroupSkillUpgrade");
        }

        public static void SendFindGroupShop()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.FindGroupShop msgData = new group.FindGroupShop();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 36), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindGroupShop");
        }

        public static void ResponseFindGroupShop(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.FindGroupShopResponse dataMsg = SysUtil.DeserializeProtobuf<group.FindGroupShopResponse>(msg.Value);
            // ShowShop takes no argument, so the decoded reply is not used for display.
            MyGuildMgr.Instance.ShowShop();
            Debuger.Log("ResponseFindGroupShop");
        }

        public static void SendShopBuy(int itemId, int numb = 1)
        {
            ConnectingFrame.StartConnect(string.Empty);
            group.ShopBuy msgData = new group.ShopBuy();
            msgData.item_id = itemId;
            msgData.number = numb;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 38), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendShopBuy");
        }

        public static void ResponseShopBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.ShopBuyResponse dataMsg = SysUtil.DeserializeProtobuf<group.ShopBuyResponse>(msg.Value);
            // Signals a completed purchase to MyGuildMgr with no details from the reply.
            MyGuildMgr.Instance.ShopBuySucces();
            Debuger.Log("ResponseShopBuy");
        }

        public static void SendCancelDissolute()
        {
            ConnectingFrame.StartConnect(string.Empty);

            group.CancelDissolute msgData = new group.CancelDissolute();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Group, 44), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendCancelDissolute");
        }

        public static void ResponseCancelDissolute(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            group.CancelDissoluteResponse dataMsg = SysUtil.DeserializeProtobuf<group.CancelDissoluteResponse>(msg.Value);
            // Resets dissoluteTime to -1 and re-enables the dissolve button, undoing what
            // ResponseExitGroup sets.
            MyGuildMgr.Instance.dissoluteTime = -1;
            MyGuildManage.Instance.member.SetDissolveButtonState(true);
            Debuger.Log("ResponseCancelDissolute");
        }

        /// <summary>
        /// From here on, requests use the Guild package instead of Group, with their own sub-ids.
        /// </summary>
        public static void SendList()
        {
            ConnectingFrame.StartConnect(string.Empty);

            guild.List msgData = new guild.List();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Guild, 12), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendList");
        }

        public static void ResponseList(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            guild.ListResponse dataMsg = SysUtil.DeserializeProtobuf<guild.ListResponse>(msg.Value);
            // The activity list reply is stored in MyGuildMgr through SetActiveData.
            MyGuildMgr.Instance.SetActiveData(dataMsg);
            Debuger.Log("ResponseList");
        }

        public static void SendBattleApply(int fee)
        {
            ConnectingFrame.StartConnect(string.Empty);

            guild.BattleApply msgData = new guild.BattleApply();
            // fee is the only field set on the battle apply request.
            msgData.fee = fee;
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Guild, 14), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendBattleApply");
        }

        public static void ResponseBattleApply(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            guild.BattleApplyResponse dataMsg = SysUtil.DeserializeProtobuf<guild.BattleApplyResponse>(msg.Value);
            // Only tells MyGuildMgr that the battle apply was accepted; the reply body is not
            // passed on.
            MyGuildMgr.Instance.punchUpApply();
            Debuger.Log("ResponseBattleApply");
        }

        public static void SendBattleRanking()
        {
            ConnectingFrame.StartConnect(string.Empty);

            guild.BattleRanking msgData = new guild.BattleRanking();
            byte[] msgdata = SysUtil.GetByteFromProtoBuf(msgData);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Guild, 16), msgdata);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendBattleRanking");
        }

        public static void ResponseBattleRanking(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            guild.BattleRankingResponse dataMsg = SysUtil.DeserializeProtobuf<guild.BattleRankingResponse>(msg.Value);
            // The battle ranking reply is handed whole to the rank view in MyGuildMgr.
            MyGuildMgr.Instance.ShowGuildRankByPunchUp(dataMsg);
            Debuger.Log("ResponseBattleRanking");
        }
    }
}
