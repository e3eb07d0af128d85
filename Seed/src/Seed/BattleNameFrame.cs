/*
 * Counts the fight's time down in the frame's Update and writes the remaining seconds to the
 * BattleName view each frame.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Shows the fight's title and counts its time down to zero.
    /// </summary>
    class BattleNameFrame : GUIFrame
    {
        public static BattleNameFrame Instance = null;

        /// <summary>
        /// A float, so that the per-frame deltaTime fractions add up; BattleTime reads it
        /// truncated.
        /// </summary>
        private float battleTime = 0f;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<BattleNameFrame>("BattleName");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("BattleName", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("BattleName", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        /// <summary>
        /// Seconds left; setting it starts the countdown again from there.
        /// </summary>
        public int BattleTime
        {
            get { return (int)battleTime; }
            set
            {
                battleTime = value;
                // Needs BattleName.Instance to exist when set.
                BattleName.Instance.Time.text = CommonTools.FormatTime(value);
            }
        }

        public override void Update()
        {
            base.Update();
            if (battleTime > 0f)
            {
                // Example: set to 90, after 0.5 s it holds 89.5 and the label shows 89. It stops
                // at 0, after which the check above ends the updates.
                battleTime = Mathf.Max(0f, battleTime - Time.deltaTime);
                BattleName.Instance.Time.text = CommonTools.FormatTime((int)battleTime);
            }
        }
    }
}
