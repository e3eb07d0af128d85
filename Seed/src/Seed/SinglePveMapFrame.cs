using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The single-player stage map ("SinglePveMap"): a node for each stage of the chapters
    /// (s_singlepve_info). A stage opens its entry screen over the map; the map goes when a
    /// stage's fight starts.
    /// </summary>
    class SinglePveMapFrame : GUIFrame
    {
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SinglePveMapFrame>("SinglePveMap");
            App.game.guiMgr.ShowFrame("SinglePveMap");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("SinglePveMap", false);
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("SinglePveMap_stage", SinglePveMap_stage);
            App.game.guiMgr.RegisterEvent("SinglePveMap_close", SinglePveMap_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("SinglePveMap_stage");
            App.game.guiMgr.UnRegisterEvent("SinglePveMap_close");
        }

        /// <summary>
        /// A stage at or below the player's level is active; the stage last entered keeps the
        /// select flag.
        /// </summary>
        public override void Start()
        {
            base.Start();
            List<singleCustomInfo> stages = CounterpartMgr.Instance.singleCustoms;
            for (int i = 0; i < stages.Count; i++)
            {
                singleCustomInfo stage = stages[i];
                SinglePveMap.Instance.AddItem(i, stage.mapID).SetInfo(stage.mapID, stage.customName, 0, stage.icon, string.Empty,
                    App.game.localUserData.Level >= stage.customLevel, stage.mapID == SinglePVEEnterFrame.mapID,
                    s_pve_info.GetDataById(stage.mapID).type, false, false, false);
            }
        }

        private void SinglePveMap_stage(string msg)
        {
            // The release of a drag over the map opens no stage.
            if (SinglePveMap.Instance.moveFlag)
            {
                SinglePveMap.Instance.moveFlag = false;
                return;
            }
            SinglePVEEnterFrame.Open(int.Parse(msg));
        }

        private void SinglePveMap_close(string msg)
        {
            UnRegister();
        }
    }
}
