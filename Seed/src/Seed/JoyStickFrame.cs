using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The fight controls (the joystickWarpper view): the stick, the attack and skill buttons, the
    /// potion, and automatic attack.
    /// </summary>
    class JoyStickFrame : GUIFrame
    {
        public static JoyStickFrame Instance = null;
        /// <summary>
        /// Whether the player attacks by itself.
        /// </summary>
        public static bool isAutoAttack = false;
        /// <summary>
        /// A potion is being drunk; the potion button waits for it.
        /// </summary>
        public bool usingMedicine = false;

        private joystickWarpper view;
        private bool enable = true;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<JoyStickFrame>("joystick");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("joystick", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("JoyStick_Medicine", JoyStick_Medicine);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("JoyStick_Medicine");
        }

        public override void Start()
        {
            base.Start();
            view = Root.GetComponent<joystickWarpper>();
            view.leftJoystick.GetComponent<UIJoystick>();
            view.item.Num = App.game.localUserData.MedicineNum;
        }

        /// <summary>
        /// The potion button drinks one; with none left (and no buying by diamonds set) it offers
        /// to refill one.
        /// </summary>
        void JoyStick_Medicine(string msg)
        {
            if (usingMedicine)
            {
                return;
            }
            if (App.game.localUserData.MedicineNum > 0 || App.game.localUserData.MedicineAutoPurchase)
            {
                MsgMedicine.SendUseMedicine();
            }
            else
            {
                ResetMedicineFrame.Register();
            }
        }

        /// <summary>
        /// Switched off, the controls take no input and the stick lets go.
        /// </summary>
        public override bool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
                if (UIJoystick.Instance != null)
                {
                    if (!value)
                    {
                        UIJoystick.Instance.Stop();
                    }
                    UIJoystick.Instance.enabled = value;
                }
                view.controlisAttack = value;
                view.controlisSkill = value;
            }
        }

        /// <summary>
        /// The auto-attack mark pulses while it is on.
        /// </summary>
        public void AutoAttack(bool auto)
        {
            isAutoAttack = auto;
            if (auto)
            {
                view.setAlpha();
            }
            else
            {
                view.state = 0;
                view.AutoSelect.alpha = 0;
            }
        }

        /// <summary>
        /// index 0 is the attack button, 1 to 5 the skills; an empty icon hides the button.
        /// </summary>
        public void SetSkillIcon(int index, string icon)
        {
            view.SetSkillTexture(index, icon);
        }
    }
}
