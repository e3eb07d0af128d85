/*
 * Runs the account and role part of startup. Each Send method fills a protobuf message, serializes
 * it with SysUtil.GetByteFromProtoBuf and passes it to App.game.netMgr under an id from
 * SysUtil.MsgIdSplice. Each Response method deserializes msg.Value into the matching response type
 * and writes the result into shared static state such as SysDef, GetRoleFlow and localUserData.
 * The usual sequence is login, then the role list, then role creation or entering the game, and
 * ResponseCreateRole itself asks for the role list again. Most senders start ConnectingFrame and
 * the matching handler ends it, so each such pair brackets one request.
 */
using System;
using account;
using role;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Builds and sends account and role messages and handles the matching server responses; the
    /// message ids come from MsgIdSplice of a group and an index.
    /// </summary>
    internal class MsgAccount
    {
        /// <summary>
        /// Puts the stored account token together with device and platform details from SystemInfo
        /// and PlatformDefine into one Login message; ResponseLogin handles a LoginResponse.
        /// </summary>
        public static void SendLogin()
        {
            Login login = new Login();
            // The token is read from SysDef when the call is made, so it has to be stored before
            // SendLogin runs.
            login.token = SysDef.Account_Token;
            login.device_info = SystemInfo.deviceModel;
            login.platform = PlatformDefine.getPlatformID();
            login.os_type = PlatformDefine.getOsTypeID();
            login.os = SystemInfo.operatingSystem;
            login.extra_info = PlatformDefine.extparams;
            // push_token is only set when a device token exists, so an empty token is never sent.
            if (PlatformDefine.deviceToken.Length > 0)
            {
                login.push_token = PlatformDefine.deviceToken;
            }
            // Serialize, wrap in a NetMsg with an id from MsgIdSplice, then SendMsg: every sender
            // in this class ends with these steps, and only the group and index passed to
            // MsgIdSplice change.
            byte[] value = SysUtil.GetByteFromProtoBuf(login);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(5, 0), value);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Has two outcomes. A locked account stops here behind a dialog. Any other account has its
        /// id and gm flag stored and is marked as logged in.
        /// </summary>
        public static void ResponseLogin(NetMsg msg)
        {
            LoginResponse response = new LoginResponse();
            response = SysUtil.DeserializeProtobuf<LoginResponse>(msg.Value);
            // A lock timestamp means the account is locked; loading is ended and the player sees
            // the unlock time and goes back to login instead of continuing.
            if (SysUtil.HasValue(response.lockedAt))
            {
                App.game.sceneMgr.EndLoading();
                // The lock timestamp becomes a DateTime. Its year, month, day, hour and minute go
                // in that order as five strings into text 700324, and seconds are dropped.
                DateTime dateTime = TimeMgr.FormatStamp(response.lockedAt);
                string arg = dateTime.Year.ToString();
                string arg2 = dateTime.Month.ToString();
                string arg3 = dateTime.Day.ToString();
                string arg4 = dateTime.Hour.ToString();
                string arg5 = dateTime.Minute.ToString();
                // AccountBeLocked is the dialog's click callback, so closing the dialog leads back
                // to game login.
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(700324, new string[]
                {
                    arg,
                    arg2,
                    arg3,
                    arg4,
                    arg5
                }), string.Empty, new CommonDialogFrame.CommonClickEvent(MsgAccount.AccountBeLocked), false);
            }
            else
            {
                SysDef.Account_Id = response.account_id;
                SetPassWordFrame.accountID = response.account_id;
                // The gm flag from the reply becomes IsDebug, which the checksum step just below
                // reads.
                Main.Instance.IsDebug = response.gm;
                // The server id comes from the PlayerPrefs key obsidian_server_id; GetInt gives 0
                // if that key was never saved.
                PlatformStatistics.LoginSuccess(SysDef.Account_Id.ToString(), PlayerPrefs.GetInt("obsidian_server_id").ToString());
                // Only GM accounts replace the static data checksum with the sha1 from table row
                // 1, and only when that row exists.
                if (Main.Instance.IsDebug)
                {
                    s_sha1_info.s_sha1_info_data dataById = s_sha1_info.GetDataById(1);
                    if (dataById != null)
                    {
                        SysDef.STATIC_DATA_BASE_MD5 = dataById.sha1;
                    }
                }
                // isLogin is set only on this unlocked path, so a locked account never counts as
                // logged in.
                LoginGameServerFlow.isLogin = true;
            }
        }

        /// <summary>
        /// Sends an empty RoleList request. ResponseCreateRole also calls it after a role is made,
        /// so the list is fetched again after every creation.
        /// </summary>
        public static void SendGetRoleList()
        {
            RoleList roleList = new RoleList();
            byte[] value = SysUtil.GetByteFromProtoBuf(roleList);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(2, 2), value);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseRoleList(NetMsg msg)
        {
            // Loading ends before anything else, so it closes whether the list turns out empty or
            // filled.
            App.game.sceneMgr.EndLoading();
            RoleListResponse roleListResponse = new RoleListResponse();
            roleListResponse = SysUtil.DeserializeProtobuf<RoleListResponse>(msg.Value);
            // The list is rebuilt from scratch on every response, so stale roles from an earlier
            // account never remain.
            GetRoleFlow.roleInfoList.Clear();
            if (roleListResponse.list.Count > 0)
            {
                // num is where the last-played role sits in roleInfoList. The indexes match the
                // response's because each role is appended in the same order.
                int num = 0;
                for (int i = 0; i < roleListResponse.list.Count; i++)
                {
                    RoleListResponse.RoleInfo roleInfo = roleListResponse.list[i];
                    GetRoleFlow.RoleInfo item = new GetRoleFlow.RoleInfo();
                    item.caree = roleInfo.career;
                    item.level = roleInfo.level;
                    item.name = roleInfo.name;
                    item.roleId = roleInfo.role_id;
                    item.epinfo.necklace = roleInfo.equipment.necklace;
                    item.epinfo.chest = roleInfo.equipment.chest;
                    item.epinfo.head = roleInfo.equipment.head;
                    item.epinfo.ring = roleInfo.equipment.ring;
                    item.epinfo.shoes = roleInfo.equipment.shoes;
                    item.epinfo.weapon = roleInfo.equipment.weapon;
                    item.wingLv = roleInfo.wing_id;
                    // Each fashion id is looked up in s_item_info. Smalltype 1 sets the fashion
                    // weapon and smalltype 2 the fashion chest. Ids that are not found or have
                    // another smalltype are skipped, and a later id of the same smalltype
                    // overwrites an earlier one.
                    for (int j = 0; j < roleInfo.fashions.Count; j++)
                    {
                        s_item_info.s_item_info_data dataById = s_item_info.GetDataById(roleInfo.fashions[j]);
                        if (dataById != null)
                        {
                            if (dataById.smalltype == 1)
                            {
                                item.epinfo.fashionWeapon = roleInfo.fashions[j];
                            }
                            else if (dataById.smalltype == 2)
                            {
                                item.epinfo.fashionChest = roleInfo.fashions[j];
                            }
                        }
                    }
                    GetRoleFlow.roleInfoList.Add(item);
                    // If last_login_role_id matches no role, num stays 0 and the swap below
                    // changes nothing.
                    if (roleListResponse.last_login_role_id == roleInfo.role_id)
                    {
                        num = i;
                    }
                }
                // Swaps the last-played role into slot 0, e.g. with 3 roles and the last login at
                // index 2, the order 0,1,2 becomes 2,1,0.
                GetRoleFlow.RoleInfo value = GetRoleFlow.roleInfoList[0];
                GetRoleFlow.roleInfoList[0] = GetRoleFlow.roleInfoList[num];
                GetRoleFlow.roleInfoList[num] = value;
                // roleState 3 is passed on as true; any other state passes false.
                if (App.game.gameStartFlow.getRoleFlow.roleState == 3)
                {
                    App.game.gameStartFlow.getRoleFlow.CreateToSelectCharactor(true);
                }
                else
                {
                    App.game.gameStartFlow.getRoleFlow.CreateToSelectCharactor(false);
                }
            }
            else
            {
                // With no roles the create scene opens instead of the select screen; loading was
                // already ended at the top of the handler.
                App.game.gameStartFlow.getRoleFlow.EnterCreateScene();
            }
        }

        /// <summary>
        /// Starts the connecting state, which ResponseCreateRole ends. Career and name are sent as
        /// given, without checks here.
        /// </summary>
        public static void SendCreateRole(int career, string name)
        {
            ConnectingFrame.StartConnect(string.Empty);
            CreateRole createRole = new CreateRole();
            createRole.career = career;
            createRole.name = name;
            // The name is stored before sending, so it is already set when the response arrives.
            SysDef.Role_Name = name;
            byte[] value = SysUtil.GetByteFromProtoBuf(createRole);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(2, 0), value);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseCreateRole(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            CreateRoleResponse createRoleResponse = new CreateRoleResponse();
            createRoleResponse = SysUtil.DeserializeProtobuf<CreateRoleResponse>(msg.Value);
            // The new role's id goes to SysDef.Role_Id, which SendEnterGame reads, so a role that
            // was just created enters with this id.
            SysDef.Role_Id = createRoleResponse.role_id;
            PlatformHelper.SetExtData("createRole");
            FoxPlugin.sendLtv(8577);
            // The long role id is cast to int for sendEvent, so only its low 32 bits are passed.
            FoxPlugin.sendEvent("createRole", null, null, (int)createRoleResponse.role_id);
            // After creation the role list is requested again, which drives the select or create
            // screen.
            MsgAccount.SendGetRoleList();
        }

        /// <summary>
        /// Opens the loading screen and enters with SysDef.Role_Id, so that field must already hold
        /// the chosen or newly created role.
        /// </summary>
        public static void SendEnterGame()
        {
            App.game.sceneMgr.OpenLoading();
            EnterGame enterGame = new EnterGame();
            enterGame.role_id = SysDef.Role_Id;
            byte[] value = SysUtil.GetByteFromProtoBuf(enterGame);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(2, 4), value);
            Debuger.Log("SendGame----------------------------------");
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseEnterGame(NetMsg msg)
        {
            EnterGameResponse response = new EnterGameResponse();
            response = SysUtil.DeserializeProtobuf<EnterGameResponse>(msg.Value);
            App.game.localUserData.Nickname = response.name;
            App.game.localUserData.UserID = response.role_id;
            App.game.localUserData.Career = response.career;
            // Guide state is reset before the novice_list entries are added to ComplatedGuide
            // below.
            App.game.guideMgr.Reset();
            PrintPointLogic.Instance.LoadRoleData();
            // novice_list entries are used as both key and value, so a repeated id would throw on
            // Add.
            for (int i = 0; i < response.novice_list.Count; i++)
            {
                Debuger.Log("My guide information is : " + response.novice_list[i]);
                App.game.guideMgr.ComplatedGuide.Add(response.novice_list[i], response.novice_list[i]);
            }
            // Single-player progress is only requested when some guide is already done.
            if (response.novice_list.Count > 0)
            {
                MsgPVE.SendSingleProcess();
            }
            MainCityFuncFrame.NeedInit = true;
            s_menu_info.LoadAllData();
            // From here the handler sends follow-up requests for profile, tasks, skills, bag,
            // equipment and activities. SendBattleActivities(true) fetches activities without
            // opening their list frame or showing the empty tip.
            MsgProfile.SendGetUserInfo();
            MsgTask.SendFindRoleTask();
            MsgSkill.SendBattleSkillList();
            MsgUserInfo.SendFindMainBagObj();
            MsgEquipment.SendFindRoleEquip(false);
            MsgActivities.SendBattleActivities(true);
            EquipMgr.RegisterGUIEvent();
            App.game.localUserData.menuMgr.Clear();
            ChatFrame.InitPublicChatChannel();
            StatisticsLogic.Instance.Load();
            // The flags are set after the setup calls above: isEnterGame becomes true and
            // loginToGame becomes false.
            EnterGameFlow.isEnterGame = true;
            App.game.gameStartFlow.getRoleFlow.loginToGame = false;
            App.game.timeMgr.InitTimeEvent();
            // The last NPC map id is reset to 1 on every entry into the game.
            App.game.sceneMgr.SceneLastNpcMapId = 1;
            App.game.safeMgr.deviceSpeed.BeginToCheck();
            SceneMgr.PreloadSceneResources();
        }

        public static void SendDeleteRole(long role_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Delete delete = new Delete();
            delete.role_id = role_id;
            byte[] value = SysUtil.GetByteFromProtoBuf(delete);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(2, 6), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendDeleteRole : " + role_id);
        }

        public static void ResponseDeleteRole(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            DeleteResponse deleteResponse = new DeleteResponse();
            deleteResponse = SysUtil.DeserializeProtobuf<DeleteResponse>(msg.Value);
            // Whatever the reply holds, the player goes back to game login instead of seeing the
            // role list refreshed in place.
            CommonTools.BackToGameLogin();
        }

        /// <summary>
        /// Callback for the locked-account dialog; returns to the login screen.
        /// </summary>
        private static void AccountBeLocked()
        {
            CommonTools.BackToGameLogin();
        }

        /// <summary>
        /// Asks for the account's binding info. The connecting state started here is ended in
        /// ResponsePassWordInfo before its null check.
        /// </summary>
        public static void RequestPassWordInfo()
        {
            ConnectingFrame.StartConnect(string.Empty);
            AccountBindInfo accountBindInfo = new AccountBindInfo();
            byte[] value = SysUtil.GetByteFromProtoBuf(accountBindInfo);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(5, 6), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestPassWordInfo");
        }

        public static void ResponsePassWordInfo(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            AccountBindInfoResponse accountBindInfoResponse = new AccountBindInfoResponse();
            accountBindInfoResponse = SysUtil.DeserializeProtobuf<AccountBindInfoResponse>(msg.Value);
            // A null response leaves the connecting state ended but opens no frame.
            if (accountBindInfoResponse == null)
            {
                return;
            }
            // The SetPassWord frame is registered and shown before SetPassWord.Instance is used
            // below, and an open settings frame is closed.
            App.game.guiMgr.RegisterFrame<SetPassWordFrame>("SetPassWord");
            App.game.guiMgr.ShowFrame("SetPassWord", false);
            if (SetingFrame.Instance != null)
            {
                SetingFrame.Instance.Seting_Close(string.Empty);
            }
            // The timestamp is cast to long and turned into a date. Its six parts, down to the
            // second, fill text 21000041 in the order year, month, day, hour, minute, second.
            DateTime currentDate = CommonTools.getCurrentDate((long)accountBindInfoResponse.timestamp);
            string text = App.game.multiLangMgr.GetText(21000041, new string[]
            {
                currentDate.Year.ToString(),
                currentDate.Month.ToString(),
                currentDate.Day.ToString(),
                currentDate.Hour.ToString(),
                currentDate.Minute.ToString(),
                currentDate.Second.ToString()
            });
            // SetPassWordFrame.accountID was stored by ResponseLogin, so this shows the logged-in
            // account's id.
            SetPassWord.Instance.setAccountID(SetPassWordFrame.accountID.ToString());
            SetPassWord.Instance.setAccountDate(text);
            // modify true means a password already exists, so setFirstSet gets its negation.
            SetPassWord.Instance.setFirstSet(!accountBindInfoResponse.modify);
            Debuger.Log("ResponsePassWordInfo");
        }

        /// <summary>
        /// Sends the password string as given; this method checks neither its length nor its
        /// format.
        /// </summary>
        public static void ModifyPassWord(string passWord)
        {
            ConnectingFrame.StartConnect(string.Empty);
            ModifyBindPassword modifyBindPassword = new ModifyBindPassword();
            modifyBindPassword.password = passWord;
            byte[] value = SysUtil.GetByteFromProtoBuf(modifyBindPassword);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(5, 4), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("ModifyPassWord");
        }

        public static void ResponseModifyPassWord(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            ModifyBindPasswordResponse modifyBindPasswordResponse = new ModifyBindPasswordResponse();
            modifyBindPasswordResponse = SysUtil.DeserializeProtobuf<ModifyBindPasswordResponse>(msg.Value);
            // The success callback runs only while the password frame exists; otherwise the reply
            // only ends the connecting state.
            if (SetPassWordFrame.Instance != null)
            {
                SetPassWordFrame.Instance.modifySuccess();
            }
            Debuger.Log("ResponseModifyPassWord");
        }

        /// <summary>
        /// Builds a yyyymm birthday from the Checkage year and month labels and sends it. It keeps
        /// the birthday in CheckageFrame for the response and sets SysDef.Account_age at once,
        /// without waiting for the server.
        /// </summary>
        public static void SendAccountBirthdaySet()
        {
            ConnectingFrame.StartConnect(string.Empty);
            AccountBirthdaySet accountBirthdaySet = new AccountBirthdaySet();
            // Convert.ToInt32 throws a FormatException on a non-numeric month label, and that
            // happens before anything is sent.
            string text = string.Empty;
            // Pads a one-digit month, so year 1995 and month 7 give "199507", always six
            // characters for the Substring calls below.
            if (Convert.ToInt32(Checkage.instance.month_label.text) < 10)
            {
                text = "0" + Checkage.instance.month_label.text;
            }
            else
            {
                text = Checkage.instance.month_label.text;
            }
            string text2 = Checkage.instance.year_label.text + text;
            accountBirthdaySet.birthday = text2;
            // The same yyyymm text is kept as an int, e.g. "199507" becomes 199507, for
            // ResponseAccountBirthdaySet to copy.
            CheckageFrame.instance.Account_birthday = Convert.ToInt32(text2);
            byte[] value = SysUtil.GetByteFromProtoBuf(accountBirthdaySet);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(5, 8), value);
            App.game.netMgr.SendMsg(msg);
            // Age counts whole years and drops one when the birth month is still ahead, e.g. born
            // 199507 and now 2020-03 gives 25 - 1 = 24; days are not compared.
            int num = DateTime.Now.Year - Convert.ToInt32(text2.Substring(0, 4));
            SysDef.Account_age = num;
            int num2 = DateTime.Now.Month - Convert.ToInt32(text2.Substring(4, 2));
            if (num2 < 0)
            {
                SysDef.Account_age--;
            }
        }

        public static void ResponseAccountBirthdaySet(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // The birthday kept in CheckageFrame when sending is only copied to SysDef once the
            // server answers.
            SysDef.Account_birthday = CheckageFrame.instance.Account_birthday;
            AccountBirthdaySetResponse accountBirthdaySetResponse = new AccountBirthdaySetResponse();
            // The Checkage frame is unregistered only once the server has answered.
            App.game.guiMgr.UnRegisterFrame("Checkage", false);
        }
    }
}
