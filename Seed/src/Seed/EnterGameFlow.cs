namespace Seed
{
    /// <summary>
    /// Enters the game with the picked role; done when the server has answered with the role's
    /// data, and the server's announcements are then asked.
    /// </summary>
    internal class EnterGameFlow : SeedFlow
    {
        public static bool isEnterGame = false;

        public override void EnterFlow()
        {
            Debuger.Log("------------->EnterFlow : EnterGameFlow");
            isEnterGame = false;
            App.game.guiMgr.UnRegisterFrame("ChangeCharacter", false);
            App.game.guiMgr.UnRegisterFrame("CreateCharacter", false);
            MsgAccount.SendEnterGame();
        }

        public override bool WaitFlow()
        {
            if (!isEnterGame)
            {
                return false;
            }
            AnnouncementFrame.Register();
            return true;
        }
    }
}
