namespace Seed
{
    /// <summary>
    /// The target gifts ("TargetGift"): a reached target's button takes its gift (tag: the target
    /// id).
    /// </summary>
    class TargetGiftFrame : GUIFrame
    {
        public static TargetGiftFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TargetGiftFrame>("TargetGift");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("TargetGift_Collect", TargetGift_Collect);
            App.game.guiMgr.RegisterCloseEvent("TargetGift", TargetGift_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("TargetGift_Collect");
            App.game.guiMgr.UnRegisterCloseEvent("TargetGift");
        }

        public override void Start()
        {
            // The rows are copies of the template, whose button sends the row's target id.
            TargetGift.Instance.CopyItem.GetComponent<TargetGiftItem>().buttonEvent.EventName = "TargetGift_Collect";
        }

        private void TargetGift_Collect(string msg)
        {
            TargetGiftMgr.Instance.collectId = int.Parse(msg);
            MsgGift.SendTargetCollect(TargetGiftMgr.Instance.collectId);
        }

        private void TargetGift_Close(string msg)
        {
            TargetGiftMgr.Instance.state = TargetGiftMgr.State.NONE;
            App.game.guiMgr.CloseFrame("TargetGift");
            App.game.guiMgr.UnRegisterFrame("TargetGift", false);
        }
    }
}
