/*
 * Prepares a wanted battle scene. Start applies the PvP camera rotation and field of view from
 * config, registers the HUD frames including team members and the activity UI, and sets
 * BattleSceneID to 5. Leaving unregisters the main player-info frame. Unlike the tournament state,
 * it leaves the resource pool alone.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class WantedSceneState : BattleSceneState
    {
        public WantedSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        { }

        public override void RegisterRes()
        {
            base.RegisterRes();
        }

        public override void UnRegisterRes()
        {
            base.UnRegisterRes();
            MainPlayerInfoFrame.UnRegister();
        }

        public override void Start()
        {
            base.Start();
            this.initCamera();
            this.initGUI();
            // Set after base.Start, which resets it to -1.
            BattleSceneID = 5;
        }

        protected override void PreloadRes()
        {
            base.PreloadRes();

            // Created directly, outside the grouped preload progress.
            App.game.resMgr.Instantiate("WantedReport", true);
        }

        private void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);
            App.game.guiMgr.RegisterFrame<TeamMembersFrame>("TeamMembers");
            App.game.guiMgr.ShowFrame("TeamMembers", false);
            ActivityMainUIFrame.Register(true);
            ComboFrame.Register(true);
        }

        private void initCamera()
        {
			//修改摄象机为pvp专用
			GameObject cameraholder = GameObject.Find("Main Camera");
			if(cameraholder != null)
			{
				GameObject.Destroy(cameraholder);
			}

            // Uses the same config format as the tournament camera: three invariant-culture
            // numbers separated by commas.
            var param = SysDef.GetConfig("camera_rotation_pvp").Split(',');
            Vector3 rotation = new Vector3(float.Parse(param[0], CultureInfo.InvariantCulture), float.Parse(param[1], CultureInfo.InvariantCulture), float.Parse(param[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = rotation;
            var fieldofview = SysDef.GetConfig("camera_fieldOfView_pvp");
            float CamFieldOfView = float.Parse(fieldofview, CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = CamFieldOfView;
        }
    }
}
