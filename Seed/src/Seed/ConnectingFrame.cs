namespace Seed
{
    /// <summary>
    /// The "connecting" cover shown while a request waits for its answer; islock is true while it
    /// shows.
    /// </summary>
    class ConnectingFrame : GUIFrame
    {
        public static bool islock = false;

        public static void StartConnect(string text = "")
        {
            islock = true;
            App.game.guiMgr.RegisterFrame<ConnectingFrame>("Connecting");
            App.game.guiMgr.ShowFrame("Connecting", false);
        }

        public static void EndConnect()
        {
            islock = false;
            App.game.guiMgr.UnRegisterFrame("Connecting", false);
        }
    }
}
