/*
 * Shows one god tree page, the player's own or another role's, and sends harvest, bless and page
 * requests through MsgGodTree. The server's page is kept in page; SetInfo, Harvest and Bless
 * change it and call Show, which redraws the GodTree view and picks active or greyed buttons from
 * whether the page is the player's. The button handlers check the same conditions before sending,
 * so a greyed button sends nothing.
 */
namespace Seed
{
    /// <summary>
    /// The god tree ("GodTree") of the player or of another: its level, blessings and produce. The
    /// owner harvests the produce, others bless the tree once; a log line opens its writer's tree.
    /// </summary>
    class GodTreeFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared on unregister, so it is null while the screen is not
        /// registered.
        /// </summary>
        public static GodTreeFrame Instance = null;

        private homeland.TreePageResponse page;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<GodTreeFrame>("GodTree");
            if (isShow)
            {
                // Shown without the open sound; with isShow false the screen exists but stays
                // hidden.
                App.game.guiMgr.ShowFrame("GodTree", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("GodTree_Harvest", GodTree_Harvest);
            App.game.guiMgr.RegisterEvent("GodTree_Bless", GodTree_Bless);
            App.game.guiMgr.RegisterEvent("GodTree_MyTree", GodTree_MyTree);
            App.game.guiMgr.RegisterEvent("GodTree_Log", GodTree_Log);
            App.game.guiMgr.RegisterCloseEvent("GodTree", GodTree_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("GodTree_Harvest");
            App.game.guiMgr.UnRegisterEvent("GodTree_Bless");
            App.game.guiMgr.UnRegisterEvent("GodTree_MyTree");
            App.game.guiMgr.UnRegisterEvent("GodTree_Log");
            App.game.guiMgr.UnRegisterCloseEvent("GodTree");
        }

        public void SetInfo(homeland.TreePageResponse resp)
        {
            // Must run before any button is used, because the handlers read page. The harvest
            // effect is reset for every new page.
            page = resp;
            GodTree.Instance.harvestEffect.SetActive(false);
            Show();
        }

        /// <summary>
        /// The owner took the produce.
        /// </summary>
        public void Harvest()
        {
            // The produce is cleared locally, which greys the harvest button.
            page.product = 0;
            GodTree.Instance.harvestEffect.SetActive(true);
            Show();
        }

        public void Bless(homeland.TreeBlessResponse resp)
        {
            page.bless = resp.bless;
            page.level = resp.level;
            // The tree counts as blessed for this player, so the bless button greys.
            page.blessed = true;
            Show();
        }

        private void Show()
        {
            bool mine = page.role_id == App.game.localUserData.UserID;
            GodTree.Instance.TressLev = App.game.multiLangMgr.GetText("god_tree_level", page.level.ToString());
            GodTree.Instance.PlayerName = page.nickname;
            GodTree.Instance.treeTex.SetTexture("god_tree_" + page.level);
            GodTree.Instance.blessBarCtr.SetBlessProgress(page.bless, page.bless_need);
            GodTree.Instance.treeBarCtr.SetTreeProgress(page.product, page.product_need);
            // Harvesting needs the player's own tree with produce above 0; blessing needs another
            // role's tree not yet blessed.
            bool canHarvest = mine && page.product > 0;
            bool canBless = !mine && !page.blessed;
            GodTree.Instance.harvestBtnAct.gameObject.SetActive(canHarvest);
            GodTree.Instance.harvestBtnDisAct.gameObject.SetActive(!canHarvest);
            GodTree.Instance.blessBtnAct.gameObject.SetActive(canBless);
            GodTree.Instance.blessBtnDisAct.gameObject.SetActive(!canBless);
            GodTree.Instance.myTreeAct.gameObject.SetActive(!mine);
            GodTree.Instance.myTreeDisAct.gameObject.SetActive(mine);
        }

        private void GodTree_Harvest(string msg)
        {
            if (page.role_id == App.game.localUserData.UserID && page.product > 0)
            {
                MsgGodTree.SendAcquire();
            }
        }

        private void GodTree_Bless(string msg)
        {
            if (page.role_id != App.game.localUserData.UserID && !page.blessed)
            {
                MsgGodTree.SendBless((int)page.role_id);
            }
        }

        private void GodTree_MyTree(string msg)
        {
            MsgGodTree.SendTreePage(App.game.localUserData.UserID);
        }

        private void GodTree_Log(string msg)
        {
            // msg is the role id of the log line's writer, whose tree page is asked for.
            MsgGodTree.SendTreePage(long.Parse(msg));
        }

        private void GodTree_Close(string msg)
        {
            // Hidden first, then torn down; the close listeners hear both.
            App.game.guiMgr.CloseFrame("GodTree");
            App.game.guiMgr.UnRegisterFrame("GodTree", false);
        }
    }
}
