/*
 * Shows a draw's prizes and keeps enough of the draw to repeat it. ResponseFindLucky saves the
 * draw type, whether it was ten draws and the activity id, fills the rewards view and refreshes
 * the equipment draw screen's counts when that screen is open. The again button sends a pool draw
 * when currentId is not 0, else a typed draw built from the saved values. Closing closes and
 * unregisters the frame.
 */
namespace Seed
{
    /// <summary>
    /// The prizes of an equipment draw ("OpenTreasureEffect"); "again" draws the same way once
    /// more: from the pool currentId when the draw came from one, else by the draw's type.
    /// </summary>
    class OpenTreasureEffectFrame : GUIFrame
    {
        public static OpenTreasureEffectFrame Instance = null;

        /// <summary>
        /// Public and never set in this class; 0 means the draw did not come from a pool.
        /// </summary>
        public int currentId;
        private MsgGift.OpenTreasureTypeE type;
        private bool ten;
        private int activityId;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<OpenTreasureEffectFrame>("OpenTreasureEffect");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("OpenTreasureEffect", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("OpenTreasureEffect_Again", OpenTreasureEffect_Again);
            App.game.guiMgr.RegisterCloseEvent("OpenTreasureEffect", OpenTreasureEffect_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("OpenTreasureEffect_Again");
            App.game.guiMgr.UnRegisterCloseEvent("OpenTreasureEffect");
        }

        public void ResponseFindLucky(MsgGift.OpenTreasureTypeE drawType, lib.ItemType[] types, int[] ids, int[] nums, int actId)
        {
            type = drawType;
            // Ten draws are inferred from the prize count: one prize id counts as a single draw,
            // two or more as ten.
            ten = ids.Length > 1;
            activityId = actId;
            OpenTreasureEffect.Instance.rewards.Show(types, ids, nums);
            // The equipment draw screen may not be registered, so its counts are refreshed only
            // when it exists.
            if (OpenTreasureFrame.Instance != null)
            {
                OpenTreasureFrame.Instance.UpdateUseInfo();
            }
        }

        private void OpenTreasureEffect_Again(string msg)
        {
            if (currentId != 0)
            {
                MsgGift.SendReceiveNormalLucky(currentId, ten);
            }
            else
            {
                MsgGift.SendReceiveLucky(type, ten, activityId);
            }
        }

        private void OpenTreasureEffect_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("OpenTreasureEffect");
            App.game.guiMgr.UnRegisterFrame("OpenTreasureEffect", false);
        }
    }
}
