/*
 * Shows the reward report for the Samsara mode. Register can open the frame straight away when
 * isShow is true. Both the close button event and the frame's close event go to
 * SamsaraReport_Close, which leaves the room and starts the connecting screen. Reward clicks
 * arrive as "netId,state", and a click on an entry in state 1 sets that entry back to 0 in the
 * view. AddReward formats the level into the localized "samsara_level" text before passing the
 * entry on to the view.
 */
using UnityEngine;

namespace Seed
{
	class SamsaraReportFrame : GUIFrame
	{
        public static SamsaraReportFrame Instance = null;

        public bool isFinish;

        float waiting_time = 0;

        public static void Register(bool isShow=false)
        {
            
            App.game.guiMgr.RegisterFrame<SamsaraReportFrame>("SamsaraReport");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("SamsaraReport");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("SamsaraReport");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SamsaraReport_Close", SamsaraReport_Close);
            App.game.guiMgr.RegisterEvent("SamsaraReport_OnClick", SamsaraReport_OnClick);

            // Registering the close event makes closing the frame by any route leave the room in
            // the same way as the close button.
            App.game.guiMgr.RegisterCloseEvent("SamsaraReport", SamsaraReport_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SamsaraReport_Close");
            App.game.guiMgr.UnRegisterEvent("SamsaraReport_OnClick");

            App.game.guiMgr.UnRegisterCloseEvent("SamsaraReport");
        }
        #region 事件处理函数
        private void SamsaraReport_Close(string msg)
        {
            MsgSamsara.SendLeaveRoom(true);
            ConnectingFrame.StartConnect(string.Empty);
        }
        private void SamsaraReport_OnClick(string msg)
        {
            // int.Parse throws if either part is not a number or if the message has fewer than two
            // parts.
            string[] aa = msg.Split(',');
            int net_id=int.Parse(aa[0]);
            int state = int.Parse(aa[1]);
            Debuger.Log("SamsaraReport_OnClick : " + net_id + "," + state);
            if (state == 1)
            {
                SamsaraReport.Instance.SetState(net_id, 0);
            }
        }
        #endregion
        private void CloseFrame()
        {
            App.game.guiMgr.CloseFrame("SamsaraReport");
            UnRegister();
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        public void AddReward(int netId, int level, string iconName, string iconBg, int state)
        {
            // The level number is put into the "samsara_level" text as its only parameter, so the
            // view receives finished text.
            SamsaraReport.Instance.AddReward(netId, App.game.multiLangMgr.GetText("samsara_level",new string[] {level.ToString()}), iconName, iconBg, state);
        }
	}
}
