namespace Seed
{
    /// <summary>
    /// The game server's announcement board: made hidden when the game is entered, shown with the
    /// text once the server answers.
    /// </summary>
    internal class AnnouncementFrame : GUIFrame
    {
        public static AnnouncementFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<AnnouncementFrame>("Announcement");
            MsgAnnouncement.SendGetAnnouncement();
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("Announcement", Announcement_close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("Announcement");
        }

        public void AddMsg(string text)
        {
            Announcement.Instance.AddMessage(text);
        }

        void Announcement_close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("Announcement");
        }
    }
}
