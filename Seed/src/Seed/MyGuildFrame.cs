/*
 * Runs the own-guild screen as a set of panels under Root, named in panels and indexed like the
 * tabs. A tab or button sends a request, and OpenPanel shows one panel and returns its view.
 * Member actions pass their parsed ids to MyGuildMgr, while text edits, leaving and dissolving are
 * checked or confirmed first. Every event registered in RegisterEvents must also be named in
 * UnRegisteEvents.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The own-guild screen ("MyGuild"). Its panels sit in the screen, one shown at a time: the
    /// tabs 0 hall, 1 management, 2 buildings, 3 skills, 4 activities, and the shop (5) and the
    /// rankings (6) opened from the hall. A tab asks the server; the panel fills on the reply.
    /// </summary>
    class MyGuildFrame : GUIFrame
    {
        public static MyGuildFrame Instance = null;

        /// <summary>
        /// Applicants waiting for a chairman or vice chairman; above 0 the management tab and the
        /// main menu show a hint.
        /// </summary>
        public static int guildRemainTimes = 0;

        /// <summary>
        /// Child names under Root in tab order. An index into this array is a panel number, so a
        /// new panel needs its name at the matching index.
        /// </summary>
        private static readonly string[] panels = { "Hall", "Manage", "Build", "Skill", "Activity", "Shop", "Rank" };

        /// <summary>
        /// -1 until the first OpenPanel call, then the number of the panel shown.
        /// </summary>
        public int CurPanel = -1;
        public bool activityTagsShown = false;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<MyGuildFrame>("MyGuild");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MyGuild_Tag", MyGuild_Tag);
            App.game.guiMgr.RegisterEvent("MyGuild_EditNotice", MyGuild_EditNotice);
            App.game.guiMgr.RegisterEvent("MyGuild_EditDeclaration", MyGuild_EditDeclaration);
            App.game.guiMgr.RegisterEvent("MyGuild_Contribute", MyGuild_Contribute);
            App.game.guiMgr.RegisterEvent("MyGuild_Shop", MyGuild_Shop);
            App.game.guiMgr.RegisterEvent("MyGuild_ShopBuy", MyGuild_ShopBuy);
            App.game.guiMgr.RegisterEvent("MyGuild_Rank", MyGuild_Rank);
            App.game.guiMgr.RegisterEvent("MyGuild_Apply", MyGuild_Apply);
            App.game.guiMgr.RegisterEvent("MyGuild_Accept", MyGuild_Accept);
            App.game.guiMgr.RegisterEvent("MyGuild_Refuse", MyGuild_Refuse);
            App.game.guiMgr.RegisterEvent("MyGuild_Kick", MyGuild_Kick);
            App.game.guiMgr.RegisterEvent("MyGuild_Position", MyGuild_Position);
            App.game.guiMgr.RegisterEvent("MyGuild_Exit", MyGuild_Exit);
            App.game.guiMgr.RegisterEvent("MyGuild_CancelDissolve", MyGuild_CancelDissolve);
            App.game.guiMgr.RegisterEvent("MyGuild_BuildUp", MyGuild_BuildUp);
            App.game.guiMgr.RegisterEvent("MyGuild_SkillUp", MyGuild_SkillUp);
            App.game.guiMgr.RegisterEvent("MyGuild_Activity", MyGuild_Activity);
            App.game.guiMgr.RegisterEvent("MyGuild_ActivityEnter", MyGuild_ActivityEnter);
            // Closing goes through CloseDialog, which both closes and unregisters the frame.
            App.game.guiMgr.RegisterCloseEvent("MyGuild", msg => CloseDialog());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            // These names must match RegisterEvents one for one; a name left out here keeps its
            // handler registered after the frame goes.
            foreach (string name in new string[] { "Tag", "EditNotice", "EditDeclaration", "Contribute", "Shop", "ShopBuy", "Rank", "Apply",
                "Accept", "Refuse", "Kick", "Position", "Exit", "CancelDissolve", "BuildUp", "SkillUp", "Activity", "ActivityEnter" })
            {
                App.game.guiMgr.UnRegisterEvent("MyGuild_" + name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("MyGuild");
        }

        public override void Start()
        {
            for (int i = 0; i < MyGuild.Instance.tag.Length; i++)
            {
                // Tab i is given index i, matching the panel numbers of panels.
                MyGuild.Instance.tag[i].SetInfo(i);
            }
            // Read once at start; later changes go through setMyGuildHintActive.
            setMyGuildHintActive(guildRemainTimes > 0);
        }

        public void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("MyGuild");
            App.game.guiMgr.UnRegisterFrame("MyGuild", false);
        }

        public void setMyGuildHintActive(bool active)
        {
            // Only the hint of tab 1 is switched.
            MyGuild.Instance.tag[1].hint.SetActive(active);
        }

        /// <summary>
        /// Shows one panel (the others hide) and gives its view.
        /// </summary>
        public T OpenPanel<T>(int panel) where T : Component
        {
            CurPanel = panel;
            MyGuild.Instance.SetTag(panel);
            for (int i = 0; i < panels.Length; i++)
            {
                // Every panel in the list is switched, so exactly one ends up active: with panel
                // 5, Hall through Activity and Rank hide and Shop shows.
                Root.transform.Find(panels[i]).gameObject.SetActive(i == panel);
            }
            // The view is the component of type T on that panel's object, for example MyGuildHall
            // on Hall.
            return Root.transform.Find(panels[panel]).GetComponent<T>();
        }

        private void MyGuild_Tag(string msg)
        {
            // Only tabs 0 to 4 send requests here. The shop and rankings are reached through
            // MyGuild_Shop and MyGuild_Rank, and any other number does nothing.
            switch (int.Parse(msg))
            {
                case 0:
                    MsgMyGuild.SendEnterGroup();
                    break;
                case 1:
                    MsgMyGuild.SendFindMember();
                    break;
                case 2:
                    MsgMyGuild.SendFindBuilds();
                    break;
                case 3:
                    MsgMyGuild.SendFindGroupSkill();
                    break;
                case 4:
                    MsgMyGuild.SendList();
                    break;
            }
        }

        private void MyGuild_EditNotice(string msg)
        {
            // OpenPanel(0) also switches to the hall before its notice input is read.
            EditText(group.EditGroup.SaveType.NOTICE, OpenPanel<MyGuildHall>(0).noticeInput.value);
        }

        private void MyGuild_EditDeclaration(string msg)
        {
            EditText(group.EditGroup.SaveType.DECLARATION, OpenPanel<MyGuildHall>(0).declarationInput.value);
        }

        /// <summary>
        /// Only a chairman or vice chairman edits, and never with an empty text.
        /// </summary>
        private void EditText(group.EditGroup.SaveType type, string text)
        {
            if (!MyGuildMgr.Instance.canEdit)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_no_right"));
                return;
            }
            // The text is checked after trimming and filtering, so one that trims or filters to
            // nothing is refused.
            text = CommonTools.TextFilter(text.Trim());
            if (text.Length == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_text_empty"));
                return;
            }
            MyGuildMgr.Instance.EditText(type, text);
        }

        private void MyGuild_Contribute(string msg)
        {
            // Opens the contribute frame by registering it; no request is sent here.
            MyGuildContributeFrame.Register();
        }

        private void MyGuild_Shop(string msg)
        {
            MsgMyGuild.SendFindGroupShop();
        }

        private void MyGuild_ShopBuy(string msg)
        {
            // msg is passed on as it is, unparsed, to the guild manager's buy.
            MyGuildMgr.Instance.BuyGoods(msg);
        }

        /// <summary>
        /// 1 ranks the guilds by funds, 2 lists them, 3 ranks them by guild battle score.
        /// </summary>
        private void MyGuild_Rank(string msg)
        {
            // Any value other than "2" or "3", "1" included, asks for the funds ranking.
            switch (msg)
            {
                case "2":
                    MsgMyGuild.SendFindGroupAll();
                    break;
                case "3":
                    MsgMyGuild.SendBattleRanking();
                    break;
                default:
                    MsgMyGuild.SendFindGroupByMoney();
                    break;
            }
        }

        private void MyGuild_Apply(string msg)
        {
            MsgMyGuild.SendFindApply();
        }

        private void MyGuild_Accept(string msg)
        {
            // msg is parsed as a long id; the bool tells accept from refuse.
            MyGuildMgr.Instance.HandleApply(long.Parse(msg), true);
        }

        private void MyGuild_Refuse(string msg)
        {
            MyGuildMgr.Instance.HandleApply(long.Parse(msg), false);
        }

        private void MyGuild_Kick(string msg)
        {
            MyGuildMgr.Instance.KickMember(long.Parse(msg));
        }

        private void MyGuild_Position(string msg)
        {
            MyGuildMgr.Instance.ChangeMemberPosition(long.Parse(msg));
        }

        /// <summary>
        /// Leaving, for the chairman dissolving, is asked once more.
        /// </summary>
        private void MyGuild_Exit(string msg)
        {
            // Position 1 gets the dissolve question and every other position the leave question;
            // the same confirm follows both.
            string text = App.game.multiLangMgr.GetText(MyGuildMgr.Instance.MyPosition == 1 ? "league_dissolve_ask" : "league_exit_ask");
            // The buttons read cancel and sure, in that order, and ExitConfirm gets the choice.
            SelectDialogFrame.SelectDisplay(text, string.Empty, App.game.multiLangMgr.GetText("cancel"), App.game.multiLangMgr.GetText("sure"), ExitConfirm);
        }

        private void ExitConfirm(int choice)
        {
            // The select dialog is closed and unregistered whatever the choice.
            App.game.guiMgr.CloseFrame("SelectDialog");
            App.game.guiMgr.UnRegisterFrame("SelectDialog");
            // Only 2, the sure button, sends the exit.
            if (choice == 2)
            {
                MsgMyGuild.SendExitGroup();
            }
        }

        private void MyGuild_CancelDissolve(string msg)
        {
            MsgMyGuild.SendCancelDissolute();
        }

        private void MyGuild_BuildUp(string msg)
        {
            // The building number parsed from msg goes straight to the server, whereas skills and
            // activities go through MyGuildMgr.
            MsgMyGuild.SendBuildUpgrade(int.Parse(msg));
        }

        private void MyGuild_SkillUp(string msg)
        {
            MyGuildMgr.Instance.StudySkill(int.Parse(msg));
        }

        private void MyGuild_Activity(string msg)
        {
            MyGuildMgr.Instance.ShowActivity(int.Parse(msg));
        }

        private void MyGuild_ActivityEnter(string msg)
        {
            MyGuildMgr.Instance.EnterActivity();
        }
    }
}
