/*
 * Runs a number pad for joining a room or team by its number. Digit and back events edit the
 * number held in the TeamNumberInput view, and the enter event sends a join request with the
 * entered text and closes the pad. The static isSingle flag chooses between joining a counterpart
 * room and joining a team room for the activity type in ActivityListFrame.
 */
using UnityEngine;

namespace Seed
{
    class TeamNumberInputFrame : GUIFrame
    {
        /// <summary>
        /// Static, so it keeps its value between openings until a caller changes it.
        /// </summary>
        public static bool isSingle = false;
        //*************************************************************************
        public static TeamNumberInputFrame Instance;
        /// <summary>
        /// Registering also shows the pad at once.
        /// </summary>
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TeamNumberInputFrame>("TeamNumberInput");
            App.game.guiMgr.ShowFrame("TeamNumberInput");
        }
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TeamNumberInput");
        }
        //*************************************************************************
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("TeamNumberInput_number", TeamNumberInput_number);
            App.game.guiMgr.RegisterEvent("TeamNumberInput_enter", TeamNumberInput_enter);
            App.game.guiMgr.RegisterEvent("TeamNumberInput_close", TeamNumberInput_close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("TeamNumberInput_number");
            App.game.guiMgr.UnRegisterEvent("TeamNumberInput_enter");
            App.game.guiMgr.UnRegisterEvent("TeamNumberInput_close");
        }



        /// <summary>
        /// msg is either "back" or text that is parsed with int.Parse and passed to addNumber;
        /// non-numeric text throws.
        /// </summary>
        void TeamNumberInput_number(string msg)
        {
            if (msg == "back")
            {
                // 删除一位
                TeamNumberInput.Instance.minusNumber();
                return;
            }
            // 添加号码
            TeamNumberInput.Instance.addNumber(int.Parse(msg));
            
        }

        /// <summary>
        /// An empty number shows a localized tip and keeps the pad open. Otherwise the number is
        /// parsed as int in single mode or as long for a team, and the pad closes after the request
        /// is sent.
        /// </summary>
        void TeamNumberInput_enter(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000015));
                return;
            }
            

            if (isSingle)
            {
                MsgCounterpart.JoinRoom(int.Parse(msg));
            }
            else
            {
                MsgTeam.JoinRoom(long.Parse(msg), ActivityListFrame.activityType);
            }
            this.close();
        }

        void TeamNumberInput_close(string msg)
        {
            this.close();
        }

        public void close()
        {
            App.game.guiMgr.CloseFrame("TeamNumberInput");
            UnRegister();
        }
    }
}
