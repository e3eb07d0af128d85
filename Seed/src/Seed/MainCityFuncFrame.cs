/*
 * Turns the town's function buttons into actions. Every button sends MainCityFunc_Func with its
 * function name, and the switch either opens a frame directly or sends a request whose reply fills
 * the screen. Start hides the secret shop and asks for the role's menus, but only the first time
 * after NeedInit was set. InitSecretShop later shows the shop button and routes it through the
 * same switch, and UpdateMailCount drives the mail button's hint.
 */
namespace Seed
{
    /// <summary>
    /// The town's function buttons (the MainCityFunc view): the menus the server opened for the
    /// role, their hints, the secret shop and the mail hint. A button's function name says what it
    /// opens.
    /// </summary>
    class MainCityFuncFrame : GUIFrame
    {
        public static MainCityFuncFrame Instance = null;
        /// <summary>
        /// Set when a role enters the game: the frame asks for the role's menus when it starts.
        /// </summary>
        public static bool NeedInit = false;

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MainCityFunc_Func", MainCityFunc_Func);
            App.game.guiMgr.RegisterEvent("MainCityFunc_Menu", MainCityFunc_Menu);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MainCityFunc_Func");
            App.game.guiMgr.UnRegisterEvent("MainCityFunc_Menu");
        }

        public override void Start()
        {
            base.Start();
            // The secret shop starts hidden; only InitSecretShop shows it.
            MainCityFunc.Instance.SetSecretShow(false);
            if (NeedInit)
            {
                // Cleared before the request, so later starts of the frame do not ask for the
                // menus again.
                NeedInit = false;
                MsgProfile.SendMenuInfo();
            }
        }

        /// <summary>
        /// msg is the function name of the menu button (s_menu_info.function): each opens its
        /// screen, or asks the server for what the screen shows.
        /// </summary>
        private void MainCityFunc_Func(string msg)
        {
            // Names are matched exactly, case included, so "Activity" and "activity" differ; an
            // unknown name is only logged.
            switch (msg)
            {
                case "map":
                    MapPortalFrame.Register(true);
                    break;
                case "mail":
                    MsgMail.FindMail();
                    break;
                case "friend":
                    FriendsKrMgr.Instance.Open();
                    break;
                case "chat":
                    ChatFrame.Register(true);
                    break;
                case "task":
                    TaskFrame.Register();
                    // The task frame is registered first, then shown by its name.
                    App.game.guiMgr.ShowFrame("Task");
                    break;
                case "dailytask":
                    // The open level is read from config as text. With an open level of 20 and a
                    // role at level 15, only the tip naming 20 shows; the daily task tabs open
                    // from level 20 on.
                    int dailyTaskLevel = int.Parse(SysDef.GetConfig("open_dailytask_lv"));
                    if (dailyTaskLevel > App.game.localUserData.Level)
                    {
                        ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("hint_open_dailytask", dailyTaskLevel.ToString()));
                        break;
                    }
                    TaskTapFrame.Register();
                    App.game.guiMgr.ShowFrame("WinTap");
                    break;
                case "exptask":
                    MsgTask.SendExpList();
                    break;
                case "bag":
                    BagFrame.Register();
                    break;
                case "equip":
                    // The equipment mode is chosen before the role's equipment is requested.
                    EquipMgr.Instance.mEquipType = EquipTypeE.Strength;
                    MsgEquipment.SendFindRoleEquip(true);
                    break;
                case "stronger":
                    IWantStrongerFrame.Register(true);
                    break;
                case "skill":
                    MsgSkill.SendSkillList();
                    break;
                case "weapon":
                    MsgWeapon.Show();
                    break;
                case "wing":
                    WingFrame.Register();
                    break;
                case "words":
                    MsgConstellation.SendFindWords();
                    break;
                case "profile":
                    MsgProfile.SendProfileInfo();
                    break;
                case "stamina":
                    MsgProfile.SendFindStaminaBuy();
                    break;
                case "receiveStamina":
                    ReceiveStaminaFrame.Register(true);
                    break;
                case "pet":
                    // The pet open mode is set to Normal before the tab frame registers; then the
                    // frame is shown and pet info of every type is requested.
                    MsgPet.openPetType = MsgPet.OpenPetTypeE.Normal;
                    PetTapFrame.Register();
                    App.game.guiMgr.ShowFrame("WinTap");
                    MsgPet.SendFindPetInfo(OperatePet.FindPetType.All);
                    break;
                case "dig":
                    MsgDig.SendFindDig();
                    break;
                case "card":
                    MsgCard.FindCardTemp();
                    break;
                case "guild":
                    // A guild id of 0 means no guild, so the guild list is requested from 0 with
                    // GuildFrame.PageSize. A member instead gets the own-guild frame shown at once
                    // and asks to enter the group.
                    if (App.game.localUserData.MyGuildId == 0)
                    {
                        MsgGuild.FindGroupAll(0, GuildFrame.PageSize);
                    }
                    else
                    {
                        MyGuildFrame.Register();
                        App.game.guiMgr.ShowFrame("MyGuild", false);
                        MsgMyGuild.SendEnterGroup();
                    }
                    break;
                case "homeland":
                    // Both homeland and godTree ask for the page of the local role by its UserID.
                    MsgHomeland.RequestHomePage(App.game.localUserData.UserID);
                    break;
                case "shop":
                    MsgShop.SendFindShopLab();
                    break;
                case "secretShop":
                    // The secret shop, reached through the button InitSecretShop sets up, asks for
                    // its store list.
                    MsgShop.SendKakaoStoreList();
                    break;
                case "recharge":
                    MsgPayment.RequestFirstRechargeList();
                    break;
                case "vip":
                    RechargeTapFrame.Show(1);
                    break;
                case "sign":
                    MsgActivities.SendFindSign();
                    break;
                case "Activity":
                    MsgActivities.SendBattleActivities();
                    break;
                case "targetGift":
                    MsgGift.SendTargetList();
                    break;
                case "loginGift":
                    MsgGift.SendFindInfo();
                    break;
                case "luckyCat":
                    MsgGift.SendCatShow();
                    break;
                case "goldDraw":
                    MsgGift.SendGoldDrawShow();
                    break;
                case "raffle":
                    MsgRaffle.RaffleEnter(RaffleFrame.NewsLength);
                    break;
                case "godTree":
                    MsgGodTree.SendTreePage(App.game.localUserData.UserID);
                    break;
                // Opens the same frame as receiveStamina.
                case "dailyStamina":
                    ReceiveStaminaFrame.Register(true);
                    break;
                case "activeCode":
                    ActiveCodeFrame.Register(true);
                    break;
                case "crysis":
                    RoomListFrame.EnterCrysisRoom();
                    break;
                case "singlePve":
                    SinglePveMapFrame.Register();
                    break;
                case "rank":
                    MsgRank.SendFindRankingByType(ranking.RankingType.LEVEL);
                    break;
                case "rankModel":
                    // Leaves the town for a new rank scene state rather than opening a frame.
                    App.game.sceneMgr.enterScene(new RankSceneState(RankSceneState.SceneName, App.game.sceneMgr));
                    break;
                case "setting":
                    // The settings frame is registered under "Seting" and shown by that name.
                    App.game.guiMgr.RegisterFrame<SetingFrame>("Seting");
                    App.game.guiMgr.ShowFrame("Seting");
                    break;
                default:
                    // A menu with a new function name does nothing but this log line until a case
                    // is added for it.
                    Debuger.Log("MainCityFunc_Func : " + msg);
                    break;
            }
        }

        /// <summary>
        /// Folds or opens the menu.
        /// </summary>
        private void MainCityFunc_Menu(string msg)
        {
            MainCityFunc.Instance.SwitchMenu();
        }

        /// <summary>
        /// The mail button's hint shows while mails are unopened and showHint allows it.
        /// </summary>
        public void UpdateMailCount(bool showHint)
        {
            // The hint needs both showHint and at least one mail in curMailNum: 3 mails with
            // showHint false, or showHint true with 0 mails, both hide it.
            MainCityFunc.Instance.SetAreaHint("mail", showHint && App.game.localUserData.curMailNum > 0);
        }

        /// <summary>
        /// The secret shop button shows, counting down the seconds it stays open.
        /// </summary>
        public void InitSecretShop()
        {
            MainCityFunc.Instance.SetSecretShow(true);
            // Points the shop button at the function event with tag "secretShop", so a press
            // reaches the secretShop case of MainCityFunc_Func.
            MainCityFunc.Instance.SecretShop.Button.EventName = "MainCityFunc_Func";
            MainCityFunc.Instance.SecretShop.Button.Tag = "secretShop";
            // SecretShopTime is narrowed to int for the countdown.
            MainCityFunc.Instance.SecretShop.CountDown = (int)App.game.localUserData.SecretShopTime;
        }
    }
}
