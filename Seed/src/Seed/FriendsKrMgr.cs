/*
 * Holds the data behind the four-tab friends screen and turns server answers and the platform
 * SDK's friend list into rows for FriendsKr.Instance. Button events from the screen send requests
 * through MsgFriends. The answers come back through the public Get/Pass/Delet/Refuse/Search
 * methods, which update the cached lists and redraw only while the "FriendsKr" frame exists. Some
 * answers carry no body, so their request handlers first keep what the answer refers to (refuseId,
 * applyKakaoId, rewardIndex, giftIds), and the answer goes by the last value kept. Tabs 2 and 3
 * first ask the SDK for messenger friends; OnKakaoFriends then asks the server for their roles or
 * for the invitation state, depending on curTag.
 */
using System.Collections.Generic;
using Boomlagoon.JSON;
using contact;

namespace Seed
{
    /// <summary>
    /// The friends screen ("FriendsKr", four tabs) and its data: 0 the game friends and those who
    /// asked to be one (pass or refuse them; a friend's menu opens a private chat or deletes
    /// him), 1 the search for players to add, 2 the messenger (Kakao) friends with their roles and
    /// stamina gifts, 3 the invitations of messenger friends into the game and their rewards. The
    /// messenger friends come from the platform SDK.
    /// </summary>
    class FriendsKrMgr
    {
        private static FriendsKrMgr instance = null;
        public static FriendsKrMgr Instance
        {
            get
            {
                // Created on first use; the constructor registers OnKakaoFriends with the platform
                // helper, so the SDK's friend list is heard from then on.
                if (instance == null)
                {
                    instance = new FriendsKrMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// A messenger friend as the SDK reports it; its id is matched against FriendsInfo.kakao_id
        /// to find that friend's role on this server.
        /// </summary>
        class KakaoFriend
        {
            public string id;
            public string name;
        }

        // the screen is there (a new game has none)
        private bool opened { get { return App.game.guiMgr.getFrame("FriendsKr") != null; } }
        /// <summary>
        /// Tab last chosen by FriendsKr_Tag; OnKakaoFriends reads it to pick the server request
        /// that follows the SDK list. Closing the screen does not reset it.
        /// </summary>
        private int curTag = 0;
        /// <summary>
        /// Friends and applicants from the last friend list: relation_level APPLY marks someone who
        /// asked, while FRIEND and ONE both count as friends in FriendNumb.
        /// </summary>
        private List<FriendsInfo> gameFriends = new List<FriendsInfo>();
        /// <summary>
        /// Replaced whole on every SDK answer and empty until the first one, so tabs 2 and 3 have
        /// no rows before then.
        /// </summary>
        private List<KakaoFriend> kakaoFriends = new List<KakaoFriend>();
        /// <summary>
        /// Kept even while the screen is closed; GetGiftResponse clears self_has here so a later
        /// redraw does not offer a gift already taken.
        /// </summary>
        private List<FriendsInfo> kakaoRoles = new List<FriendsInfo>();
        /// <summary>
        /// The server's invitation count, raised by one locally after each accepted invitation and
        /// replaced by the next invitation answer.
        /// </summary>
        private int invitedNumb = 0;
        // what the answers without a body refer to
        private long refuseId = 0;
        private string applyKakaoId = string.Empty;
        /// <summary>
        /// The tier index sent with the last claim; GetApplyKakaoReward marks that tier as claimed.
        /// </summary>
        private int rewardIndex = 0;
        /// <summary>
        /// The kakao ids of the last gift claim, one id per claim as FriendsKr_GetGift sends them.
        /// </summary>
        private List<string> giftIds = new List<string>();

        public FriendsKrMgr()
        {
            // The SDK's friend list arrives through this callback; FriendsKr_Tag's
            // PlatformHelper.call("friends") uses no return value.
            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.FRIENDS, OnKakaoFriends);
        }

        public void Open()
        {
            // Events are registered together with the frame, so each opening after a close
            // registers them once. Opening an already open screen only shows it again and reloads
            // tab 0.
            if (!opened)
            {
                // Must come before ShowFrame, which logs an error and does nothing for a name it
                // does not know.
                App.game.guiMgr.RegisterFrame<GUIFrame>("FriendsKr");
                RegisterEvents();
            }
            App.game.guiMgr.ShowFrame("FriendsKr");
            // Always starts on tab 0, which asks the server for the friend list.
            FriendsKr_Tag("0");
        }

        public void SendAddFriend(long roleId)
        {
            MsgFriends.SendAddFriend(roleId);
        }

        public void GetGameFriendsMsgData(FindRoleFriendsByLevelResponse msg)
        {
            // Stored before the open check, so FriendsKr_Player and later answers can look friends
            // up. Only applicants (APPLY) get showButton true.
            gameFriends = new List<FriendsInfo>(msg.list);
            if (opened)
            {
                FriendsKr.Instance.SetMyFriend(gameFriends.ConvertAll(info => MakeGameFriend(info, info.relation_level == RelationLevel.APPLY)), FriendNumb());
            }
        }

        /// <summary>
        /// The request went to a player with no tie to the role yet.
        /// </summary>
        public void ApplyGameFriend(AddFriendResponse msg)
        {
            // Only a tip is shown; gameFriends stays as it was until a new list arrives.
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("friend_apply_sent", msg.friendInfo.friend_nick_name));
        }

        /// <summary>
        /// The role passed the player's request: he is a friend now.
        /// </summary>
        public void PassApplyGameFriend(AddFriendResponse msg)
        {
            // The player must already be cached, as an applicant, for anything to change; an id
            // not in gameFriends leaves both the list and the screen as they are.
            FriendsInfo info = gameFriends.Find(f => f.friend_id == msg.friendInfo.friend_id);
            if (info != null)
            {
                // ONE counts in FriendNumb as FRIEND does. For example, 3 friends and 1 applicant
                // show "3", and passing the applicant makes it "4".
                info.relation_level = RelationLevel.ONE;
            }
            if (opened && info != null)
            {
                FriendsKr.Instance.PassRequestUpdateItemByRoleId(info.friend_id);
                FriendsKr.Instance.SetGameFriendNumb(FriendNumb());
            }
        }

        public void DeletGameFriend(DelFriendResponse msg)
        {
            RemoveGameFriend(msg.friend_id);
            // The friend's menu is closed as well, because its buttons still carry the deleted id.
            App.game.guiMgr.UnRegisterFrame("FriendMenu", false);
        }

        public void RefuseApplyGameFriend(RefuseResponse msg)
        {
            // RefuseResponse is not read for an id; the role removed is the one FriendsKr_Refuse
            // kept.
            RemoveGameFriend(refuseId);
        }

        void RemoveGameFriend(long roleId)
        {
            // Removes every entry with that id. An id that is not cached still redraws the count.
            gameFriends.RemoveAll(f => f.friend_id == roleId);
            if (opened)
            {
                FriendsKr.Instance.RemoveItemInMyFriend(roleId);
                FriendsKr.Instance.SetGameFriendNumb(FriendNumb());
            }
        }

        public void SearchPlayer(SearchFriendResponse msg)
        {
            // An empty result shows a tip and still replaces the search rows with an empty list
            // while the screen is open.
            if (msg.list.Count == 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("friend_search_none"));
            }
            if (opened)
            {
                // Every player found gets showButton true whatever his relation, and the player's
                // own id is passed along with the rows.
                FriendsKr.Instance.SetAddFriend(msg.list.ConvertAll(info => MakeGameFriend(info, true)), App.game.localUserData.UserID.ToString());
            }
        }

        /// <summary>
        /// The roles of the messenger friends who play here.
        /// </summary>
        public void GetKakaoFriendsMsgData(FindKaKaoResponse msg)
        {
            // Stored before the open check so GetGiftResponse and later redraws work from it.
            kakaoRoles = new List<FriendsInfo>(msg.list);
            if (!opened)
            {
                return;
            }
            List<FriendsKrUIInfo.KakaoFriendItem> items = new List<FriendsKrUIInfo.KakaoFriendItem>();
            // Rows follow the SDK's order, and roles are joined by kakao_id. A messenger friend
            // with no role here gets a row with only his id and name, with sameServer false.
            foreach (KakaoFriend friend in kakaoFriends)
            {
                FriendsKrUIInfo.KakaoFriendItem item = new FriendsKrUIInfo.KakaoFriendItem();
                item.kakaoId = friend.id;
                item.kakaoName = friend.name;
                FriendsInfo role = kakaoRoles.Find(r => r.kakao_id == friend.id);
                item.sameServer = role != null;
                if (role != null)
                {
                    item.roleId = role.friend_id;
                    // Adding is offered only to roles with no relation at all.
                    item.canAddGameFriend = role.relation_level == RelationLevel.NULL;
                    item.vip = ChatFrame.VipSprite(role.vip);
                    item.headIcon = CommonTools.GetHeadIcon(role.career);
                    item.roleName = role.friend_nick_name;
                    item.lv = "lv." + role.level;
                    item.olState = App.game.multiLangMgr.GetText(role.off_line_time > 0 ? "friend_offline_state" : "friend_online");
                    item.canGetGift = role.self_has;
                    // A next_time of 0 or less leaves the countdown empty; otherwise TimeMgr
                    // formats the seconds with ':'.
                    item.giveGiftCountdownTime = role.next_time > 0 ? TimeMgr.SecondToHHMMSS(role.next_time, ":") : string.Empty;
                }
                items.Add(item);
            }
            FriendsKr.Instance.SetKakaoFriend(items, string.Empty);
        }

        /// <summary>
        /// The messenger friends invited so far and the reward tiers (int1 index, int2 invitations
        /// needed, int3 1 once claimed).
        /// </summary>
        public void GetKakaoPlayerMsgData(KaKaoInvitationResponse msg)
        {
            // Stored before the open check so ApplyKakaoFriendToGameResponse can count on from it.
            invitedNumb = msg.number;
            if (!opened)
            {
                return;
            }
            // A friend can be invited only while his id is not among the server's kakao_ids.
            List<FriendsKrUIInfo.KakaoItem> items = kakaoFriends.ConvertAll(friend => new FriendsKrUIInfo.KakaoItem { kakaoId = friend.id, name = friend.name, canApply = !msg.kakao_ids.Contains(friend.id) });
            // The highest tier requirement, which is the full value of the progress bar.
            int needMax = 0;
            List<FriendsKrUIInfo.ApplyKakaoReward> rewards = new List<FriendsKrUIInfo.ApplyKakaoReward>();
            foreach (lib.IdNumberVo tier in msg.list)
            {
                FriendsKrUIInfo.ApplyKakaoReward reward = new FriendsKrUIInfo.ApplyKakaoReward();
                reward.index = tier.int1;
                reward.needNumb = tier.int2;
                reward.geted = tier.int3 == 1;
                // For example, with 4 invited and unclaimed tiers needing 3 and 5, the first can
                // be claimed and the second cannot.
                reward.canGet = !reward.geted && invitedNumb >= tier.int2;
                reward.name = App.game.multiLangMgr.GetText("kakao_invite_reward", tier.int2);
                rewards.Add(reward);
                needMax = System.Math.Max(needMax, tier.int2);
            }
            FriendsKr.Instance.SetAddKakaoFriend(items, invitedNumb.ToString(), needMax.ToString());
            // The bar is set only when there is a tier, since needMax stays 0 without one. With 5
            // invited and needMax 10 the bar is half full; 12 invited is capped at 1.
            if (rewards.Count > 0)
            {
                FriendsKr.Instance.SetAddKakaoFriendReward(rewards, System.Math.Min(1f, (float)invitedNumb / needMax));
            }
        }

        public void GetApplyKakaoReward(KaKaoInvitationGiftGetResponse msg)
        {
            // The response body is not read; the tier marked is the one FriendsKr_GetReward kept
            // in rewardIndex.
            if (opened)
            {
                FriendsKr.Instance.UpdateGetApplyRewardByIndex(rewardIndex);
            }
        }

        /// <summary>
        /// The server took the invitation: the messenger sends it and the friend counts as invited.
        /// </summary>
        public void ApplyKakaoFriendToGameResponse()
        {
            // The SDK invite goes out only after the server accepted, using the id FriendsKr_Apply
            // kept.
            JSONObject param = new JSONObject();
            param.Add("id", applyKakaoId);
            PlatformHelper.call("invitefriend", param);
            // Counted locally so the label moves without a new request.
            invitedNumb++;
            if (opened)
            {
                FriendsKr.Instance.UpdateApplyKakaoFriendToGameByKakaoId(applyKakaoId);
                FriendsKr.Instance.SetApplyNumb(invitedNumb.ToString());
            }
        }

        /// <summary>
        /// The stamina was given; the roles are asked for again for their new countdowns.
        /// </summary>
        public void GiveGiftResponse()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("kakao_gift_given"));
            // Sends the current messenger ids again; GetKakaoFriendsMsgData then redraws tab 2
            // with the new countdowns.
            SendFindKakao();
        }

        public void GetGiftResponse()
        {
            // Matches the cached roles by kakao id; ids with no role here are skipped.
            foreach (FriendsInfo role in kakaoRoles.FindAll(r => giftIds.Contains(r.kakao_id)))
            {
                role.self_has = false;
            }
            if (opened)
            {
                giftIds.ForEach(FriendsKr.Instance.GetGiftUpdateItemByKakaoId);
            }
        }

        /// <summary>
        /// The SDK's list of messenger friends: {"friends": [{"id": ..., "name": ...}]}.
        /// </summary>
        void OnKakaoFriends(JSONObject obj)
        {
            // Cleared first, so a null answer or one without "friends" leaves an empty list rather
            // than the old one.
            kakaoFriends.Clear();
            JSONArray friends = obj == null ? null : obj.GetArray("friends");
            if (friends != null)
            {
                foreach (JSONValue value in friends)
                {
                    kakaoFriends.Add(new KakaoFriend { id = value.Obj.GetString("id"), name = value.Obj.GetString("name") });
                }
            }
            // Only tabs 2 and 3 need the list. If the player moved to tab 0 or 1 before the SDK
            // answered, the list is kept and no request is sent.
            if (curTag == 2)
            {
                SendFindKakao();
            }
            else if (curTag == 3)
            {
                MsgFriends.SendKaKaoInvitation();
            }
        }

        void SendFindKakao()
        {
            // Sends every messenger id in one request; the list may be empty.
            MsgFriends.SendFindKaKao(kakaoFriends.ConvertAll(friend => friend.id));
        }

        FriendsKrUIInfo.GameFriendItem MakeGameFriend(FriendsInfo info, bool showButton)
        {
            FriendsKrUIInfo.GameFriendItem item = new FriendsKrUIInfo.GameFriendItem();
            item.roleId = info.friend_id;
            item.showButton = showButton;
            item.vip = ChatFrame.VipSprite(info.vip);
            item.headIcon = CommonTools.GetHeadIcon(info.career);
            item.name = info.friend_nick_name;
            item.lv = "lv." + info.level;
            item.fight = info.combat.ToString();
            // off_line_time: seconds since the friend went off line, 0 while on line
            item.notOlTime = info.off_line_time > 0 ? App.game.multiLangMgr.GetText("friend_offline", info.off_line_time / 3600) : string.Empty;
            return item;
        }

        string FriendNumb()
        {
            // Applicants are left out; the count is returned as text for the label.
            return gameFriends.FindAll(f => f.relation_level == RelationLevel.FRIEND || f.relation_level == RelationLevel.ONE).Count.ToString();
        }

        void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("FriendsKr_Tag", FriendsKr_Tag);
            // Pass and Add share a handler, so passing an applicant is sent as an add-friend
            // request with his id.
            App.game.guiMgr.RegisterEvent("FriendsKr_Pass", FriendsKr_Add);
            App.game.guiMgr.RegisterEvent("FriendsKr_Add", FriendsKr_Add);
            App.game.guiMgr.RegisterEvent("FriendsKr_Refuse", FriendsKr_Refuse);
            App.game.guiMgr.RegisterEvent("FriendsKr_Player", FriendsKr_Player);
            App.game.guiMgr.RegisterEvent("FriendsKr_Search", FriendsKr_Search);
            App.game.guiMgr.RegisterEvent("FriendsKr_GiveGift", FriendsKr_GiveGift);
            App.game.guiMgr.RegisterEvent("FriendsKr_GetGift", FriendsKr_GetGift);
            App.game.guiMgr.RegisterEvent("FriendsKr_Apply", FriendsKr_Apply);
            App.game.guiMgr.RegisterEvent("FriendsKr_GetReward", FriendsKr_GetReward);
            App.game.guiMgr.RegisterEvent("FriendMenu_Chat", FriendMenu_Chat);
            App.game.guiMgr.RegisterEvent("FriendMenu_Delete", FriendMenu_Delete);
            // The menu's close button only drops the menu, while the screen's own close tears down
            // everything.
            App.game.guiMgr.RegisterCloseEvent("FriendMenu", FriendMenu_Close);
            App.game.guiMgr.RegisterCloseEvent("FriendsKr", FriendsKr_Close);
        }

        void FriendsKr_Close(string msg)
        {
            // Must list every name that RegisterEvents registers; a name left out keeps its
            // handler after the screen is gone.
            foreach (string name in new string[] { "FriendsKr_Tag", "FriendsKr_Pass", "FriendsKr_Add", "FriendsKr_Refuse", "FriendsKr_Player", "FriendsKr_Search",
                "FriendsKr_GiveGift", "FriendsKr_GetGift", "FriendsKr_Apply", "FriendsKr_GetReward", "FriendMenu_Chat", "FriendMenu_Delete" })
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("FriendMenu");
            App.game.guiMgr.UnRegisterCloseEvent("FriendsKr");
            App.game.guiMgr.UnRegisterFrame("FriendMenu", false);
            // The menu goes first, without sound, then the screen itself, after which opened is
            // false.
            App.game.guiMgr.UnRegisterFrame("FriendsKr");
        }

        void FriendsKr_Tag(string msg)
        {
            // msg is the tab number as text, and int.Parse throws on anything else.
            curTag = int.Parse(msg);
            FriendsKr.Instance.SelectTag(curTag);
            if (curTag == 0)
            {
                MsgFriends.SendFriendsList(0);
            }
            else if (curTag == 1)
            {
                // The search tab starts with an empty list; a search fills it through
                // SearchPlayer.
                FriendsKr.Instance.SetAddFriend(new List<FriendsKrUIInfo.GameFriendItem>(), App.game.localUserData.UserID.ToString());
            }
            else
            {
                // Tabs 2 and 3, and any other number, ask the SDK for messenger friends, and
                // OnKakaoFriends carries on from there.
                PlatformHelper.call("friends");
            }
        }

        void FriendsKr_Add(string msg)
        {
            // msg is the role id as text.
            SendAddFriend(long.Parse(msg));
        }

        void FriendsKr_Refuse(string msg)
        {
            // Kept for RefuseApplyGameFriend, whose answer has no id.
            refuseId = long.Parse(msg);
            MsgFriends.SendRefuseFriend(refuseId);
        }

        /// <summary>
        /// A friend's row: his menu opens beside it.
        /// </summary>
        void FriendsKr_Player(string msg)
        {
            // Friends are matched by comparing their ids as text with msg. Applicants and unknown
            // ids get no menu.
            FriendsInfo info = gameFriends.Find(f => f.friend_id.ToString() == msg);
            if (info == null || info.relation_level == RelationLevel.APPLY)
            {
                return;
            }
            // A menu already open is returned as it is, so clicking a second row moves that menu.
            App.game.guiMgr.RegisterFrame<GUIFrame>("FriendMenu");
            App.game.guiMgr.ShowFrame("FriendMenu", false);
            FriendMenu.Instance.SetPos(FriendsKr.Instance.GetMyFriendsGameObjectByRoleId(info.friend_id).transform.position);
            FriendMenu.Instance.label1.text = info.friend_nick_name;
            // Both menu buttons carry the role id as their Tag, which reaches FriendMenu_Chat and
            // FriendMenu_Delete as msg.
            FriendMenu.Instance.button1.Tag = msg;
            FriendMenu.Instance.button2.Tag = msg;
        }

        /// <summary>
        /// Searches by the name or id typed; a blank search is not sent.
        /// </summary>
        void FriendsKr_Search(string msg)
        {
            // Reads the input field; msg is not used.
            string str = FriendsKr.Instance.SearchIpt.value.Trim();
            if (str.Length == 0)
            {
                return;
            }
            MsgFriends.SendSearchFriend(str);
        }

        void FriendsKr_GiveGift(string msg)
        {
            // One kakao id per request, wrapped in a list.
            MsgFriends.SendKaKaoGiveGift(new List<string> { msg });
        }

        void FriendsKr_GetGift(string msg)
        {
            // Replaced rather than added to, so GetGiftResponse updates only this claim.
            giftIds = new List<string> { msg };
            MsgFriends.SendKaKaoGetGift(giftIds);
        }

        void FriendsKr_Apply(string msg)
        {
            // Kept for ApplyKakaoFriendToGameResponse, which sends the SDK invite with it.
            applyKakaoId = msg;
            MsgFriends.SendKaKaoInvitationToRole(msg);
        }

        void FriendsKr_GetReward(string msg)
        {
            // msg is the tier index, and int.Parse throws on anything else.
            rewardIndex = int.Parse(msg);
            MsgFriends.SendKaKaoInvitationGiftGet(rewardIndex);
        }

        void FriendMenu_Chat(string msg)
        {
            // The menu is closed before the friend's profile is asked for.
            FriendMenu_Close(msg);
            MsgProfile.SendFindProfileReport(long.Parse(msg), 0);
        }

        void FriendMenu_Delete(string msg)
        {
            // The menu stays open until DeletGameFriend's answer closes it.
            MsgFriends.SendDeleteFriend(long.Parse(msg));
        }

        void FriendMenu_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("FriendMenu", false);
        }
    }
}
