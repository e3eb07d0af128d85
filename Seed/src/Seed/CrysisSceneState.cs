/*
 * Sets up the Crysis map scene inside Start rather than LoadingFinish. It reports loading success,
 * assigns an ambient clip from Resources to the "main" AudioSource at volume 0.3, configures the
 * camera from the crysis keys and registers the battle and combo frames. CreateMonster spawns a
 * monster from the server, turns it to face the local player when that player exists, gives it a
 * resting "breath" action, enables its AI and snaps it to the ground.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class CrysisSceneState : SceneState
    {
        public const string MapName = "obsidian_shamo01";

        public CrysisSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {

        }

        public override void Start()
        {
            base.Start();

            MsgScene.SendLoadingSceneSuccess();

            // Resources.Load returns null when no asset has that name, and the as-cast also yields
            // null for an asset that is not a clip, so clipbg may be null.
            AudioClip clipbg = Resources.Load("environment_pve_shamo_1") as AudioClip;
            AudioSource soundSrcbg = GameObject.Find("main").GetComponent<AudioSource>();
            soundSrcbg.clip = clipbg;
            //FixAudioSource
            if (soundSrcbg.enabled)
            {
                soundSrcbg.enabled = false;
                soundSrcbg.enabled = true;
            }
            soundSrcbg.volume = 0.3f;

            initCamera();
            initGUI();
        }


        public override void Update()
        {
            base.Update();
        }

        public override void LoadingFinish()
        {
            base.LoadingFinish();
        }

        private void initGUI()
        {

            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);

            ComboFrame.Register(true);
        }

        private void initCamera()
        {
            GameObject old_maincamera = GameObject.Find("Main Camera");
            if (old_maincamera != null)
            {
                Object.Destroy(old_maincamera);
            }

            string[] strs = SysDef.GetConfig("camera_rotation_crysis").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_crysis");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }

        public void CreateMonster(long netId, int npcId, Vector3 NpcPositon, int battlegroup)
        {
            PlayerObject monster = ObjectFact.CreateMonsters(netId, npcId);
            monster.InitData(npcId);
            monster.Position = NpcPositon;
            s_npc_info.s_npc_info_data npc_info_data = s_npc_info.GetDataById(npcId);
            monster.PlayBornEffectDelay(NpcPositon, npc_info_data.bornEffectTime / 1000f);

            PlayerObject ow = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            if (ow != null)
            {
                // Facing is set before o_rotation is captured, so the resting action keeps the
                // monster looking at the player. Without a local player the monster keeps its
                // current rotation.
                monster.Rotation = Quaternion.LookRotation(ow.Position - monster.Position);
            }

            Vector3 o_velocity  = Vector3.zero; 
            Quaternion o_rotation  = monster.Rotation; 


            monster.SetNavigation();

      
            monster.actorData.Group = battlegroup;

            GameAction act = new GameStopMoveAction(o_velocity, o_rotation, null);
            act.tag = "breath";

            monster.SetGameAction(act);

            // Unlike the boss scene, AI is enabled after the action is set, and FindGround runs
            // last.
            monster.EnableAI(true);

            monster.FindGround();



            if (MonsterGuide.Instance != null)
            {
                MonsterGuide.Instance.AddMonsterGuide(monster.model.baseModel.gameObject);
            }

        }
    }
}
