/*
 * Shows a leave countdown after an activity ends, and asks to leave the world boss when the
 * countdown runs out or the leave button is pressed. SetTime starts the countdown. Update then
 * drains it each frame into the shared ActivityFinish view's time text and fill bar. SendLeave
 * sends the exit request at most once per SetTime.
 */
using ProtoBuf.Meta;


namespace Seed
{
    //activity
    internal class ActivityFinishFrame : GUIFrame
    {
        public ActivityFinishFrame()
        {
        
        }

        /// <summary>
        /// Set when the frame's events are registered and cleared when they are removed, so callers
        /// can reach SetTime through it only while the frame is live.
        /// </summary>
        public static ActivityFinishFrame Instance = null;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<ActivityFinishFrame>("ActivityFinish");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("ActivityFinish", false);
            }
        }


        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ActivityFinish", false);
        }


        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ActivityFinish_Leave", new GUIMgr.ButtonEvent(ActivityFinish_Leave));



        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("ActivityFinish_Leave");
            Instance = null;
        }

        private float fTime = 0.0f;
        private float fcurTime = 0.0f;

        public override void Start()
        {
            base.Start();
            // A zero total keeps Update idle until SetTime supplies a positive one.
            fTime = 0.0f;
        }

        public override void Update()
        {
            base.Update();
            // Once the current time reaches zero, this branch runs every frame and keeps calling
            // SendLeave; the bSend guard turns that into a single request.
            if (fTime > 0.0f)
            {
                if (fcurTime > 0.0f)
                {
                    fcurTime -= UnityEngine.Time.deltaTime;
                    ActivityFinish.instance.time.text = CommonTools.FormatTime((int)fcurTime);
                    // Example: after SetTime(60) and 15 seconds, fcurTime is 45 and the bar is 45
                    // / 60 = 0.75.
                    ActivityFinish.instance.bar.fillAmount = fcurTime / fTime;
                }
                else
                {
                    fcurTime = 0.0f;
                    ActivityFinish.instance.time.text = CommonTools.FormatTime((int)fcurTime);
                    ActivityFinish.instance.bar.fillAmount = fcurTime / fTime;
                    SendLeave();
                }
            }
		}

        private void ActivityFinish_Leave(string msg)
        {
            // The button and the expired countdown share SendLeave, so between them they produce
            // only one exit request.
            SendLeave();
        }

        bool bSend = false;
        private void SendLeave()
        {
            if (bSend == true)
                return;
            // The flag is raised before the scene check, so outside a boss scene the request is
            // skipped and is not retried until SetTime clears the flag.
            bSend = true;
            if (App.game.sceneMgr.State is BossSceneState)
                MsgBoss.SendWorldBossExit();
        }

        public void SetTime(int time)
        {
            // Clearing the flag lets each new countdown send its own exit request.
            bSend = false;
            fTime = time;
            fcurTime = time;
            ActivityFinish.instance.time.text = CommonTools.FormatTime(time);
            ActivityFinish.instance.bar.fillAmount = fcurTime / fTime;
        }
    }


}
