/*
 * Registers the server list frame and turns its tab and server touches into calls to two public
 * callbacks set by whoever opened it. A tab touch first selects the matching tab in the ServerUI
 * view, then passes the group text on. A server touch passes the server id text on. Either
 * callback may be unset, in which case a tab touch only selects and a server touch does nothing.
 */
namespace Seed
{
    /// <summary>
    /// The server list; a tab runs clickTabCallBack with its group ("0": commonly used and
    /// recommended), a server runs enterGameCallBack with its id.
    /// </summary>
    internal class ServerUIFrame : GUIFrame
    {
        public static ServerUIFrame Instance = null;

        public delegate void ClickTabCallBack(string tap);
        /// <summary>
        /// Set by the caller after registering; receives the tab's group text unchanged.
        /// </summary>
        public ClickTabCallBack clickTabCallBack;

        public delegate void EnterGameCallBack(string serverId);
        /// <summary>
        /// Set by the caller; receives the touched server's id as text.
        /// </summary>
        public EnterGameCallBack enterGameCallBack;

        public static void Register(bool show)
        {
            App.game.guiMgr.RegisterFrame<ServerUIFrame>("ServerUI");
            if (show)
            {
                App.game.guiMgr.ShowFrame("ServerUI", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ServerUI_tab", ServerUI_tab);
            App.game.guiMgr.RegisterEvent("ServerUI_server", ServerUI_server);
            App.game.guiMgr.RegisterCloseEvent("ServerUI", ServerUI_close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ServerUI_tab");
            App.game.guiMgr.UnRegisterEvent("ServerUI_server");
            App.game.guiMgr.UnRegisterCloseEvent("ServerUI");
        }

        void ServerUI_tab(string msg)
        {
            int index = 0;
            if (msg != "0")
            {
                // Group tabs are added from the highest group down, after the commonly tab.
                index = ServerUI.Instance.tagGrid.transform.childCount - int.Parse(msg) + 1;
            }
            ServerUI.Instance.SelectTag(index);
            if (clickTabCallBack != null)
            {
                clickTabCallBack(msg);
            }
        }

        void ServerUI_server(string msg)
        {
            if (enterGameCallBack != null)
            {
                enterGameCallBack(msg);
            }
        }

        void ServerUI_close(string msg)
        {
            // Close unregisters the frame directly, without the separate CloseFrame call the other
            // frames make.
            App.game.guiMgr.UnRegisterFrame("ServerUI");
        }
    }
}
