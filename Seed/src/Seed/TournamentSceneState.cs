/*
 * Sets up a tournament fight on top of the battle scene flow. On entry it closes the lobby frame.
 * Start then turns off the resource pool, applies the PvP camera angle and field of view,
 * registers the fight HUD and sets BattleSceneID to 13. Leaving unregisters the player-info,
 * accounts and tournament frames.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class TournamentSceneState : BattleSceneState
    {
        public TournamentSceneState(string name, SceneMgr mgr) : base(name, mgr) { }

        /// <summary>
        /// The lobby hides while the fight runs (its manager still serves the result) and goes
        /// with the result when the fight is left.
        /// </summary>
        public override void RegisterRes()
        {
            base.RegisterRes();
            App.game.guiMgr.CloseFrame("Tournament");
        }

        public override void UnRegisterRes()
        {
            base.UnRegisterRes();
            MainPlayerInfoFrame.UnRegister();
            TournamentAccountsFrame.UnRegister();
            TournamentFrame.UnRegister();
        }

        public override void Start()
        {
            base.Start();
            App.game.resMgr.resPoolMgr.Enable = false;
            this.initCamera();
            this.initGUI();
            // Assigned after base.Start, which resets the ID to -1.
            BattleSceneID = 13;
        }

        protected override void PreloadRes()
        {
            base.PreloadRes();

            // Instantiated directly rather than through AddPreloadResource, so it is not part of
            // the grouped preload progress.
            App.game.resMgr.Instantiate("PvPRevive", true);
        }


        private void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);
            ComboFrame.Register(true);
            BattlePVPScoreFrame.Register(true); 			                
        }

        private void initCamera()
        {
			//修改摄象机为pvp专用
			GameObject cameraholder = GameObject.Find("Main Camera");
			if(cameraholder != null)
			{
				// Unity's Destroy takes effect at the end of the frame, so the old camera object
				// still exists while the settings below are applied.
				GameObject.Destroy(cameraholder);
			}

            // Expects three comma-separated numbers parsed with the invariant culture; for example
            // "30,0,0" gives (30, 0, 0). Fewer than three parts throws IndexOutOfRangeException.
            var param = SysDef.GetConfig("camera_rotation_pvp").Split(',');
            Vector3 rotation = new Vector3(float.Parse(param[0], CultureInfo.InvariantCulture), float.Parse(param[1], CultureInfo.InvariantCulture), float.Parse(param[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = rotation;
            var fieldofview = SysDef.GetConfig("camera_fieldOfView_pvp");
            float CamFieldOfView = float.Parse(fieldofview, CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = CamFieldOfView;
        }
    }
}
