/*
 * Sets up a guild battle map on top of BattleSceneState. Start turns off resource pooling,
 * replaces the scene's camera settings with the pvp config keys, shows the blood and guild
 * preparation panels, asks the server for the fight summary and sets scene id 10.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Guild battle state; resource pooling is switched off for this scene and the fight summary is
    /// requested on Start.
    /// </summary>
    class GOBattleSceneState : BattleSceneState
    {
        public GOBattleSceneState(string name, SceneMgr mgr)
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

            // Pooling stays off after this scene; nothing shown turns it back on.
            App.game.resMgr.resPoolMgr.Enable = false;

            // The camera is set before the GUI here, the reverse of the boss states' LoadingFinish
            // order.
            initCamera();
            initGUI();

            MsgGuildBattle.SendBattleFightSummary();

            BattleSceneID = 10;
        }

        protected override void PreloadRes()
        {
            base.PreloadRes();
        }

        private void initGUI()
        {
            // The frame is registered and shown by name through the GUI manager, rather than
            // through ActorBloodFrame.Register as in the boss states.
            App.game.guiMgr.RegisterFrame<ActorBloodFrame>("ActorBlood");
            App.game.guiMgr.ShowFrame("ActorBlood", false);

            App.game.guiMgr.RegisterFrame<GuildOnlinePerpareFrame>("GuildOnlinePerpare");
            App.game.guiMgr.ShowFrame("GuildOnlinePerpare", false);
        }


        private void initCamera()
        {
            // Removes the scene's own camera so only the managed scene camera renders.
            GameObject old_maincamera = GameObject.Find("Main Camera");
            if (old_maincamera != null)
            {
                Object.Destroy(old_maincamera);
            }

            // Parsing throws when the value has fewer than three parts or a part is not an
            // invariant-culture number.
            string[] strs = SysDef.GetConfig("camera_rotation_pvp").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_pvp");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }
    }
}
