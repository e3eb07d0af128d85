namespace Seed
{
    /// <summary>
    /// The hit counter of a fight; its view (AttackNum) pops up each count it is given.
    /// </summary>
    class ComboFrame : GUIFrame
    {
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<ComboFrame>("Combo");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("Combo", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Combo", false);
        }

        public override void Start()
        {
            base.Start();
            Root.GetComponent<AttackNum>();
        }
    }
}
