/*
 * Runs the account login stage. Platform SDK callbacks and login UI buttons each start one HTTP
 * request in the shared login field and record in state what kind of request it is. WaitFlow polls
 * that request, reads the reply according to state, stores the account id and token, and chains to
 * the next request. The usual path is announcement, then the quick-join account request, then the
 * server partition list, then a server pick. Picking a server saves its address to PlayerPrefs and
 * sets state to ENTERGAME, so WaitFlow connects to the game server and returns true. Platform SDK
 * logins go through a separate PLATFORM branch that retries a limited number of times before it
 * also fetches the server list.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine;

namespace Seed
{
    internal class LoginAccountServerFlow : SeedFlow
    {
        /// <summary>
        /// Request kinds kept in the state field; WaitFlow has one branch for each value, and a
        /// value with no branch makes WaitFlow return false.
        /// </summary>
        private class LoginState
        {
            public const int LOGIN = 1;
            public const int REGISTER = 2;
            public const int QUICKJOIN = 3;
            /// <summary>
            /// EnterGameCallBack and ServerEnterGameCallBack assign the literal 4, which equals
            /// this constant, to hand control to the connect branch.
            /// </summary>
            public const int ENTERGAME = 4;
            public const int GETPARTITION = 5;
            public const int BIND = 6;
            public const int PLATFORM = 7;
            public const int Inherit = 8;			//账户继承
            public const int Announcement = 9;      //公告
        }
        
        /// <summary>
        /// Number of server ids per tab group; GETPARTITION turns each server id into a 1-based
        /// group index with it.
        /// </summary>
        private const int GroupSize = 20;
        
        /// <summary>
        /// Appended directly after the device id wherever a duid query parameter is built, so
        /// servers always receive the device id followed by this text.
        /// </summary>
        public const string UniqueStr = "11";
        
        /// <summary>
        /// Retry counter shared by the PLATFORM same-URL retry and the re-login after failure; each
        /// path allows another try only while the value read before the post-increment is below 5.
        /// </summary>
        private int autologintimes = 0;
        
        private string name = System.String.Empty;
        
        private string password = System.String.Empty;
        
        private string token = System.String.Empty;
        
        /// <summary>
        /// The one outstanding HTTP request; every request method overwrites it, and WaitFlow nulls
        /// it once the reply has been handled.
        /// </summary>
        private WWW login;
                
        /// <summary>
        /// Last platform login URL, kept so the PLATFORM branch can send the identical request
        /// again while platform_status is 1.
        /// </summary>
        private string login_url = System.String.Empty;

        /// <summary>
        /// Selects which WaitFlow branch reads the reply in login; it must always match the request
        /// most recently stored there.
        /// </summary>
        private int state = LoginState.LOGIN;
        
        /// <summary>
        /// Server entered by the main Start button; GETPARTITION sets it to the first history
        /// server or, failing that, the best-ranked server in the full list.
        /// </summary>
        private int firstServerId = 0;

        /// <summary>
        /// Servers the account has used before, from the "history" array; the list is cleared and
        /// refilled on every partition reply.
        /// </summary>
        private List<ServerInfo> historyList = new List<ServerInfo>();
        
        /// <summary>
        /// Every server from the "all" array, with group filled in; replaced only when that array
        /// is present in the reply.
        /// </summary>
        private List<ServerInfo> serverList = new List<ServerInfo>();
        
        /// <summary>
        /// Credentials kept after a register request so that, once it succeeds, WaitFlow can log in
        /// with them through onLoginCallBack.
        /// </summary>
        private string register_name = string.Empty;
        
        private string register_password = string.Empty;
        
        /// <summary>
        /// Credentials of the last direct login; written to the save_username and save_password
        /// prefs only after the login reply parses.
        /// </summary>
        private string login_name = string.Empty;
        
        private string login_password = string.Empty;

        /// <summary>
        /// Refresh flag sent with the next SDK login call; it starts at 1, SDKLogin sets it to 0,
        /// and only a final PLATFORM failure sets it back to 1.
        /// </summary>
        private int mNextRefreshToken = 1;
        
        /// <summary>
        /// Device id read once in the constructor; every request method checks it and refuses to
        /// send anything when it is null or empty.
        /// </summary>
        private string currentDuid = string.Empty;

        public LoginAccountServerFlow()
            : base()
        {
            // Registers one handler for each platform callback, so this flow receives SDK events
            // from the time it is created, before EnterFlow runs.
            login = null;

            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.OBSIDIAN_LOGIN, ObsidianLoginCallBack);
			PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.LOGIN, LoginCallBack);
            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.LOGINFAILED, LoginFailedCallBack);
			PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.ANTIADDICTION, AntiAddictionCallBack);
			PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.LOGOUT, LogoutCallBack);
            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.GAMEPAUSE, GamePauseCallBack);
            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.OBSIDIAN_QUICKJOINCALLBACK, Obsidian_QuickJoinCallBack);

            currentDuid = PlatformHelper.Getdeviceinfo();
        }
        
        /// <summary>
        /// Loads or defaults the local settings, resets the request state, builds the login UI,
        /// starts the login music, and shows the login dialog with its buttons wired.
        /// </summary>
        public override void EnterFlow()
        {
            Debuger.Log("------------->EnterFlow : LoginAccountServerFlow");

            //load setting
            if (!PlayerPrefs.HasKey("AccountName"))
            {
                PlayerPrefs.SetString("AccountName", string.Empty);
            }
            if (!PlayerPrefs.HasKey("SetingOpenBgMusic"))
            {
                PlayerPrefs.SetInt("SetingOpenBgMusic", 1);
                App.game.localUserData.isOpenBgMusic = true;
            }
            else
            {
                App.game.localUserData.isOpenBgMusic = Convert.ToBoolean(PlayerPrefs.GetInt("SetingOpenBgMusic"));
            }
            if (!PlayerPrefs.HasKey("SetingOpenGameMusic"))
            {
                PlayerPrefs.SetInt("SetingOpenGameMusic", 1);
                App.game.localUserData.isOpenGameMusic = true;
            }
            else
            {
                App.game.localUserData.isOpenGameMusic = Convert.ToBoolean(PlayerPrefs.GetInt("SetingOpenGameMusic"));
            }
            if (!PlayerPrefs.HasKey("SetingHidePlayer"))
            {
                PlayerPrefs.SetInt("SetingHidePlayer", 0);
                App.game.localUserData.isHidePlayer = false;
            }
            else
            {
                App.game.localUserData.isHidePlayer = Convert.ToBoolean(PlayerPrefs.GetInt("SetingHidePlayer"));
            }

            // Drops any request left from an earlier visit and returns to LOGIN, so WaitFlow
            // returns false at the null check until a button starts a new request.
            login = null;

            state = LoginState.LOGIN;

            InitGUI();
            
            // Runs after the music and hide-player flags are loaded above, so the sound and player
            // display use the stored preferences.
            App.game.localUserData.SetingGameSound();
            
			App.game.localUserData.SetingPlayerShow();
			
            CreateLoginSound();

            if (!PlayerPrefs.HasKey("save_username"))
            {
                PlayerPrefs.SetString("save_username", string.Empty);
            }
            if (!PlayerPrefs.HasKey("save_password"))
            {
                PlayerPrefs.SetString("save_password", string.Empty);
            }

			// The dialog must be registered before EnterLoginCallBack runs, because that method
			// fetches the frame by name to attach its handlers.
			App.game.guiMgr.RegisterFrame<JapanLoginDialogFrame>("JapanLoginDialog");
			App.game.guiMgr.ShowFrame("JapanLoginDialog", false);
			EnterLoginCallBack();
        }

		public void GamePauseCallBack(JSONObject obj){

		}

        /// <summary>
        /// Copies only the keys that are present into the PlatformDefine statics; a missing key
        /// leaves the value from an earlier call unchanged.
        /// </summary>
        private void parseLoginParam(JSONObject obj)
        {
            if (obj.ContainsKey("platform"))
            {
                PlatformDefine.platform = obj.GetString("platform");
            }
            if (obj.ContainsKey("platformid"))
            {
                PlatformDefine.platformid = (int)obj.GetNumber("platformid");
            }
            if (obj.ContainsKey("encrypt"))
            {
                PlatformDefine.encrypt = obj.GetString("encrypt");
            }
            if (obj.ContainsKey("extparams"))
            {
                PlatformDefine.extparams = obj.GetString("extparams");
            }
            if (obj.ContainsKey("channel"))
            {
                PlatformDefine.channel = obj.GetString("channel");
            }
        }

        /// <summary>
        /// Platform-driven quick join: applies the login parameters, closes the platform chooser if
        /// it is open, marks quick-join mode and sends the quick-join request.
        /// </summary>
        public void Obsidian_QuickJoinCallBack(JSONObject obj)
        {
            parseLoginParam(obj);

            if (LoginPlatformSelectFrame.Instance != null)
            {
                LoginPlatformSelectFrame.Instance.Close();
            }
            PlatformDefine.isQuickJoinLogin = true;
            QuickJoinCallBack();
        }

        /// <summary>
        /// With a channel key, the two channel values it recognizes open the platform chooser and
        /// any other value only stores the channel. Without one, it marks quick-join mode, applies
        /// the parameters and shows the login dialog again with its handlers wired.
        /// </summary>
        public void ObsidianLoginCallBack(JSONObject obj)
        {
            if (null != obj && obj.ContainsKey("channel"))
            {
                PlatformDefine.channel = obj.GetString("channel");

                if ("tencent".Equals(PlatformDefine.channel))
                {
                    TencentLoginCallBack(obj);
                }
                else if ("google".Equals(PlatformDefine.channel))
                {
                    GoogleLoginCallBack(obj);
                }
            }
            else
            {
                if (LoginPlatformSelectFrame.Instance != null)
                {
                    LoginPlatformSelectFrame.Instance.Close();
                }
                PlatformDefine.isQuickJoinLogin = true;
                parseLoginParam(obj);
                App.game.guiMgr.RegisterFrame<JapanLoginDialogFrame>("JapanLoginDialog");
                App.game.guiMgr.ShowFrame("JapanLoginDialog", false);
                EnterLoginCallBack();
            }
        }

        public void TencentLoginCallBack(JSONObject obj)
        {
            App.game.guiMgr.RegisterFrame<LoginPlatformSelectFrame>("LoginPlatformSelect");
            App.game.guiMgr.ShowFrame("LoginPlatformSelect", false);
        }

        /// <summary>
        /// Same chooser as the other channel, but this one also hides the guest or main login
        /// button according to the two PlatformDefine flags.
        /// </summary>
        public void GoogleLoginCallBack(JSONObject obj)
        {
            App.game.guiMgr.RegisterFrame<LoginPlatformSelectFrame>("LoginPlatformSelect");
            App.game.guiMgr.ShowFrame("LoginPlatformSelect", false);
            LoginPlatformSelectFrame.Instance.DisplayLoginButton(PlatformDefine.hideguestlogin, PlatformDefine.hidemainlogin);
        }

        //退出 添加了是否自动登录的判断
        public void LogoutCallBack(JSONObject obj)
        {
            //加上日志统计
            PlatformStatistics.Logout();

			// HasLogin is cleared before either return path runs, and the toolbar is closed after
			// both.
			Debuger.Log("LogoutCallBack");
            PlayerPrefs.SetInt("HasLogin", 0);
            if (null != obj && obj.ContainsKey("autologin") && obj.GetBoolean("autologin"))
            {//autologin:true  表示游戏专门提供的功能，点击退出之后，返回游戏应该直接进入服务器曾经登录过的界面，除了退出之外不需要任何操作即可进入游戏服务器
                CommonTools.ReconnectToGame();
            }
            else
            {//autologin:false  默认功能，点击退出之后返回游戏登录界面，可能需要输入用户名和密码
                CommonTools.BackToGameLogin();
            }
            PlatformHelper.call("closeToolBar");
        }

        //登录
        public void LoginCallBack(JSONObject obj)
        {
            // Marks the device as logged in and builds the platform login request from the SDK
            // session id. The URL is built before the device-id check, but nothing is sent or
            // stored when that check fails.
            PlayerPrefs.SetInt("HasLogin", 1);
            string sessionId = obj.GetString("sessionid");
            parseLoginParam(obj);
            if (LoginPlatformSelectFrame.Instance != null)
            {
                LoginPlatformSelectFrame.Instance.Close();
            }

            string url_param_zxwan = PlatformDefine.HTTP_PLATFORM_LOGIN_URL + "type=" + PlatformDefine.platform + "&duid=" + currentDuid + UniqueStr + "&token=" + sessionId
                                                    + "&device_info=" + SysUtil.Escape(SystemInfo.deviceModel) + "&os_type=" + PlatformDefine.getOsTypeID().ToString()
                                                    + "&os=" + PlatformDefine.getOsTypeName()
                                                    + "&version=" + PlatformDefine.getAppVersion();
            if (string.IsNullOrEmpty(currentDuid))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
                ConnectingFrame.EndConnect();
                return;
            }
            Debuger.Log(PlatformDefine.HTTP_PLATFORM_LOGIN_URL + "type=" + PlatformDefine.platform);
            login_url = url_param_zxwan;
            // The retry counter is reset for every platform except YOUYOU, so YOUYOU keeps
            // counting across repeated SDK logins and its retries stay capped overall.
            if (PlatformDefine.getPlatformID() != PlatformDefine.YOUYOU)
            {
                autologintimes = 0;
            }
            // The request starts here and state moves to PLATFORM; part of the database is loaded
            // while the reply is pending.
            login = new WWW(url_param_zxwan);
            state = LoginState.PLATFORM;

            App.game.dataBaseMgr.LoadPartData();
        }

        //登录失败 增加引导点击开始游戏
        public void LoginFailedCallBack(JSONObject obj)
        {
            // Shows the Start button again and points it at SDKLogin, so pressing Start asks the
            // SDK for a new login. The obj argument is never read, which is why WaitFlow passes
            // null.
            if (null != LoginMainUI.Instance)
            {
                LoginMainUI.Instance.serverNameLab.transform.parent.parent.parent.parent.FindChild("BottomRight/Start").gameObject.SetActive(true);
                LoginMainFrame frame = App.game.guiMgr.getFrame("LoginMainUI") as LoginMainFrame;
                frame.enterGameCallBack = SDKLogin;
            }
        }

        /// <summary>
        /// Takes the clip from a newly made login-sound object, disables that object's own source,
        /// and plays the clip looped at full volume on the AudioSource of the "main" object.
        /// Nothing changes when background music is off.
        /// </summary>
        public void CreateLoginSound()
        {
            if (App.game.localUserData.isOpenBgMusic)
            {
                string bundle = SysDef.GetConfig("createcharactersound");
                GameObject sound = App.game.resMgr.Instantiate(bundle, false) as GameObject;
                sound.GetComponent<AudioSource>().enabled = false;
                AudioClip c = sound.GetComponent<AudioSource>().clip;
                AudioSource m = GameObject.Find("main").GetComponent<AudioSource>();
                m.clip = c;
                m.loop = true;
                m.volume = 1.0f; 
                // Turning the component off and on makes an enabled source pick up the new clip; a
                // source that is disabled stays disabled.
                if (m.enabled)
                {
                    m.enabled = false;
                    m.enabled = true;
                }
            }
        }

        /// <summary>
        /// type selects the base URL: 1 is login, 2 is enter-game (used for quick join), 3 is
        /// register and 4 is announcement; any other value leaves the base empty. These numbers are
        /// not the LoginState constants.
        /// </summary>
        private string GetHttpRegisterServerUrl(int type, string name = "", string password = "")
        {
            string url = System.String.Empty;
            if (type == 1)
            {
                url = SysDef.HTTP_LOGIN_SERVER_URL;
            }
            else if (type == 2)
            {
                url = SysDef.HTTP_ENTERGAME_SERVER_URL;
            }
            else if (type == 3)
            {
                url = SysDef.HTTP_REGISTER_SERVER_URL;
            }
            else if (type == 4)
            {
                url = SysDef.HTTP_ANNOUNCEMENT_URL;
            }
            bool login = true;
            // Username and password go into the query only when both are non-empty. Otherwise only
            // the device and platform parameters are added, as in the empty-argument calls from
            // QuickJoinCallBack and OnStartCallBack.
            if (name.CompareTo(System.String.Empty) == 0 || password.CompareTo(System.String.Empty) == 0)
                login = false;

            if (login)
            {
                url += "username=" + name + 
				 	"&password=" + password +
                    "&duid=" + currentDuid + UniqueStr +
				 	"&device_info=" + SysUtil.Escape(SystemInfo.deviceModel) +
                    "&platform=" + PlatformDefine.getPlatformID() +
                    "&os_type=" + PlatformDefine.getOsTypeID().ToString()
                    + "&os=" + PlatformDefine.getOsTypeName()
                    + "&version=" + PlatformDefine.getAppVersion();
            }
            else
            {
                url += "duid=" + currentDuid + UniqueStr +
					"&device_info=" + SysUtil.Escape(SystemInfo.deviceModel) +
                    "&platform=" + PlatformDefine.getPlatformID() +
                    "&os_type=" + PlatformDefine.getOsTypeID().ToString()
                    + "&os=" + PlatformDefine.getOsTypeName()
                    + "&version=" + PlatformDefine.getAppVersion();

            }
            return url;
        }
        
        /// <summary>
        /// Builds the main login screen. The enter-game handler stays empty until a server list
        /// arrives (EnterGameCallBack) or a platform login fails (SDKLogin), and the server-list
        /// button opens the server picker.
        /// </summary>
        public void InitGUI()
        {
            App.game.guiMgr.RegisterFrame<LoginMainFrame>("LoginMainUI");
            LoginMainFrame frame = App.game.guiMgr.getFrame("LoginMainUI") as LoginMainFrame;
            frame.enterGameCallBack = null;
            frame.setAllServerCallBack = SetAllServerCallBack;
            App.game.guiMgr.ShowFrame("LoginMainUI", false);
        }

        //use for login frame
        public void onLoginCallBack(string userName, string userPassWord)
        {
            Debuger.Log("onLoginCallBack " + userName);
            if (userName == string.Empty || userName == null)
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterUserName);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            if (userPassWord == string.Empty || userPassWord == null)
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterPassword);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            string _url = GetHttpRegisterServerUrl(1, userName, userPassWord);
            if (string.IsNullOrEmpty(currentDuid))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
                ConnectingFrame.EndConnect();
                return;
            }
            // State and credentials are set only after every check passes, so a rejected attempt
            // leaves the previous request and state untouched.
            login = new WWW(_url);
            state = LoginState.LOGIN;
            login_name = userName;
            login_password = userPassWord;
            name = userName;
            ConnectingFrame.StartConnect();
        }

        /// <summary>
        /// Clears the Start handler so a second press does nothing until it is set again, then asks
        /// the SDK to log in. The answer comes back through LoginCallBack or LoginFailedCallBack.
        /// </summary>
        public void SDKLogin()
        {
            LoginMainFrame frame = App.game.guiMgr.getFrame("LoginMainUI") as LoginMainFrame;
            frame.enterGameCallBack = null;

            JSONObject jb = new JSONObject();
            jb.Add("refreshtoken", new JSONValue(mNextRefreshToken));

            PlatformHelper.call("login", jb);

            // Only the first call after a reset sends 1; later calls send 0 until the final
            // PLATFORM failure branch sets the flag back to 1.
            mNextRefreshToken = 0;
        }

        //使用服务器列表中的ip和port连接到游戏服务器
        public void ConnectServer()
        {
            Debuger.Log("===== ip : " + PlayerPrefs.GetString("obsidian_ip"));
            SysDef.GAME_SERVER_IP = PlayerPrefs.GetString("obsidian_ip");
            SysDef.GAME_SERVER_PORT = int.Parse(PlayerPrefs.GetString("obsidian_port"));
            App.game.netMgr.ConnectServer(SysDef.GAME_SERVER_IP, SysDef.GAME_SERVER_PORT);
            App.game.gameStartFlow.hasLogin = true;
        }

        /// <summary>
        /// Fills the server picker. History servers go under the commonly used tab, a recommended
        /// list is built from the full list, and one numbered tab is added for each group.
        /// </summary>
        public void SetAllServerCallBack()
        {
            ServerUIFrame.Register(true);
            ServerUIFrame.Instance.clickTabCallBack = ClickTabCallBack;
            ServerUIFrame.Instance.enterGameCallBack = ServerEnterGameCallBack;
            //输入initSelectItem里的参数时，点击commonly时，传入目录下的唯一行“0”，点击server时，如果没有history则传入第一行(0)，如果有history则传入空行(1)。

            if(historyList.Count > 0)
            {
                // Only the first history entry is passed true, so it becomes the initially
                // selected row.
                for(int i=0; i<historyList.Count; i++)
                {
                    ServerUI.Instance.AddCommonlyServer(historyList[i].name, 
				                                        CommonTools.GetServerMaintainTexture(historyList[i].maintain), 
				                                        CommonTools.GetServerStatusName(historyList[i].status), 
				                                        historyList[i].id.ToString(), 
				                                        i == 0);
                }
            }
            
            if(serverList.Count > 0)
            {
                //已使用优先排序补充
                List<int> sortServerList = new List<int>();
                List<int> openServerList = new List<int>();
                // Servers with id 0 are always recommended. Status-3 servers join only while the
                // list holds fewer than 2 entries, counting the id-0 ones. Status-1 servers go
                // after them. For nonzero ids with statuses 3,3,3,1, the result is the first two
                // status-3 servers and then the status-1 server.
                for (int i = 0; i < serverList.Count; i++)
                {
                    if (serverList[i].id == 0)
                    {
                        sortServerList.Add(i);
                    }
                    else if (serverList[i].status == 3 && sortServerList.Count < 2)
                    {
                        //max 2
                        sortServerList.Add(i);
                    }
                    else if (serverList[i].status == 1)
                    {
                        openServerList.Add(i);
                    }
                }
                sortServerList.AddRange(openServerList);

                for (int i = 0; i < sortServerList.Count; i++)
                {
                    // The first recommended row is preselected only when there is no history,
                    // because otherwise the first history row already holds the selection.
                    ServerUI.Instance.AddRecommendServer(serverList[sortServerList[i]].name, 
					                                     CommonTools.GetServerMaintainTexture(serverList[sortServerList[i]].maintain), 
					                                     CommonTools.GetServerStatusName(serverList[sortServerList[i]].status), 
					                                     serverList[sortServerList[i]].id.ToString(), 
					                                     (i == 0 && (historyList.Count == 0)));
                }

                //组数数量
                int maxGroup = serverList[0].group;
                // The tab count comes from the first server's group, and tabs are added from that
                // number down to 1, each keyed by its number. For example, a first entry with
                // group 3 gives tabs keyed 3, 2 and 1, all with the same label text.
                for (int i = maxGroup; i > 0; i--)
                {
                    string tapName = App.game.multiLangMgr.GetText((int)LangTypes.STR_HAO_QU);
                    ServerUI.Instance.AddTag(tapName, i.ToString(), false);
                }
            }
            
            ServerUI.Instance.SelectTag(0);
            //只有0组时，第0、1格，其它时按着输入进来的参数选择。
            ServerUI.Instance.InitSelectItem(true, (historyList.Count == 0), 0);
        }

        /// <summary>
        /// Points the login dialog's start button at the announcement request and its inherit
        /// button at the account-inherit request. The dialog must already be registered.
        /// </summary>
        public void EnterLoginCallBack()
        {
            JapanLoginDialogFrame frame = App.game.guiMgr.getFrame("JapanLoginDialog") as JapanLoginDialogFrame;
			Debuger.Log("EnterLoginCallBack");

            frame.startCallBack = OnLoadAnnouncementCallBack;
            frame.inheritCallBack = OnInheritCallBack;		
        }

        /// <summary>
        /// Connects the register, login and quick-join buttons of the login-and-register dialog to
        /// this flow. The frame is looked up by name, so it must already be registered.
        /// </summary>
        public void EnterRegisterCallBack()
        {
            LoginAndRegisterDialogFrame frame = App.game.guiMgr.getFrame("LoginAndRegisterDialog") as LoginAndRegisterDialogFrame;
            frame.registerCallBack = RegisterCallBack;
            frame.loginCallBack = onLoginCallBack;
            frame.quickJoinCallBack = QuickJoinCallBack;
        }

        /// <summary>
        /// Start button handler after the server list has loaded. It finds the server whose id
        /// equals firstServerId and, if that server has no notice text and maintain is neither 1
        /// nor 5, saves its address and switches to ENTERGAME.
        /// </summary>
        public void EnterGameCallBack()
        {
            for (int i = 0, l1 = serverList.Count; i < l1; i++)
            {
                if (serverList[i].id == firstServerId)
                {
                    if (string.IsNullOrEmpty(serverList[i].content))
                    {
                        if (serverList[i].maintain != 1 && serverList[i].maintain != 5)
                        {
                            // The ip field holds host and port separated by a colon; the two parts
                            // are saved separately for ConnectServer.
                            string[] arr = serverList[i].ip.Split(':');
                            string serverIp = arr[0];
                            string serverPort = arr[1];

                            //save last server ip and port
                            PlayerPrefs.SetString("obsidian_ip", serverIp);
                            PlayerPrefs.SetString("obsidian_port", serverPort);
                            PlayerPrefs.SetString("obsidian_server_name", serverList[i].name);
                            PlayerPrefs.SetInt("obsidian_server_id", serverList[i].id);
                            // Setting state to 4 is the only way into the ENTERGAME branch, so
                            // nothing connects until a server passes these checks.
                            state = 4;

                            //设备激活计数
                            PrintPointLogic.Instance.PrintPoint(5);
                        }
                    }
                    else
                    {
                        // A non-empty content string is shown as a message, and the server is not
                        // entered.
                        CommonDialogFrame.ShowMessage(serverList[i].content, string.Empty, null, false);
                    }
                    // The loop stops at the first matching id, so if several servers share an id
                    // only the first is used. If no id matches, nothing happens.
                    break;
                }
            }
        }

        //注册账号  忽略用户注册时候的账号规则错误信息
        public void RegisterCallBack(string name, string password1, string password2)
        {
            if (name == string.Empty)
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterUserName);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            if (password1 == string.Empty)
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterPassword);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            if (password2 == string.Empty)
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterRePassword);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            if (password1 == password2)
            {
                string _url = GetHttpRegisterServerUrl(3, name, password1);
                if (string.IsNullOrEmpty(currentDuid))
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
                    ConnectingFrame.EndConnect();
                    return;
                }
                // name, register_name and register_password are set only after the device-id check
                // passes, so a refused request leaves them as they were.
                login = new WWW(_url);
                state = LoginState.REGISTER;
                this.name = name;
                register_name = name;
                register_password = password1;
            }
            else
            {
                string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_RegisterError);
                NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
                return;
            }
            ConnectingFrame.StartConnect();
        }

        //64位设备首次加载出现卡顿且一直不能进入游戏
        public void QuickJoinCallBack()
        {
            string url = GetHttpRegisterServerUrl(2, string.Empty, string.Empty);
            if (string.IsNullOrEmpty(currentDuid))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
                ConnectingFrame.EndConnect();
                return;
            }
            // In debug builds, when the dialog's password field holds a fixed string and the name
            // field parses as an integer, the request goes to the debug server URL with that name
            // appended.
            if (Debug.isDebugBuild && LoginAndRegisterDialog.Instance != null && LoginAndRegisterDialog.Instance.Login_Password.value == "obsidian")
            {
                int i = 0;
                if (int.TryParse(LoginAndRegisterDialog.Instance.Login_Name.value, out i))
                {
                    string arg = LoginAndRegisterDialog.Instance.Login_Name.value;
                    url = SysDef.HTTP_DEBUG_SERVER_URL + arg + "&version=1.9.1";

                }
            }

            login = new WWW(url);

            Debuger.Log("QuickJoinCallBack : " + url);
            state = LoginState.QUICKJOIN;
            ConnectingFrame.StartConnect();
        }

        /// <summary>
        /// Requests the partition list for the given token and sets state to GETPARTITION. The
        /// platform parameter is always the same fixed value.
        /// </summary>
        public void FetchServerList(string token)
        {
            string url = SysDef.HTTP_GETPARTITIONLISTBYTOKEN_URL + 
                        "token=" + token +
                        "&platform="+"noPlatform";
            login = new WWW(url);
            state = LoginState.GETPARTITION;
            // The announcement frame is registered only on a normal login, not when loginToGame
            // asks to go straight into the game.
            if (!App.game.gameStartFlow.getRoleFlow.loginToGame)
            {
                DynamicAnnouncementFrame.Register();
            }
            
            //登陆页声音
            App.game.sceneMgr.soundManager.PlaySound(SysDef.GetConfig("loginSound"), SoundManager.SOUND_PLAY_MODE.PREEMPT);
        }
        
        /// <summary>
        /// Tab click handler: clears the server rows and lists the servers whose group equals the
        /// tab key. Only the first match is marked selected. int.Parse throws if the key is not
        /// numeric.
        /// </summary>
        public void ClickTabCallBack(string tap)
        {
            if (ServerUI.Instance != null)
            {
                Debuger.LogError(tap);
                ServerUI.Instance.ClearOrdinaryServer();
                bool first = true;
                for (int i = 0, l1 = serverList.Count; i < l1; i++)
                {
                    if (serverList[i].group == int.Parse(tap))
                    {
                        ServerUI.Instance.AddOrdinaryServer(serverList[i].name, 
						                                    CommonTools.GetServerMaintainTexture(serverList[i].maintain), 
						                                    CommonTools.GetServerStatusName(serverList[i].status), 
						                                    serverList[i].id.ToString(), 
						                                    first);
                        first = false;
                    }
                }
                // The first argument is true only for the tab keyed "0", which tells the picker
                // that the commonly used tab is showing.
                ServerUI.Instance.InitSelectItem((tap == "0"), (historyList.Count == 0), 0);
            }
        }

        /// <summary>
        /// Server-picker version of EnterGameCallBack: it finds the clicked id in serverList and
        /// applies the same notice and maintain checks before saving the address and switching to
        /// ENTERGAME.
        /// </summary>
        public void ServerEnterGameCallBack(string serverId)
        {
            int id = int.Parse(serverId);
            for(int i=0; i<serverList.Count; i++)
            {
                if(serverList[i].id == id)
                {
                    if (!string.IsNullOrEmpty(serverList[i].content))
                    {
                        CommonDialogFrame.ShowMessage(serverList[i].content, string.Empty, null, false);
                    }
                    else if (serverList[i].maintain != 1 && serverList[i].maintain != 5) 
                    {
                        string[] arr = serverList[i].ip.Split(':');
                        string serverIp = arr[0];
                        string serverPort = arr[1];
    
                        //save last server ip and port
                        PlayerPrefs.SetString("obsidian_ip", serverIp);
                        PlayerPrefs.SetString("obsidian_port", serverPort);
                        PlayerPrefs.SetString("obsidian_server_name", serverList[i].name);
                        PlayerPrefs.SetInt("obsidian_server_id", serverList[i].id);
                        state = 4;

                        //设备激活计数
                        PrintPointLogic.Instance.PrintPoint(5);
                    }
                    break;
                }
            }
        }
        

        /// <summary>
        /// Start button handler: fetches up to 16 announcements. The Announcement branch then calls
        /// OnStartCallBack, so the quick-join request follows whether or not the announcements
        /// parsed.
        /// </summary>
        public void OnLoadAnnouncementCallBack(){

            string _url = SysDef.HTTP_ANNOUNCEMENT_URL + "?size=16";
            login = new WWW(_url);
            Debuger.Log("StartCallBack : " + _url);
            state = LoginState.Announcement;
            ConnectingFrame.StartConnect();
        }
        
        /// <summary>
        /// Same request as QuickJoinCallBack, without the debug override and without starting the
        /// connecting indicator. The one started for the announcement stays up until the QUICKJOIN
        /// or GETPARTITION branch ends it.
        /// </summary>
        public void OnStartCallBack()
        {
            
            string url = GetHttpRegisterServerUrl(2, string.Empty, string.Empty);
            if (string.IsNullOrEmpty(currentDuid))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
                ConnectingFrame.EndConnect();
                return;
            }
            login = new WWW(url);
            Debuger.Log("StartCallBack : " + url);
            state = LoginState.QUICKJOIN;           

        }
		
		//Inherit
		public void OnInheritCallBack(string accountName, string passWord)
		{
			if (string.IsNullOrEmpty(accountName))
        	{
            	string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterUserName);
            	NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
            	return;
        	}
        	if (string.IsNullOrEmpty(passWord))
        	{
				string _showInfo = App.game.multiLangMgr.GetText(MessageName.MessageName_EnterPassword);
            	NetMsgHandlerFact.ErrorMsgHandlers(_showInfo);
            	return;
        	}
			
			 string url = SysDef.HTTP_ACCOUNT_INHERIT + 
			 	"duid=" + currentDuid + UniqueStr + 
				"&accountId=" + accountName + 
				"&password=" + passWord;	
			if (string.IsNullOrEmpty(currentDuid))
		    {
		        ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_DEVICEIDNULLTIP));
		        ConnectingFrame.EndConnect();
		        return;
		    }
        	// The request is sent only after the device-id check passes, so an empty id shows a
        	// tip and nothing changes.
        	login = new WWW(url);
        	Debuger.Log("InheritCallBack : " + accountName);
       		state = LoginState.Inherit;
			ConnectingFrame.StartConnect();
		}
		
        /// <summary>
        /// Polled state machine: each branch returns false until login has finished, then reads the
        /// reply according to state. Only the ENTERGAME branch returns true.
        /// </summary>
        public override bool WaitFlow()
        {
            if (state == LoginState.LOGIN)
            {
                // A null request also returns here, so the flow waits without doing anything while
                // no request is outstanding.
                if (null == login || !login.isDone)
                {
                    return false;
                }

                // On a transport error the request is dropped but state stays LOGIN, so later
                // polls stop at the null check until the user tries again.
                if (!System.String.IsNullOrEmpty(login.error))
                {
                    Debuger.LogError("www error : " + login.error);
                    CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, null, false);
                    ConnectingFrame.EndConnect();
                    login = null;
                    return false;
                }
                else
                {
                    JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    if (null == obj)
                    {
                        login = null;
                    }
                    else
                    {
                        // The account id and token come from the reply, and the token is used
                        // right away to request the server list, which moves state to
                        // GETPARTITION.
                        SysDef.Account_Id = (int)obj.GetNumber("id");
                        SysDef.Account_Token = obj.GetString("token");

                        App.game.guiMgr.UnRegisterFrame("LoginAndRegisterDialog", false);

                        //setting
                        PlayerPrefs.SetInt("FirstLogin", 1);
                        PlayerPrefs.SetString("AccountName", name);
                        PlayerPrefs.SetString("save_username", login_name);
                        PlayerPrefs.SetString("save_password", login_password);

                        login = null;
                        FetchServerList(SysDef.Account_Token);
                    }
                    
                    return false;
                }
            }
            else if (state == LoginState.REGISTER)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }

				if (!System.String.IsNullOrEmpty(login.error))
				{
					Debuger.LogError("www error : "+login.error);
					CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, null, false);
					ConnectingFrame.EndConnect();
					login = null;
					return false;
				}
				else
				{
					JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    // When the register reply parses, onLoginCallBack sends the login request and
                    // sets state to LOGIN. When it does not parse, state stays REGISTER with no
                    // request, so later polls return false.
                    if (null == obj)
                    {
                        login = null;
                    }
                    else
                    {
                        onLoginCallBack(register_name, register_password);
                    }
				}
            }
            else if (state == LoginState.QUICKJOIN)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }

				if (!System.String.IsNullOrEmpty(login.error))
				{
                    Debuger.LogError("www error : " + login.error);
                    CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, null, false);
					ConnectingFrame.EndConnect();
					login = null;
					return false;
				}
				else
				{
					JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    // Returning here on a reply that does not parse keeps the dialog cleanup and
                    // the server-list request below from running without an account token.
                    if (null == obj)
                    {
                        login = null;
                        return false;
                    }
                    else
                    {
                        SysDef.Account_Id = (int)obj.GetNumber("id");
                        SysDef.Account_Token = obj.GetString("token");

                        //实名验证
                        SysDef.Account_birthday = Convert.ToInt32(obj.GetString("setBirthday"));
                        if (SysDef.Account_birthday != 0)
                        {
                            DateTime date = DateTime.Now;
                            int years = date.Year - Convert.ToInt32(obj.GetString("setBirthday").Substring(0, 4));
                            SysDef.Account_age = years;
                            DateTime date2 = DateTime.Now;
                            int Month = date2.Month - Convert.ToInt32(obj.GetString("setBirthday").Substring(4, 2));
                            if (Month < 0)
                            {
                                SysDef.Account_age--;
                            }
                        }

                        SysDef.Account_rechargeamount = (int)obj.GetNumber("amount");
                        Debuger.LogError("amount" + SysDef.Account_rechargeamount);
                    }
				}
                
                // Closes both login dialogs and records the account name once the quick-join reply
                // has parsed, and only then asks for the server list.
                LoadingWithProgressBar.enterGame = true;//快速开始界面，因未知原因loading界面关闭回调异常，在此强行开启loading进入游戏。
                App.game.guiMgr.UnRegisterFrame("JapanLoginDialog", false);
                App.game.guiMgr.UnRegisterFrame("LoginAndRegisterDialog", false);

                //setting
                PlayerPrefs.SetInt("FirstLogin", 1);
                PlayerPrefs.SetString("AccountName", name);

                login = null;
                FetchServerList(SysDef.Account_Token);
            }
            else if (state == LoginState.ENTERGAME)
            {
                // Closes the login and server UIs, registers the device-token handler before
                // asking for the token so the reply has somewhere to go, opens loading, and
                // connects to the saved server.
                App.game.guiMgr.UnRegisterFrame("LoginMainUI", false);
                App.game.guiMgr.UnRegisterFrame("ServerUI", false);
                PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.DEVICETOKEN, RemoteNotificationDeviceTokenCallBack);
                PlatformHelper.call("devicetoken");
                App.game.sceneMgr.OpenLoading();
                ConnectServer();

                // The only true result, which tells the caller that this flow is complete.
                return true;
            }
            else if (state == LoginState.GETPARTITION)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }

                Debuger.Log("receive server list : " + login.text);
                Boomlagoon.JSON.JSONArray arr = null;
                // A missing "history" array clears the history list, and a present one replaces it
                // completely.
                arr = SeedJsonTool.ReadJsonList(login.text, "history");
                if (arr == null)
                {
                    historyList.Clear();
                }
                else
                {
                    historyList.Clear();
                    for (int i = 0; i < arr.Length; i++)
                    {
                        JSONObject obj = arr[i].Obj;
                        ServerInfo s = new ServerInfo();
                        s.id = (int)obj.GetNumber("id");
                        s.ip = obj.GetString("ip");
                        s.name = obj.GetString("name");
                        s.status = (int)obj.GetNumber("status");
                        s.maintain = (int)obj.GetNumber("maintain");
                        s.content = obj.GetString("content");
                        historyList.Add(s);
                    }
                }
                // When "all" is missing, the old serverList is kept, and the UI below still runs
                // with it.
                arr = SeedJsonTool.ReadJsonList(login.text, "all");
                if (arr == null)
                {
                    login = null;
                }
                else
                {
                    serverList.Clear();
                    for (int i = 0; i < arr.Length; i++)
                    {
                        JSONObject obj = arr[i].Obj;
                        ServerInfo s = new ServerInfo();
                        s.id = (int)obj.GetNumber("id");
                        s.ip = obj.GetString("ip");
                        s.name = obj.GetString("name");
                        s.status = (int)obj.GetNumber("status");
                        s.maintain = (int)obj.GetNumber("maintain");
                        s.content = obj.GetString("content");
                        // Group is the server id divided by GroupSize, rounded up. Ids 1 to 20
                        // give group 1, id 21 gives group 2, and id 0 gives group 0.
                        if (s.id % GroupSize == 0)
                        {
                            s.group = s.id / GroupSize;
                        }
                        else
                        {
                            s.group = s.id / GroupSize + 1;
                        }
                        serverList.Add(s);
                    }
                }
                
                // The main screen is updated only when it exists. Start is pointed at
                // EnterGameCallBack, and the server label and Start button are shown.
                if (LoginMainUI.Instance != null)
                {
                    LoginMainFrame frame = App.game.guiMgr.getFrame("LoginMainUI") as LoginMainFrame;
                    frame.enterGameCallBack = EnterGameCallBack;
                    LoginMainUI.Instance.serverNameLab.transform.parent.parent.gameObject.SetActive(true);
                    LoginMainUI.Instance.serverNameLab.transform.parent.parent.parent.parent.FindChild("Center/Start").gameObject.SetActive(true);
                    // History wins: the first history server is shown and becomes firstServerId.
                    if (historyList.Count > 0)
                    {
                        LoginMainUI.Instance.SetServerUI(CommonTools.GetServerMaintainTexture(historyList[0].maintain), 
						                                 historyList[0].name, 
						                                 CommonTools.GetServerStatusName(historyList[0].status));
                        firstServerId = historyList[0].id;
                    }
                    else if (serverList.Count > 0)
                    {
                        //已使用优先排序补充
                        List<int> sortServerList = new List<int>();
                        List<int> openServerList = new List<int>();
                        List<int> otherStatusServerList = new List<int>();
                        List<int> maintainServerList = new List<int>();
                        // Without history, servers are ranked by bucket, keeping list order within
                        // each bucket: status 3 first, then status 1, then other statuses, with
                        // maintain 1 or 5 last. For statuses 1,3,2 and none in maintenance, the
                        // server with status 3 is chosen.
                        for (int i = 0, l1 = serverList.Count; i < l1; i++)
                        {
                            if (serverList[i].maintain == 1 || serverList[i].maintain == 5)
                            {
                                maintainServerList.Add(i);
                            }
                            else if (serverList[i].status == 3)
                            {
                                sortServerList.Add(i);
                            }
                            else if (serverList[i].status == 1)
                            {
                                openServerList.Add(i);
                            }
                            else
                            {
                                otherStatusServerList.Add(i);
                            }
                        }
                        sortServerList.AddRange(openServerList);
                        sortServerList.AddRange(otherStatusServerList);
                        sortServerList.AddRange(maintainServerList);
                        
                        LoginMainUI.Instance.SetServerUI(CommonTools.GetServerMaintainTexture(serverList[sortServerList[0]].maintain), 
						                                 serverList[sortServerList[0]].name, 
						                                 CommonTools.GetServerStatusName(serverList[sortServerList[0]].status));
                        firstServerId = serverList[sortServerList[0]].id;
                    }
                }
                login = null;
                ConnectingFrame.EndConnect();
                // When loginToGame is set, the chosen server is entered at once without waiting
                // for a Start press.
                if (App.game.gameStartFlow.getRoleFlow.loginToGame)
                {
                    EnterGameCallBack();
                }

                //设备信息统计
                PrintPointLogic.Instance.PrintPoint(3);
                PrintPointLogic.Instance.PrintPoint(4);
                return false;
            }
            else if (state == LoginState.PLATFORM)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }
                // A transport error drops the request and shows the Start button wired to
                // SDKLogin, so the user can try the SDK login again.
                if (!System.String.IsNullOrEmpty(login.error))
                {
                    Debuger.Log("login.error" + login.error);
                    PlatformDefine.SendErrorMsg(GAMEERROR.REQUEST_TOKEN_ERROR);
                    login = null;
                    LoginFailedCallBack(null);
                    return false;
                }
                else
                {
                    Debuger.Log(login.text);
                    JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    if (null == obj)
                    {
                        login = null;
                        LoginFailedCallBack(null);
                    }
                    else
                    {
                        int error = (int)obj.GetNumber("error");
                        int platform_status = (int)obj.GetNumber("platform_status");
                        // platform_status 0 is success: the account id, token and any SDK user id
                        // are stored, the anti-addiction call receives both ids, and the server
                        // list is requested.
                        if (platform_status == 0)
                        {
                            SysDef.Account_Id = (int)obj.GetNumber("id");
                            SysDef.Account_Token = obj.GetString("token");
                            if (obj.ContainsKey("user_id"))
                            {
                                SysDef.SDKUID = obj.GetString("user_id");
                            }

                            Boomlagoon.JSON.JSONObject jb = new Boomlagoon.JSON.JSONObject();
                            jb.Add("obsidianid", new Boomlagoon.JSON.JSONValue(SysDef.Account_Id));
                            jb.Add("sdkuid", new Boomlagoon.JSON.JSONValue(SysDef.SDKUID));
                            PlatformHelper.call("antiaddiction", jb);

                            PlayerPrefs.SetInt("FirstLogin", 1);
                            login = null;
                            FetchServerList(SysDef.Account_Token);
                            Debuger.Log("result  LoginState.PLATFORM : " + error + " , " + platform_status + " , " + SysDef.Account_Id);
                        }
                        else if (platform_status == 1 && !string.IsNullOrEmpty(login_url) && autologintimes++ < 5)
                        {
                            login = new WWW(login_url);
                            state = LoginState.PLATFORM;
                        }
                        else
                        {
                            // Any other status, or running out of retries, returns to LOGIN and
                            // shows the Start button again.
                            login = null;
                            state = LoginState.LOGIN;
                            LoginFailedCallBack(null);
                            // YOUYOU tries a fresh SDK login while the shared counter allows it.
                            // Otherwise a tip is shown and the next SDK login asks for a token
                            // refresh again.
                            if (PlatformDefine.getPlatformID() == PlatformDefine.YOUYOU && autologintimes++ < 5)
                            {
                                Debuger.Log("result  youyou login failed then refresh token  autologintimes =  " + autologintimes.ToString());
                                SDKLogin();
                            }
                            else
                            {
                                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700542));
                                mNextRefreshToken = 1;
                            }
                        }
                    }
                }
            }
            else if (state == LoginState.Inherit)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }

                if (!System.String.IsNullOrEmpty(login.error))
                {
                    Debuger.LogError("www error : " + login.error);
                    CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, null, false);
                    ConnectingFrame.EndConnect();
                    login = null;
                    return false;
                }
                else
                {
                    JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    // A reply that does not parse is only logged. In both cases the request is
                    // dropped, the inherit window is closed and the indicator ends, with state
                    // left at Inherit.
                    if (null == obj)
                    {
                        Debuger.LogError("Inherit error : " + login.text);
                    }
                    else
                    {
                        ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText((int)LangTypes.STR_Inherit_Success));
                    }

                    login = null;

                    JapanLoginDialogFrame.Instance.closeInheritWindow();
                    ConnectingFrame.EndConnect();
                }

                return false;
            }
            else if (state == LoginState.Announcement)
            {
                if (null == login || !login.isDone)
                {
                    return false;
                }

                if (!System.String.IsNullOrEmpty(login.error))
                {
                    Debuger.LogError("www error : " + login.error);
                    CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, null, false);
                    ConnectingFrame.EndConnect();
                    login = null;
                    return false;
                }
                else
                {
                    JSONObject obj = SeedJsonTool.ReaderJsonData(login.text);

                    // A reply that does not parse marks the announcements as empty and clears the
                    // stored list. A parsed reply goes to the announcement frame as JSON text.
                    if (null == obj)
                    {
                        DynamicAnnouncementFrame.announcementIsNull = true;
                        DynamicAnnouncementFrame.announcements.Clear();
                        Debuger.LogError("announcement is null");
                    }
                    else
                    {                        
                        DynamicAnnouncementFrame.addAnnouncements(obj.ToString());

                    }
                    
				}
                
                // Runs after any reply that arrives without a transport error, starting the
                // quick-join request and moving state to QUICKJOIN.
                login = null;
                OnStartCallBack();
               
                return false;
            }
            
            return false;
        }

		/// <summary>
		/// Anti-addiction result from the platform; it is only logged, and a null object is
		/// ignored.
		/// </summary>
		public void AntiAddictionCallBack(JSONObject obj)
		{
			if(null == obj)
			{
				return;
			}
			Debuger.Log("AntiAddictionCallBack=" + obj.ToString());
		}
		
		
		/// <summary>
		/// Handles the reply to the "devicetoken" call made in the ENTERGAME branch, storing the
		/// token only when the key is present.
		/// </summary>
		public void RemoteNotificationDeviceTokenCallBack(JSONObject obj)
		{
				
			if (obj.ContainsKey("token"))
		    {
                PlatformDefine.deviceToken = obj.GetString("token");
                Debuger.Log("PlatformDefine.deviceToken =" + PlatformDefine.deviceToken);
		    }
		}
    }
}
