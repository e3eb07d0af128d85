/*
 * Sends homeland protobuf requests to the server and applies each matching response to the
 * homeland UI frames. Each request method builds a homeland message, serializes it with
 * SysUtil.GetByteFromProtoBuf and wraps it in a NetMsg. The NetMsg id is spliced from
 * Packages.Homeland and a Protocol_Homeland value, and the message goes out through
 * App.game.netMgr. Most requests open ConnectingFrame.StartConnect, and the response handlers
 * close it with EndConnect before touching any frame. Handlers deserialize msg.Value and register
 * and show the target frame when its static Instance is null. They then push the fields into that
 * Instance. State kept on the frames, such as HomelandFrame.Instance.isOccupy, homeroleid and
 * HomelandMessageBoardFrame.Instance.roleID, carries context from one request to a later response.
 */
using UnityEngine;
using ProtoBuf;

namespace Seed
{
	class MsgHomeland
	{
        public MsgHomeland()
		{
		}

        public static void RequestHomePage(long roleid)
        {
            // The connecting indicator opened here stays up until ResponseHomePage calls
            // EndConnect.
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomePage request = new homeland.HomePage();
            request.role_id = roleid;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            // Every request in this class builds its id the same way: the homeland package
            // combined with the protocol value for that operation.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.PAGEREQUEST), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestHomePage");
        }
        /// <summary>
        /// Fills HomelandFrame in a fixed order: home info, then each field, then chest time, then
        /// attackers and finally the owner. EndConnect runs first, so the indicator closes even
        /// when the payload fails to deserialize.
        /// </summary>
        public static void ResponseHomePage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseHomePage");
            
            homeland.HomePageResponse response = SysUtil.DeserializeProtobuf<homeland.HomePageResponse>(msg.Value);
            if (null == response)
                return;
            // When the frame is not open yet, it is registered and shown here so that Instance
            // exists before the setters below. When it is already open, the new values overwrite
            // what it shows.
            if (null == HomelandFrame.Instance)
            {
                HomelandFrame.Register(false);
                App.game.guiMgr.ShowFrame("Homeland", false);
            }
            HomelandFrame.Instance.SetHomeInfo(response.role_id, response.nickname, response.career, response.level, response.exp, response.status);
            foreach (var pb_fieldInfo in response.field_list) 
            {
                // The server's integer status is cast directly to HomelandFrame.LandStatus, so the
                // server's numbering must match that enum.
                HomelandFrame.Instance.SetLandInfo(pb_fieldInfo.field_id, (HomelandFrame.LandStatus)pb_fieldInfo.status, pb_fieldInfo.seed_id, pb_fieldInfo.seed_at);
            }

            //宝箱时间
            HomelandFrame.Instance.setChestInfo(response.chest_time, response.chest_max_time);

            //宝箱进攻者
            HomelandFrame.Instance.clearEnemy();
            // clearEnemy runs before this loop, so a repeated page response replaces the attacker
            // list instead of appending to it. Only each occupant's career is passed on.
            for (int enemyNum = 0; enemyNum < response.occupys.Count; enemyNum++ )
            {
                HomelandFrame.Instance.AddEnemy(response.occupys[enemyNum].career);
            }
            //领土所有者
            if(response.own != null)
            {
                HomelandFrame.Instance.setOwnerInfo(response.own.role_id, response.own.name, response.own.level, response.own.career, response.own.time);
            }
            else
            {
                // When there is no owner, the owner info is reset to zeros and an empty name, so
                // an owner from a previously viewed home does not stay on screen.
                HomelandFrame.Instance.setOwnerInfo(0, string.Empty, 0,0,0);
            }
            
        }

        /// <summary>
        /// For every list type except LIST_USER, var carries the fixed string "0,1000". For
        /// LIST_USER it carries rolename instead, which is an empty string when the caller omits
        /// it.
        /// </summary>
        public static void RequestFriendList(int t,string rolename = "")
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.FriendList request = new homeland.FriendList();
            request.type = t;
            request.var = "0,1000";
            if(t == (int)HomelandFrame.ListType.LIST_USER)
            {
                request.var = rolename;
            }
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.LISTREQUEST), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestHomeLandFriendList");
        }

        /// <summary>
        /// Unlike ResponseHomePage, this handler never opens HomelandFrame. It drops the list when
        /// the frame is closed, but only after EndConnect has already cleared the indicator.
        /// </summary>
        public static void ResponseFriendList(NetMsg msg)
        {
            Debuger.Log("ResponseFriendList");
            ConnectingFrame.EndConnect();
            homeland.FriendListResponse response = SysUtil.DeserializeProtobuf<homeland.FriendListResponse>(msg.Value);
            if (null == HomelandFrame.Instance)
                return;
            // The list is cleared before it is rebuilt, so each response fully replaces the
            // previous friends.
            HomelandFrame.Instance.ClearFriendList();
            foreach (var friendInfno in response.list)
            {
                HomelandFrame.Instance.AddFriend(friendInfno.role_id, friendInfno.nickname, friendInfno.level, friendInfno.home_level, friendInfno.status, friendInfno.career);
            }
        }

        /// <summary>
        /// operate_var defaults to -1 when the caller leaves it out, and it is sent as-is.
        /// </summary>
        public static void RequestOperate(long role_id, int field_id, int operate_id, int operate_var = -1)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.FieldOperate request = new homeland.FieldOperate();
            request.role_id = role_id;
            request.field_id = field_id;
            request.operate_id = operate_id;
            request.operate_var = operate_var;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.OPERATEREQUEST), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.LogError("RequestOperate");
        }
        public static void ResponseOperate(NetMsg msg)
        {
            Debuger.LogError("ResponseOperate");
            ConnectingFrame.EndConnect();
            homeland.FieldOperateResponse response = SysUtil.DeserializeProtobuf<homeland.FieldOperateResponse>(msg.Value);
            if (null == HomelandFrame.Instance)
                return;
            // The role, field, operation and value returned by the server are handed to
            // OperateSuccess, which applies the result of the operation.
            HomelandFrame.Instance.OperateSuccess(response.role_id, response.field_id, response.operate_id, response.operate_var);
        }

        /// <summary>
        /// Pushes a new home level and exp into HomelandFrame. The update is discarded if that
        /// frame is not open.
        /// </summary>
        public static void ResponseHomeLevelUpdate(NetMsg msg)
        {
            Debuger.LogError("ResponseOperate");
            ConnectingFrame.EndConnect();
            homeland.HomeLevelUpdate response = SysUtil.DeserializeProtobuf<homeland.HomeLevelUpdate>(msg.Value);
            if (null == HomelandFrame.Instance)
                return;
            HomelandFrame.Instance.HomeLevelUpdate(response.level, response.exp);
        }


        
        /// <summary>
        /// index and size are sent unchanged. The response's index is later stored through
        /// setMessageIndex.
        /// </summary>
        public static void RequestHomeMessage(long roleId, int index, int size)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeMessage request = new homeland.HomeMessage();
            request.role_id = roleId;
            request.index = index;
            request.size = size;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.MESSAGEREQUEST), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Loads messages into the shared message-board frame, opening it if needed. Messages are
        /// added first, then roleID, popularity, ownership and index are set, and setMessageBoard
        /// runs last so the board is built from the complete data.
        /// </summary>
        public static void ResponseHomeMessage(NetMsg msg)
        {
            Debuger.LogError("response homemessage");
            ConnectingFrame.EndConnect();
            homeland.HomeMessageResponse response = SysUtil.DeserializeProtobuf<homeland.HomeMessageResponse>(msg.Value);

            if (null == HomelandMessageBoardFrame.Instance)
            {
                HomelandMessageBoardFrame.Register();
                App.game.guiMgr.ShowFrame("HomelandMessageBoard", false);
            }
            for (int i = 0; i < response.logs.Count; i++)
            {
                
                HomelandMessageBoardFrame.Instance.addMessage(response.logs[i].id, response.logs[i].role_id, response.logs[i].nickname, response.logs[i].career, response.logs[i].level, response.logs[i].vip, response.logs[i].message, response.logs[i].created_at);
            }
            // The stored roleID is what ResponseSendHomeMessage uses to refresh the same board
            // after a new message is written.
            HomelandMessageBoardFrame.Instance.roleID = response.role_id;
            HomelandMessageBoardFrame.Instance.setPopularity((int)response.popularity);
            // The board counts as the player's own only when the board's role_id equals the local
            // UserID.
            if (response.role_id == App.game.localUserData.UserID)
            {
                 HomelandMessageBoardFrame.Instance.setMyBoard(true);
            }
            else
            {
                 HomelandMessageBoardFrame.Instance.setMyBoard(false);
            }
            HomelandMessageBoardFrame.Instance.setMessageIndex( response.index);
            HomelandMessageBoardFrame.Instance.setMessageBoard();
        }

        public static void RequestHomeRecordLog(long roleId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeRecordLog request = new homeland.HomeRecordLog();
            request.role_id = roleId;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.RECORDLOGREQUEST), data);
            App.game.netMgr.SendMsg(msg);
        }
        
        /// <summary>
        /// Uses the same HomelandMessageBoardFrame as the message board, but fills it with log
        /// entries and finishes with setLogBoard instead of setMessageBoard.
        /// </summary>
        public static void ResponseHomeRecordLog(NetMsg msg)
        {
            Debuger.LogError("response recordlog");
            ConnectingFrame.EndConnect();
            homeland.HomeRecordLogResponse response = SysUtil.DeserializeProtobuf<homeland.HomeRecordLogResponse>(msg.Value);
            if (null == HomelandMessageBoardFrame.Instance)
            {
                HomelandMessageBoardFrame.Register();
                App.game.guiMgr.ShowFrame("HomelandMessageBoard", false);
            }
            
            for (int i = 0; i < response.logs.Count; i++)
            {
                HomelandMessageBoardFrame.Instance.addLog(response.logs[i].id, response.logs[i].type, response.logs[i].role_id, response.logs[i].nickname, response.logs[i].param, response.logs[i].created_at ,response.logs[i].third_id,response.logs[i].third_name,response.logs[i].value);
            }
            HomelandMessageBoardFrame.Instance.roleID = response.role_id;

            if (response.role_id == App.game.localUserData.UserID)
            {
                HomelandMessageBoardFrame.Instance.setMyBoard(true);
            }
            else
            {
                HomelandMessageBoardFrame.Instance.setMyBoard(false);
            }

            HomelandMessageBoardFrame.Instance.setLogBoard();
            
        }

        /// <summary>
        /// roleId names the board that receives the message. The response triggers a refresh of
        /// that board.
        /// </summary>
        public static void SendHomeMessage(long roleId,string message)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeMessageWrite request = new homeland.HomeMessageWrite();
            request.role_id = roleId;
            request.message = message;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.MESSAGEWRITE), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSendHomeMessage(NetMsg msg)
        {
            Debuger.LogError("response send homeMessage");
            ConnectingFrame.EndConnect();
            homeland.HomeMessageWriteResponse response = SysUtil.DeserializeProtobuf<homeland.HomeMessageWriteResponse>(msg.Value);
            // Expects the message-board frame to be open. It re-requests the board for the roleID
            // recorded by the last message or log response.
            HomelandMessageBoardFrame.Instance.refreshMessageBoard(HomelandMessageBoardFrame.Instance.roleID);
        }

        public static void DeleteHomeMessage(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeMessageDelete request = new homeland.HomeMessageDelete();
            request.id = id;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.MESSAGEDELETE), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Only closes the connecting indicator; no frame is updated here.
        /// </summary>
        public static void ResponseDeleteHomeMessage(NetMsg msg)
        {
            Debuger.LogError("response delete homeMessage");
            ConnectingFrame.EndConnect();
            homeland.HomeMessageDeleteResponse response = SysUtil.DeserializeProtobuf<homeland.HomeMessageDeleteResponse>(msg.Value);
        }

        /// <summary>
        /// The response to this request is handled in two ways, depending on
        /// HomelandFrame.Instance.isOccupy at the time it arrives.
        /// </summary>
        public static void HomelandOccupationEnter(long enemyID)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeOccupyEnter request = new homeland.HomeOccupyEnter();
            request.target_id = enemyID;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.OCCUPYENTER), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseHomelandOccupationEnter(NetMsg msg)
        {
            Debuger.LogError("response occupationEnter");
            ConnectingFrame.EndConnect();
            homeland.HomeOccupyEnterResponse response = SysUtil.DeserializeProtobuf<homeland.HomeOccupyEnterResponse>(msg.Value);
            // When isOccupy is true, the attack setup opens: HomelandOccupationFrame gets both
            // sides' pets and the target's name. Otherwise the guard setup opens:
            // HomelandGuardFrame gets only the player's own pets and the remaining guard time.
            if(HomelandFrame.Instance.isOccupy)
            {
                if (null == HomelandOccupationFrame.Instance)
                {
                    HomelandOccupationFrame.Register();
                    App.game.guiMgr.ShowFrame("HomelandOccupation", false);
                }
                // All pets are added before setMyPetListItem, so the list is built once from the
                // full set.
                for (int i = 0; i < response.self_pets.Count; i++)
                {
                    HomelandOccupationFrame.Instance.addPetInfo(response.self_pets[i].pet_id, response.self_pets[i].qulity, response.self_pets[i].combat, response.self_pets[i].status);
                }
                for (int i = 0; i < response.target_pets.Count; i++)
                {
                    HomelandOccupationFrame.Instance.addEnemyPetItem(response.target_pets[i].pet_id, response.target_pets[i].qulity, response.target_pets[i].combat);
                }
                HomelandOccupationFrame.Instance.setEnemyName(response.target_name);
                HomelandOccupationFrame.Instance.setMyPetListItem();
            }
            else
            {
                if (null == HomelandGuardFrame.Instance)
                {
                    HomelandGuardFrame.Register();
                    App.game.guiMgr.ShowFrame("HomelandGuard", false);
                }
                for (int i = 0; i < response.self_pets.Count; i++)
                {
                    // Each own pet's status is mapped through getHomePetState. A pet whose mapped
                    // state equals 3 sets isGuarding and is also shown through petItemIsGuarding.
                    // Every pet, including that one, is still added to the general list below.
                    if(HomelandGuardFrame.Instance.getHomePetState(response.self_pets[i].status) == 3)
                    {
                        HomelandGuardFrame.Instance.isGuarding = true;
                        HomelandGuardFrame.Instance.petItemIsGuarding(response.self_pets[i].pet_id, response.self_pets[i].qulity, response.self_pets[i].combat);
                    }
                    HomelandGuardFrame.Instance.addPetInfo(response.self_pets[i].pet_id, response.self_pets[i].qulity, response.self_pets[i].combat, response.self_pets[i].status);
                }
                HomelandGuardFrame.Instance.setMyPetListItem();
                Debuger.LogError("guard reamin second: " + response.time_leave);
                // time_leave is passed straight to guardTime.
                HomelandGuardFrame.Instance.guardTime(response.time_leave);
            }
            
        }

        /// <summary>
        /// Sends three pet ids in the order given. Unlike the other requests, this one does not
        /// open the connecting indicator.
        /// </summary>
        public static void HomelandGuardStart(int firstPetID, int secondPetID, int thirdPetID)
        {
            homeland.HomeOccupyDefend request = new homeland.HomeOccupyDefend();
            request.pets.Add(firstPetID);
            request.pets.Add(secondPetID);
            request.pets.Add(thirdPetID);
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.OCCUPYDEFEND), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// The occupy flag is sent together with the target and the three pets.
        /// </summary>
        public static void HomelandFightStart(long enemyID, int firstPetID, int secondPetID, int thirdPetID, bool occupy)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeOccupyAttack request = new homeland.HomeOccupyAttack();
            request.target_id = enemyID;
            request.pets.Add(firstPetID);
            request.pets.Add(secondPetID);
            request.pets.Add(thirdPetID);
            request.occupy = occupy;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.OCCUPYATTACK), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseHomelandFightStart(NetMsg msg)
        {
            Debuger.LogError("response fightstart");
            ConnectingFrame.EndConnect();
            homeland.HomeOccupyAttackResponse response = SysUtil.DeserializeProtobuf<homeland.HomeOccupyAttackResponse>(msg.Value);
            // A result with no hurt entries opens no fight. Instead the home page of
            // HomelandFrame.Instance.homeroleid is requested again and a text tip is shown. For
            // example, an empty hurts list leads to a RequestHomePage call and a return.
            if(response.hurts.Count <= 0)
            {
                RequestHomePage(HomelandFrame.Instance.homeroleid);
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000052));
                return;
            }
            if (null == HomelandFightFrame.Instance)
            {
                HomelandFightFrame.Register();
                App.game.guiMgr.ShowFrame("HomelandFight", false);
            }
            HomelandFightFrame.Instance.setMyName();
            HomelandFightFrame.Instance.setEnemyName(response.defend_name);
            // setFirst and setWinner receive the ids from the server before any rounds are added.
            HomelandFightFrame.Instance.setFirst(response.first_id);
            HomelandFightFrame.Instance.setWinner(response.win_id);
            // Hurt entries are added in the order received, each carrying its round number and
            // is_self flag.
            for (int i = 0; i < response.hurts.Count; i++)
            {
                Debuger.LogError("hurt: "+ response.hurts[i].hurt);
                HomelandFightFrame.Instance.addFightInfo(response.hurts[i].attack_id, response.hurts[i].attack_blood, response.hurts[i].defense_id, response.hurts[i].defense_blood, response.hurts[i].hurt, response.hurts[i].is_double, response.hurts[i].is_lose, response.hurts[i].round, response.hurts[i].is_self);
            }
            for (int i = 0; i < response.self_pets.Count; i++)
            {
                // The loop index i becomes the pet's slot position. The first argument picks the
                // side: true for the player's own pets and false for the defender's pets.
                HomelandFightFrame.Instance.setPetInfo(true, i, response.self_pets[i].pet_id, response.self_pets[i].qulity);
            }
            for (int i = 0; i < response.defend_pets.Count; i++)
            {
                HomelandFightFrame.Instance.setPetInfo(false, i, response.defend_pets[i].pet_id, response.defend_pets[i].qulity);
            }
            // The fight starts on HomelandFight.Instance, which is a separate class from
            // HomelandFightFrame, and only after all names, rounds and pets are loaded.
            HomelandFight.Instance.startFight(true);
        }

        /// <summary>
        /// The chest request has no fields; the server decides the award.
        /// </summary>
        public static void HomelandChestReceive()
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeChestReceive request = new homeland.HomeChestReceive();
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.CHESTRECEIVE), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseHomelandChestReceive(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            homeland.HomeChestReceiveResponse response = SysUtil.DeserializeProtobuf<homeland.HomeChestReceiveResponse>(msg.Value);
            // A tip is shown only for a positive award, with the amount inserted as a string into
            // the localized text.
            if(response.award > 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000114,response.award.ToString()));
            }
        }


        /// <summary>
        /// Sends an empty request; the response supplies the roles, counters and news.
        /// </summary>
        public static void HomelandMolestEnter()
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeInteractionEnter request = new homeland.HomeInteractionEnter();
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.INTERACTIONENTER), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseHomelandMolestEnter(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            homeland.HomeInteractionEnterResponse response = SysUtil.DeserializeProtobuf<homeland.HomeInteractionEnterResponse>(msg.Value);
            // When no roles are returned, the frame is not opened. The home page is requested
            // again and a tip is shown instead.
            if (response.roles.Count <= 0)
            {
                RequestHomePage(HomelandFrame.Instance.homeroleid);
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(8900317));
                return;
            }
            if (null == HomelandMolestFrame.Instance)
            {
                HomelandMolestFrame.Register();
                App.game.guiMgr.ShowFrame("HomelandMolest", false);
            }
            for (int i = 0; i < response.roles.Count; i++)
            {
                HomelandMolestFrame.Instance.addEnemyItem(response.roles[i].id, response.roles[i].name, response.roles[i].level, response.roles[i].home_level, response.roles[i].career);
            }

            for (int i = 0; i < response.infos.Count; i++)
            {
                HomelandMolestFrame.Instance.addMolestInfo(response.infos[i].type, response.infos[i].number, response.infos[i].max);
            }

            for (int i = 0; i < response.logs.Count; i++)
            {
                HomelandMolestFrame.Instance.addNewsItem(response.logs[i].type, response.logs[i].name);
            }
            // The counters are refreshed and the first player is selected only after every role,
            // counter and news item has been added.
            HomelandMolestFrame.Instance.refreshMolestInfo();
            HomelandMolestFrame.Instance.choseFirstPlayer();
        }

        public static void HomelandMolest(int type, long roleID)
        {
            ConnectingFrame.StartConnect(string.Empty);
            homeland.HomeInteraction request = new homeland.HomeInteraction();
            request.target_id = roleID;
            request.type = type;
            byte[] data = SysUtil.GetByteFromProtoBuf(request);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Homeland, (int)Protocol_Homeland.INTERACTION), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Expects HomelandMolestFrame to be open. It marks the interaction type as used and adds a
        /// news item naming the target.
        /// </summary>
        public static void ResponseHomelandMolest(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            homeland.HomeInteractionResponse response = SysUtil.DeserializeProtobuf<homeland.HomeInteractionResponse>(msg.Value);
            HomelandMolestFrame.Instance.hasMolest(response.type);
            HomelandMolestFrame.Instance.addNewsItem(response.type, response.target_name);
        }

    }
}
