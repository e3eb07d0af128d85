/*
 * Sets up the multi-fight PvP scene once loading finishes. It registers the battle and multi-fight
 * frames, destroys any "Main Camera" object, configures the scene camera from the pve rotation and
 * field-of-view keys, and only then reports loading success to the server. The resource, start and
 * preload overrides add nothing to the base behaviour.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class ChaosSceneState : SceneState
    {
        public static string SceneName = "obsidian_pvp02";

        public ChaosSceneState(string name, SceneMgr mgr)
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

        }

        protected override void PreloadRes()
        {
            base.PreloadRes();
        }

        public override void LoadingFinish()
        {
            base.LoadingFinish();

            initGUI();
            initCamera();

            MsgScene.SendLoadingSceneSuccess();
        }

        private void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);

            MultiFightUIFrame.Register(true);
            // This is called right after Register, and the code relies on Register to make
            // Instance available.
            MultiFightUIFrame.Instance.InitGUI();
        }

        private void initCamera()
        {
            // Any object named "Main Camera" is destroyed before the scene camera is configured.
            // Object.Destroy takes effect at the end of the frame.
            GameObject old_maincamera = GameObject.Find("Main Camera");
            if (old_maincamera != null)
            {
                Object.Destroy(old_maincamera);
            }

            string[] strs = SysDef.GetConfig("camera_rotation_pve").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_pve");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }


    }
}
