namespace Seed
{
    /// <summary>
    /// The local player's part of a fight's screen: it brings the controls (joystick) and the
    /// player's bars (MainPlayerInfo), and keeps whether the player revives by itself.
    /// </summary>
    class BattlePlayerInfoFrame : GUIFrame
    {
        public static BattlePlayerInfoFrame Instance = null;
        public bool autoRevive = false;

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            JoyStickFrame.Register(true);
            MainPlayerInfoFrame.Register(true);
        }

        public void SetAutoReviveCheckbox(bool check)
        {
            autoRevive = check;
        }
    }
}
