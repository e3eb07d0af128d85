/*
 * Registers a frame that shows the diamonds a payment brought. SetVal writes the amount as text
 * into the RechargeEffect view, and the close event closes and unregisters the frame.
 */
namespace Seed
{
    /// <summary>
    /// Shows the diamonds a payment brought ("RechargeEffect") until closed.
    /// </summary>
    class RechargeEffectFrame : GUIFrame
    {
        public static RechargeEffectFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RechargeEffectFrame>("RechargeEffect");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("RechargeEffect", RechargeEffect_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("RechargeEffect");
        }

        public void SetVal(int diamond)
        {
            // The view takes a string, so the count is converted here; 300 diamonds show as "300".
            RechargeEffect.Instance.Val = diamond.ToString();
        }

        private void RechargeEffect_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("RechargeEffect");
            App.game.guiMgr.UnRegisterFrame("RechargeEffect", false);
        }
    }
}
