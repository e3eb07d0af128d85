namespace Seed
{
    /// <summary>
    /// The exceed-limit result: the rank and total damage now beside the ones before, and this
    /// fight's damage. It can be left once its numbers have been counted up.
    /// </summary>
    class ExceedLimitFinishFrame : GUIFrame
    {
        public static ExceedLimitFinishFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ExceedLimitFinishFrame>("ExceedLimitFinish");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ExceedLimitFinish");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("ExceedLimitFinish", ExceedLimitFinish_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("ExceedLimitFinish");
        }

        private void ExceedLimitFinish_Close(string msg)
        {
            if (!ExceedLimitFinish.Instance.canFinish)
            {
                return;
            }
            App.game.guiMgr.CloseFrame("ExceedLimitFinish");
            UnRegister();
            MsgExceedLimit.SendExceedLimitExit();
        }

        /// <summary>
        /// A total damage above the one before is a new record.
        /// </summary>
        public void Init(int rank, long totalHurt, long currentHurt, int lastRank, long lastHurt)
        {
            ExceedLimitFinish.Instance.lv.text = rank.ToString();
            ExceedLimitFinish.Instance.nextLv.text = lastRank.ToString();
            ExceedLimitFinish.Instance.nextHurtTotal.text = lastHurt.ToString();
            ExceedLimitFinish.Instance.numHurtTotal = (int)totalHurt;
            ExceedLimitFinish.Instance.numCurHurt = (int)currentHurt;
            ExceedLimitFinish.Instance.SetRecord(totalHurt > lastHurt);
        }
    }
}
