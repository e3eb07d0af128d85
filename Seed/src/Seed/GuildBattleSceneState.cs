/*
 * Sets up a guild battle scene built on BattleSceneState. After base.Start it destroys any object
 * named "Main Camera", configures the camera from the pve rotation and field-of-view keys,
 * registers the battle info, activity and combo frames, and then sets BattleSceneID to 11. The
 * resource and preload overrides only call the base.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class GuildBattleSceneState : BattleSceneState
    {
        public GuildBattleSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {

        }

        public override void RegisterRes()
        {
            base.RegisterRes();

        }

        public override void UnRegisterRes()
        {
            base.UnRegisterRes();

        }

        public override void Start()
        {
            base.Start();

            initCamera();
            initGUI();

            // Set last in Start, after the camera and GUI setup, so it replaces any value the base
            // Start assigned.
            BattleSceneID = 11;
        }

        protected override void PreloadRes()
        {
            base.PreloadRes();
        }

        private void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);

            ActivityMainUIFrame.Register(true);

            ComboFrame.Register(true);
        }


        private void initCamera()
        {
            GameObject old_maincamera = GameObject.Find("Main Camera");
            if (old_maincamera != null)
            {
                Object.Destroy(old_maincamera);
            }

            string[] strs = SysDef.GetConfig("camera_rotation_pve").Split(',');
            // Parsed with the invariant culture, so "10.5,0,0" reads as (10.5, 0, 0) on any
            // locale.
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_pve");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }
    }



}
