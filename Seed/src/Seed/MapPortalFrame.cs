using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The portal's list of towns (s_scene_list rows of type 1): each shows its name, the level
    /// that opens it and whether it is open, closed or where the player is. Entering an open town
    /// asks the server to go there.
    /// </summary>
    class MapPortalFrame : GUIFrame
    {
        public static MapPortalFrame Instance = null;
        private List<s_scene_list.s_scene_list_data> towns = new List<s_scene_list.s_scene_list_data>();

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MapPortalFrame>("MapPortal");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MapPortal");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MapPortal", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MapPortal_Enter", MapPortal_Enter);
            App.game.guiMgr.RegisterCloseEvent("MapPortal", MapPortal_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MapPortal_Enter");
            App.game.guiMgr.UnRegisterCloseEvent("MapPortal");
        }

        public override void Start()
        {
            base.Start();
            Refresh();
        }

        /// <summary>
        /// Lists the towns anew, as the player's level and town are now.
        /// </summary>
        public void Refresh()
        {
            towns = s_scene_list.GetDataByQuery(new string[] { "type" }, new string[] { "==" }, new string[] { "1" });
            MapPortalItemsControl control = MapPortal.Instance.mapPortalItemsControl;
            control.CreateItems(towns.Count);
            NpcSceneState town = App.game.sceneMgr.State as NpcSceneState;
            for (int i = 0; i < towns.Count; i++)
            {
                MapPortalItem item = control.GetItem(i);
                item.name = towns[i].scene;
                item.SetName(App.game.multiLangMgr.GetText(towns[i].name));
                item.SetLevel(App.game.multiLangMgr.GetText("map_portal_level", towns[i].level.ToString()));
                item.SetSceneBg(towns[i].icon);
                item.enterBtn.GetComponent<NGUIButtonEvent>().EventName = "MapPortal_Enter";
                if (town != null && town.MapId == towns[i].id)
                {
                    item.setState(2);
                }
                else
                {
                    item.setState(App.game.localUserData.Level >= towns[i].level ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// msg is the town's place in the list. A town above the player's level stays closed.
        /// </summary>
        private void MapPortal_Enter(string msg)
        {
            s_scene_list.s_scene_list_data town = towns[int.Parse(msg)];
            if (App.game.localUserData.Level < town.level)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("map_portal_level", town.level.ToString()));
                return;
            }
            MsgScene.SendChangeMap(town.id);
        }

        private void MapPortal_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("MapPortal");
        }
    }
}
