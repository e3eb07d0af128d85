/*
 * Shows a short-lived combat power tip. ShowTip writes the new power and the difference and sets a
 * deadline two seconds ahead. SetHead picks the role or pet icon. Update closes and unregisters
 * the frame once Time.time reaches the deadline.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A short tip of a combat power change (the role's or a pet's): the new power and how much
    /// it went up or down. It closes itself after a few seconds.
    /// </summary>
    internal class FightTipFrame : GUIFrame
    {
        public enum em_head_type
        {
            PERSONAL_POWER,
            PET_POWER,
        }

        public static FightTipFrame Instance = null;

        private const float ShowTime = 2f;
        /// <summary>
        /// Starts at 0, so ShowTip must run before the first Update, or the frame closes at once.
        /// </summary>
        private float endTime = 0f;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<FightTipFrame>("FightTip");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("FightTip", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public void ShowTip(int oldPower, int newPower)
        {
            // Both difference texts are set every time, but only one is shown. A tie counts as up,
            // so equal power shows +0. For example, 100 to 120 shows +20, and 120 to 100 shows
            // -20, with the minus sign coming from ToString.
            bool up = newPower >= oldPower;
            FightTip.Instance.Value.text = newPower.ToString();
            FightTip.Instance.upvalue.text = "+" + (newPower - oldPower);
            FightTip.Instance.downvalue.text = (newPower - oldPower).ToString();
            FightTip.Instance.upvalue.gameObject.SetActive(up);
            FightTip.Instance.upbg.gameObject.SetActive(up);
            FightTip.Instance.downvalue.gameObject.SetActive(!up);
            // Calling ShowTip again pushes the close time back by another two seconds.
            endTime = Time.time + ShowTime;
        }

        public void SetHead(em_head_type type)
        {
            FightTip.Instance.icon.spriteName = type == em_head_type.PET_POWER ? "power_pet" : "power_personal";
        }

        public override void Update()
        {
            if (Time.time >= endTime)
            {
                App.game.guiMgr.CloseFrame("FightTip");
                App.game.guiMgr.UnRegisterFrame("FightTip", false);
            }
        }
    }
}
