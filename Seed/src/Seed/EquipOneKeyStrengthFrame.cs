/*
 * A confirmation window for one-key strengthen. Register fills in the current and reached levels,
 * the coin cost and up to two cost lines, and stores the action to run on confirm in a static
 * field. Confirming closes the window before it runs that action.
 */
using System;

namespace Seed
{
    /// <summary>
    /// Asks before a one-key strengthen: the level now and the level it reaches, the coins and
    /// items it costs.
    /// </summary>
    class EquipOneKeyStrengthFrame : GUIFrame
    {
        public static EquipOneKeyStrengthFrame Instance = null;
        /// <summary>
        /// Static so the handler registered on the frame instance can reach the action that
        /// Register stored; each Register replaces it.
        /// </summary>
        private static Action onConfirm;

        public static void Register(int curLv, int nextLv, long coin, string res, string res1, Action confirm)
        {
            App.game.guiMgr.RegisterFrame<EquipOneKeyStrengthFrame>("EquipOneKeyStrength");
            App.game.guiMgr.ShowFrame("EquipOneKeyStrength");
            EquipOneKeyStrength view = EquipOneKeyStrength.Instance;
            view.CurRankLab.text = curLv.ToString();
            view.NextRankLab.text = nextLv.ToString();
            view.CoinLab.text = coin.ToString();
            view.ResLab.text = res;
            view.Res1Lab.text = res1;
            // Stored after the view is filled; the OK handler calls it without a null check, so
            // Register must always pass an action.
            onConfirm = confirm;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("EquipOneKeyStrength");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("EquipOneKeyStrength_Ok", (msg) =>
            {
                UnRegister();
                onConfirm();
            });
            App.game.guiMgr.RegisterCloseEvent("EquipOneKeyStrength", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("EquipOneKeyStrength_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("EquipOneKeyStrength");
        }
    }
}
