/*
 * Runs the PVP battle scene on top of BattleSceneState. It preloads the revive and cup report
 * prefabs, applies the PVP camera angle and field of view from config, registers the battle frames
 * and sets BattleSceneID to 7. battleModel must be set before Start, because initGUI adds the
 * score frame only for NORMAL_PVP. Leaving the scene also unregisters MainPlayerInfoFrame, and a
 * fall off a cliff is reported through MsgPVP.
 */
using System.Globalization;
using pvp;
using UnityEngine;

namespace Seed
{
    class PvpSceneState : BattleSceneState
    {
        public int battleModel;

        public PvpSceneState(string name, SceneMgr mgr) : base(name, mgr)
        {
        }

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
            initCamera();
            initGUI();

            BattleSceneID = 7;
        }

		protected override void PreloadRes()
		{
			base.PreloadRes();
			App.game.resMgr.Instantiate("PvPRevive", true);
			App.game.resMgr.Instantiate("PVPCupsReport", true);
		}

        void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);
            App.game.guiMgr.RegisterFrame<TeamMembersFrame>("TeamMembers");
            App.game.guiMgr.ShowFrame("TeamMembers", false);
            ComboFrame.Register(true);
            if (battleModel == (int)pvp_room_battle_model.NORMAL_PVP)
            {
				BattlePVPScoreFrame.Register(true);
            }
        }

        void initCamera()
        {
            GameObject oldCamera = GameObject.Find("Main Camera");

            if (oldCamera != null)
            {
                GameObject.Destroy(oldCamera);
            }
            // Parsed the same way as the PVE camera: three comma-separated invariant-culture
            // numbers. A missing entry throws IndexOutOfRangeException.
            string[] arr = SysDef.GetConfig("camera_rotation_pvp").Split(',');

            Vector3 rotation = new Vector3(float.Parse(arr[0], CultureInfo.InvariantCulture), float.Parse(arr[1], CultureInfo.InvariantCulture), float.Parse(arr[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = rotation;
            string fieldOfViewValue = SysDef.GetConfig("camera_fieldOfView_pvp");
            float fieldOfView = float.Parse(fieldOfViewValue, CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fieldOfView;
        }

		/// <summary>
		/// Reports the fall through MsgPVP in place of the base handling.
		/// </summary>
		protected override void SendFallingOffCliff()
		{
			MsgPVP.SendFallingOffCliff();
		}
	}
}
