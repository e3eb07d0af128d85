/*
 * Runs the revive prompt. It registers the "Revive" frame, binds its give-up and revive buttons,
 * and counts down the static ReviveWaitingTime on each frame. When another part of the game sets
 * that time above zero, Update lowers it by the frame time and shows the whole seconds left on the
 * Revive label. When the time runs out, Update calls the same give-up handler as the button, with
 * "time" as its message. The give-up handler then chooses which leave message to send from the
 * current scene state. RegisterEvents sets Instance and UnRegisteEvents clears it.
 */
using UnityEngine;

namespace Seed
{
    class ReviveFrame : GUIFrame
    {
        public static ReviveFrame Instance;

        /// <summary>
        /// A value of -1 means no countdown is running, because Update only acts while the value is
        /// above zero.
        /// </summary>
        public static float ReviveWaitingTime = -1;

        public static int ReviveRemainTimes = -1;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ReviveFrame>("Revive");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Revive");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Revive_GiveUP", Revive_GiveUP);
            App.game.guiMgr.RegisterEvent("Revive_Revive", Revive_Revive);
            App.game.guiMgr.RegisterShowFrameListener(ShowFrameEvent);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Revive_GiveUP");
            App.game.guiMgr.UnRegisterEvent("Revive_Revive");
            App.game.guiMgr.UnregisterShowFrameListener(ShowFrameEvent);
        }

        private void Revive_GiveUP(string msg)
        {
            // The scene state's runtime type picks the mode-specific leave message. If the state
            // matches none of the three types, nothing is sent, but the log line below is still
            // written.
            if (App.game.sceneMgr.State is PveSceneState)
                MsgPVE.SendLeaveRoom();
            else if (App.game.sceneMgr.State is SamsaraSceneState)
            {
                // "time" comes only from the timeout in Update and leaves the room directly. Any
                // other message, such as a button press, closes the frame and replies with
                // ResponseFinish(null) instead.
                if (msg == "time")
                    MsgSamsara.SendLeaveRoom(true);
                else
                {
                    App.game.guiMgr.CloseFrame("Revive");
                    MsgSamsara.ResponseFinish(null);
                }
            }
            else if (App.game.sceneMgr.State is CrysisSceneState)
                MsgCrysis.SendLeaveRoom();
            Debuger.LogError("send Revive_GiveUP");
        }

        private void Revive_Revive(string msg)
        {
            MsgPlayer.SendPlayerRevive();
            Debuger.LogError("send Revive_Revive");
        }

        private void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("Revive");
            UnRegister();
        }

        public void CloseReviveUI()
        {
            App.game.guiMgr.CloseFrame("Revive");
            UnRegister();
        }

        public override void Start()
        {
            base.Start();

        }

        public override void Update()
        {
            base.Update();
            if (ReviveWaitingTime > 0)
            {
                ReviveWaitingTime -= Time.deltaTime;

                // The cast truncates, so 2.9 seconds left shows "2", and 0.5 seconds shows "0"
                // until the timeout fires.
                Revive.Instance.ReviveRemainTime.text = ((int)ReviveWaitingTime).ToString();
                if (ReviveWaitingTime <= 0)
                {
                    // The value is reset before giving up so that the timeout branch runs only
                    // once.
                    ReviveWaitingTime = -1;
                    Revive_GiveUP("time");
                }
            }
        }


        private void ShowFrameEvent(string frameID)
        {

        }
    }
}
