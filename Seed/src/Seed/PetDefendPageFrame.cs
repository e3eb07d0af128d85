/*
 * Registers and tears down the GUI frame named "PetDefendPage". Both a named close event and the
 * manager's close event go to one handler, which closes the frame and then unregisters it.
 * RegisterEvents publishes the live frame through the static Instance field, and UnRegisteEvents
 * clears it, so Instance is non-null only between those two calls.
 */
namespace Seed
{
    class PetDefendPageFrame : GUIFrame
    {
        public static PetDefendPageFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetDefendPageFrame>("PetDefendPage");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetDefendPage");
        }

        public override void RegisterEvents()
        {
            Instance = this;

            App.game.guiMgr.RegisterEvent("PetDefendPage_Close", PetDefendPage_Close);
            App.game.guiMgr.RegisterCloseEvent("PetDefendPage", PetDefendPage_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;

            App.game.guiMgr.UnRegisterEvent("PetDefendPage_Close");
            App.game.guiMgr.UnRegisterCloseEvent("PetDefendPage");
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        //PetDefendPage_Close
        void PetDefendPage_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("PetDefendPage");
            UnRegister();
        }

        public void SetTitle(string title)
        {
            // Writes through PetDefendPage.Instance, which is the view's own static and not this
            // frame's Instance, so the view must already exist when this is called.
            PetDefendPage.Instance.Title.text = title;
        }
    }
} 
