/*
 * Builds protobuf friend and Kakao-contact requests, sends them through the game's network
 * manager, and passes decoded replies to whichever UI frames are open. Each Send method opens the
 * connecting overlay, fills one contact message, serializes it, wraps it in a NetMsg whose id is
 * spliced from 14 and a request-specific number, sends it and logs it. Each Response method closes
 * the overlay, deserializes the matching response type and hands the result to FriendsKrMgr or
 * other frame singletons, some of these calls guarded by a null check on Instance. The only shared
 * state is friendListRequestType. SendFriendsList writes it and ResponseFriendsList reads it, so a
 * second list request sent before the first reply arrives changes where that first reply is
 * routed.
 */
using System.Collections.Generic;
using Seed;

namespace Seed
{
internal class MsgFriends
{
    /// <summary>
    /// Holds the requestType of the latest SendFriendsList call. 0 routes the list reply to
    /// FriendsKrMgr, 1 routes it to InviteFriendFrame, and any other value routes it to neither. It
    /// is static, so it reflects the most recent send rather than the request being answered.
    /// </summary>
    private static int friendListRequestType = 0;

    /// <summary>
    /// page and pagesize are copied unchanged into page_start and page_size. With the defaults both
    /// are sent as 0. The reply is handled by ResponseFriendsList.
    /// </summary>
    public static void SendFriendsList(int requestType, int page = 0, int pagesize = 0)
    {
        // Stored before sending, so the reply handler can still pick its receiver once the answer
        // arrives.
        friendListRequestType = requestType;

        // 打开网络连接框
        ConnectingFrame.StartConnect(string.Empty);

        // 发送消息
        contact.FindRoleFriendsByLevel msg = new contact.FindRoleFriendsByLevel();
		msg.page_start = page;
		msg.page_size = pagesize;
        byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
        // Every sender in this file passes 14 as the first splice argument with a different second
        // number (0, 3, 7, 9, 11, 15 and so on up to 25). A new request needs its own second
        // number.
        NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 0), buf);
        App.game.netMgr.SendMsg(sendMsg);
        Debuger.Log("SendFriendsList : " + page + " , " + pagesize);
    }

    /// <summary>
    /// One reply can feed several screens in turn: the receiver chosen by friendListRequestType,
    /// then the counterpart room and the team invite frame, each only if its Instance exists.
    /// </summary>
    public static void ResponseFriendsList(NetMsg msg)
    {
        // 关闭网络连接框
        ConnectingFrame.EndConnect();

        // 收到返回消息
        contact.FindRoleFriendsByLevelResponse _msg = SysUtil.DeserializeProtobuf<contact.FindRoleFriendsByLevelResponse>(msg.Value);
        Debuger.Log("ResponseFriendsList : " + _msg.list.Count);

        // Routing depends only on the stored request type, not on anything in the reply.
        if (friendListRequestType == 0)
        {
            if (FriendsKrMgr.Instance != null)
            {
                FriendsKrMgr.Instance.GetGameFriendsMsgData(_msg);
            }
        }
        else if (friendListRequestType == 1)
        {
            if (InviteFriendFrame.Instance != null)
            {
                InviteFriendFrame.Instance.ExcuteFriendData(_msg);
            }
        }

        // The counterpart room list is rebuilt from scratch. It is cleared, gets one entry per
        // friend in reply order, and is then shown. An empty reply list leaves it cleared but
        // still shown.
        if (CounterpartRoomFrame.Instance != null)
         {
             CounterpartRoomFrame.Instance.clearFriends();
             // The count is read once into i, and n walks indices 0 to i-1.
             for (int i = _msg.list.Count, n = 0; n < i; n++)
             {
                 CounterpartRoomFrame.Instance.addFriendRole(_msg.list[n].friend_id, _msg.list[n].friend_nick_name, _msg.list[n].level, _msg.list[n].career, _msg.list[n].vip, _msg.list[n].combat);
             }
             CounterpartRoomFrame.Instance.showFriend();
         }

         if (SinglePVERoomFrame.Instance != null)
         {
         }

         if (TeamMemberInviteFrame.Instance != null)
         {
             // Only friend-type entries are cleared, then re-added below and sorted at the end.
             TeamMemberInviteFrame.Instance.clearRoles(TeamMemberInvite.roleType.friend);
             for (int i = _msg.list.Count, n = 0; n < i; n++)
             {
                 string iconName = CommonTools.GetHeadIcon(_msg.list[n].career);

                 // Defaults to invitable. Only single mode with a map entry found can turn it off.
                 bool isAbleToInvite = true;
                 if (TeamMemberInviteFrame.isSingle)
                 {
                     s_pve_info.s_pve_info_data mapInfo = s_pve_info.GetDataById(SinglePVEEnterFrame.mapID);
                     if (mapInfo != null)
                     {
                         // Example with requiredLevel 20: a level-19 friend gets false and a
                         // level-20 friend gets true. If s_pve_info has no entry for
                         // SinglePVEEnterFrame.mapID, the value stays true.
                         isAbleToInvite = _msg.list[n].level >= mapInfo.requiredLevel ? true : false;
                     }
                 }
                 else
                 {
                     isAbleToInvite = true;
                 }

                 // Even indices give false and odd ones give true, so rows 0, 1, 2 get false,
                 // true, false.
                 bool isOddOrder = n % 2 == 0 ? false : true;
                 TeamMemberInviteFrame.Instance.addRoleItem(n, _msg.list[n].friend_id, iconName, _msg.list[n].friend_nick_name, _msg.list[n].level.ToString(), _msg.list[n].combat.ToString(), isAbleToInvite, true, isOddOrder, TeamMemberInvite.roleType.friend);
             }
             // Sorting runs once, after every item has been added.
             TeamMemberInviteFrame.Instance.sortRoles();
         }
     }

     public static void SendAddFriend(long friend_id)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.AddFriend msg = new contact.AddFriend();
         // The response comes back through ResponseAddFriend.
         msg.friend_id = friend_id;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 3), buf);
         App.game.netMgr.SendMsg(sendMsg);
         Debuger.Log("SendAddFriend : " + friend_id);
     }

     /// <summary>
     /// The action is chosen from the returned relation_level and from whether friend_id equals the
     /// local user's ID.
     /// </summary>
     public static void ResponseAddFriend(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.AddFriendResponse _msg = SysUtil.DeserializeProtobuf<contact.AddFriendResponse>(msg.Value);
         Debuger.Log("ResponseAddFriend : " + _msg.friendInfo.friend_id + " , " + _msg.friendInfo.relation_level);

         // NULL with another player's id goes to ApplyGameFriend. FRIEND, or NULL with the
         // player's own id, only raises the "friend" menu hint. APPLY goes to PassApplyGameFriend,
         // but only when FriendsKrMgr.Instance is non-null. Any other relation level does nothing.
         if (_msg.friendInfo.relation_level == contact.RelationLevel.NULL && _msg.friendInfo.friend_id != App.game.localUserData.UserID)
         {
             //未邀请对方
             if (FriendsKrMgr.Instance != null)
             {
                 FriendsKrMgr.Instance.ApplyGameFriend(_msg);
             }
         }        
         else if ((_msg.friendInfo.relation_level == contact.RelationLevel.FRIEND) || (_msg.friendInfo.relation_level == contact.RelationLevel.NULL 
                    && _msg.friendInfo.friend_id == App.game.localUserData.UserID))
         {
			 // This branch makes no FriendsKrMgr call. It only flags the "friend" menu entry.
			 App.game.localUserData.menuMgr.SpecialMenuHint("friend",true);
         }
         else if (_msg.friendInfo.relation_level == contact.RelationLevel.APPLY && FriendsKrMgr.Instance != null)
         {
             //等待对方验证
             FriendsKrMgr.Instance.PassApplyGameFriend(_msg);
         }

     }

     public static void SendDeleteFriend(long friend_id)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.DelFriend msg = new contact.DelFriend();
         msg.friend_id = friend_id;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         // The reply is handled by ResponseDeleteFriend.
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 7), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendDeleteFriend : " + friend_id);
     }

     public static void ResponseDeleteFriend(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.DelFriendResponse _msg = SysUtil.DeserializeProtobuf<contact.DelFriendResponse>(msg.Value);
         Debuger.Log("ResponseDeleteFriend : " + _msg.friend_id);

         //客户端删除信息与改变按钮
         if (FriendsKrMgr.Instance != null)
         {
             // Removes the friend from the manager's data when the manager exists.
             FriendsKrMgr.Instance.DeletGameFriend(_msg);
         }

         if (ProfileFrame.Instance != null)
         {
             // The profile's buttons are swapped by scale: delete is hidden at zero, add is shown
             // at one, then a tip with the localized text 700625 is added.
             Profile.Instance.Trans_DelFriendButton.localScale = UnityEngine.Vector3.zero;
             Profile.Instance.Trans_AddFriendButton.localScale = UnityEngine.Vector3.one;
             ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700625, null));
         }
     }

     public static void SendRefuseFriend(long friend_id)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.Refuse msg = new contact.Refuse();
         // The id goes into target_id here, unlike the friend_id field used by add and delete.
         msg.target_id = friend_id;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 9), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendRefuseFriend : " + friend_id);
     }

     public static void ResponseRefuseFriend(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.RefuseResponse _msg = SysUtil.DeserializeProtobuf<contact.RefuseResponse>(msg.Value);
         Debuger.Log("ResponseRefuseFriend : " );

         if (FriendsKrMgr.Instance != null)
         {
             // The whole decoded reply is passed on.
             FriendsKrMgr.Instance.RefuseApplyGameFriend(_msg);
         }

         if (ProfileFrame.Instance != null)
         {
             // Resets the profile view via IsOtherUser(false) and sets role_relation to -1.
             Profile.Instance.IsOtherUser(false);
             ProfileFrame.Instance.role_relation = -1;
         }
     }

     public static void SendSearchFriend(string str)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);
         contact.SearchFriend msg = new contact.SearchFriend();
         // The search string is sent exactly as given, with no trimming or length check here.
         msg.str = str;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 11), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendSearchFriend");
     }

     public static void ResponseSearchFriend(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.SearchFriendResponse _msg = SysUtil.DeserializeProtobuf<contact.SearchFriendResponse>(msg.Value);

         // The result goes straight to FriendsKrMgr, with no null check on Instance here.
         FriendsKrMgr.Instance.SearchPlayer(_msg);
         Debuger.Log("ResponseSearchFriend");
     }

    //读取卡卡友数据
     public static void SendFindKaKao(List<string> idList)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.FindKaKao msg = new contact.FindKaKao();
         // Copies each id in list order. An empty list sends an empty kakao_ids field.
         for (int i = 0; i < idList.Count; ++i)
         {
             msg.kakao_ids.Add(idList[i]);
         }
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 15), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendFindKaKao");
     }

     //读取卡卡友数据返回
     public static void ResponseFindKaKao(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.FindKaKaoResponse _msg = SysUtil.DeserializeProtobuf<contact.FindKaKaoResponse>(msg.Value);
         Debuger.Log("ResponseFindKaKao");

         // Passes the decoded reply on, without a null check on FriendsKrMgr.Instance.
         FriendsKrMgr.Instance.GetKakaoFriendsMsgData(_msg);
     }


     //请求卡卡友奖励消息
     public static void SendKaKaoInvitation( )
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.KaKaoInvitation msg = new contact.KaKaoInvitation();
         // No fields are set before serialization, so the request carries only what the empty
         // message encodes plus its id.
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 17), buf);
         App.game.netMgr.SendMsg(sendMsg);
         
         Debuger.Log("SendKaKaoInvitation");
     }

     //请求卡卡友奖励返回
     public static void ResponseKaKaoInvitation(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.KaKaoInvitationResponse _msg = SysUtil.DeserializeProtobuf<contact.KaKaoInvitationResponse>(msg.Value);
         Debuger.Log("ResponseKaKaoInvitation");
         // The decoded reply goes to GetKakaoPlayerMsgData.
         FriendsKrMgr.Instance.GetKakaoPlayerMsgData(_msg);
     }


     public static void SendKaKaoInvitationGiftGet(int numb)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.KaKaoInvitationGiftGet msg = new contact.KaKaoInvitationGiftGet();
         // numb is copied unchanged, with no range check here.
         msg.number = numb;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 19), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendKaKaoInvitationGiftGet");
     }

     public static void ResponseKaKaoInvitationGiftGet(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.KaKaoInvitationGiftGetResponse _msg = SysUtil.DeserializeProtobuf<contact.KaKaoInvitationGiftGetResponse>(msg.Value);
         Debuger.Log("ResponseKaKaoInvitationGiftGet");
         // The decoded reply goes to GetApplyKakaoReward.
         FriendsKrMgr.Instance.GetApplyKakaoReward(_msg);
     }



     //该请求判断卡卡友是否是角色
     public static void SendKaKaoInvitationToRole(string kakaoId)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.KaKaoInvitationToRole msg = new contact.KaKaoInvitationToRole();
         // One Kakao id per request. Checking several ids takes several calls.
         msg.kakao_id = kakaoId;
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 21), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendKaKaoInvitationToRole");
     }


     public static void ResponseKaKaoInvitationToRole(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.KaKaoInvitationToRoleReponse _msg = SysUtil.DeserializeProtobuf<contact.KaKaoInvitationToRoleReponse>(msg.Value);
         Debuger.Log("ResponseKaKaoInvitationToRole");
         // The decoded reply is not passed on. FriendsKrMgr is only told that the response
         // arrived.
         FriendsKrMgr.Instance.ApplyKakaoFriendToGameResponse();
     }



     //赠送卡卡友体力
     public static void SendKaKaoGiveGift(List<string> idList)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.KaKaoGiveGift msg = new contact.KaKaoGiveGift();
         // Each id is appended in order. An empty list still sends a request.
         for (int i = 0; i < idList.Count; ++i)
         {
             msg.ids.Add(idList[i]);
         }
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 23), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendKaKaoGiveGift");
     }

     public static void ResponseKaKaoGiveGift(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.KaKaoGiveGiftResponse _msg = SysUtil.DeserializeProtobuf<contact.KaKaoGiveGiftResponse>(msg.Value);
         Debuger.Log("ResponseKaKaoGiveGift");
         // As with the invitation-to-role reply, only the call is made and the decoded message is
         // not forwarded.
         FriendsKrMgr.Instance.GiveGiftResponse();
     }

     //收取卡卡友体力
     public static void SendKaKaoGetGift(List<string> idList)
     {
         // 打开网络连接框
         ConnectingFrame.StartConnect(string.Empty);

         // 发送消息
         contact.KaKaoGetGift msg = new contact.KaKaoGetGift();
         // Same copy loop as the give request, but the message type and the second splice number
         // (25) differ.
         for (int i = 0; i < idList.Count; ++i)
         {
             msg.ids.Add(idList[i]);
         }
         byte[] buf = SysUtil.GetByteFromProtoBuf(msg);
         NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(14, 25), buf);
         App.game.netMgr.SendMsg(sendMsg);

         Debuger.Log("SendKaKaoGetGift");
     }

     public static void ResponseKaKaoGetGift(NetMsg msg)
     {
         // 关闭网络连接框
         ConnectingFrame.EndConnect();

         // 收到返回消息
         contact.KaKaoGetGiftResponse _msg = SysUtil.DeserializeProtobuf<contact.KaKaoGetGiftResponse>(msg.Value);
         Debuger.Log("ResponseKaKaoGetGift");
         // Only signals completion. The decoded reply is not used beyond the log line.
         FriendsKrMgr.Instance.GetGiftResponse();
     }
}
}
