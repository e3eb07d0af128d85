/*
 * Drives the multi-player fight HUD: a countdown loaded from the war_time config, the player's
 * score label, a ranking list rebuilt from each ChaosSyncList message, and a confirm dialog before
 * leaving. RegisterEvents publishes the frame through the static Instance and UnRegisteEvents
 * clears it, so Instance is non-null only between those calls. InitGUI must run to start the
 * countdown; until then fcurTime stays 0 and Update keeps the label at 00:00. Every view write
 * goes through MultiFightUI.Instance, which must exist while this frame updates.
 */
using UnityEngine;
using lib;
using pvp;

namespace Seed {
    class MultiFightUIFrame : GUIFrame
    {
        #region Public

        public static MultiFightUIFrame Instance = null;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MultiFightUIFrame>("MultiFightUI");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MultiFightUI", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MultiFightUI", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MultiFightUI_Leave"
                , MultiFightUI_Leave);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MultiFightUI_Leave");
        }

		public override void Update ()
		{
			base.Update ();

			if( fcurTime > 0.0f )
			{
                // The colour comes from the time left before this frame's decrement: red under 30
                // seconds, otherwise yellow.
                if(fcurTime<30.0f)
                {
                    MultiFightUI.Instance.PerpareTime.color = Color.red;
                }
                else
                {
                    MultiFightUI.Instance.PerpareTime.color = Color.yellow;
                }
				fcurTime -= Time.deltaTime;
                // FormatTime receives whole seconds with the fraction cut off, so 29.7 seconds
                // shows as 29.
                MultiFightUI.Instance.PerpareTime.text = CommonTools.FormatTime((int)(fcurTime));
			}
			else
			{
				// This clamps an overshoot below zero, such as -0.02 after the last decrement, so
				// the timer stays stopped until InitGUI reloads it.
				fcurTime = 0.0f;
                MultiFightUI.Instance.PerpareTime.text = "00:00";
			}
		}

        private void MultiFightUI_Leave(string msg)
        {
            string content = App.game.multiLangMgr.GetText(10000177);
            // Leaving is only requested from the QuitScene callback, after the player answers the
            // dialog.
            SelectDialogFrame.SelectDisplay(content, string.Empty, App.game.multiLangMgr.GetText("cancel"), App.game.multiLangMgr.GetText("sure"), QuitScene);
        }
        /// <summary>
        /// Both SelectDialog buttons close and unregister the dialog so that it can be registered
        /// again later; id 2 also sends the leave request.
        /// </summary>
        private void QuitScene(int id)
        {
            App.game.guiMgr.CloseFrame("SelectDialog");
            App.game.guiMgr.UnRegisterFrame("SelectDialog");
            if (id == 2)
            {
                MsgPVP.SendChaosLeave();
            }
        }
        #endregion

        #region Private
        float fcurTime = 0.0f;

        public void InitGUI()
        {
            MultiFightUI.Instance.curInter.text = "0";
            // war_time is read in minutes, so a value of 10 gives 600 seconds; int.Parse throws if
            // the value is not an integer.
            fcurTime = int.Parse(SysDef.GetConfig("war_time")) * 60;

            // A zero scale hides the kill counter without deactivating its object.
            MultiFightUI.Instance.killNum.gameObject.transform.localScale = Vector3.zero;
        }

        public void SetScore(int score)
        {
            MultiFightUI.Instance.curInter.text = score.ToString();
        }

        public void ResetRank(pvp.ChaosSyncList dataMsg)
        {
            // The list is rebuilt from scratch on each sync, with rows added in message order; the
            // row whose role_id matches the local user is highlighted.
            MultiFightUI.Instance.Clear();
            for (int i=0;i< dataMsg.list.Count; i++)
            {
                MultiFightUI.Instance.AddMainActivityItem(dataMsg.list[i].role_id, dataMsg.list[i].ranking, dataMsg.list[i].nickname, App.game.multiLangMgr.GetText(10000154, dataMsg.list[i].kills.ToString()), dataMsg.list[i].offline);
                if (dataMsg.list[i].role_id == App.game.localUserData.UserID)
                {
                    MultiFightUI.Instance.SetCurBG(dataMsg.list[i].role_id);
                }
            }
        }

        #endregion
    }
}
