/*
 * Drives a boss scene. After loading it reports success to the server, registers the battle
 * frames, and applies a camera rotation, field of view and boss camera position taken from config.
 * Background music borrows the clip from an instantiated prefab and assigns it to the shared
 * AudioSource on the object named "main", and Update then fades that source in from zero.
 * CreateMonster spawns a monster described by the server with a given position, rotation, HP and
 * group, puts it into a resting "breath" action and enables its AI.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class BossSceneState : SceneState
    {
        public static string SceneName = "obsidian_bosszhan";

        public long bossId;

        /// <summary>
        /// This is the AudioSource of the "main" object, which PlayBgSound sets. While it is null,
        /// Update skips the fade and StopBgSound does nothing.
        /// </summary>
        private AudioSource soundSrc = null;

        private float changeSoundVolTime = 0.32f;

        private float beginSoundVolTime = 0;

        public bool autoRevive = false;

        public bool hasOpenedReviveFrame = false;

        public BossSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {

        }

        /// <summary>
        /// Returns the HPMAX of the object whose id is bossId, or 0 when no such object is in the
        /// container.
        /// </summary>
        public int GetBossDamage()
        {
            PlayerObject boss = ObjectContainer.GetPlayerObject(bossId);

            if (boss != null)
            {
                return boss.actorData.HPMAX;
            }

            return 0;
        }

        public void PlayBgSound(string bgSound)
        {
            if (string.IsNullOrEmpty(bgSound))
            {
                return;
            }

            // The prefab instance only supplies its clip. Its own AudioSource is disabled, so the
            // music plays through the "main" source alone.
            GameObject soundObj = App.game.resMgr.Instantiate(bgSound, false) as GameObject;

            if (soundObj != null)
            {
                soundObj.GetComponent<AudioSource>().enabled = false;

                AudioClip clip = soundObj.GetComponent<AudioSource>().clip;

                   
                soundSrc = GameObject.Find("main").GetComponent<AudioSource>();
                soundSrc.clip = clip;
                soundSrc.volume = 0;

                beginSoundVolTime = 0;

                soundSrc.loop = true;

                // An enabled source is turned off and on again so it resets with the new clip. A
                // disabled source is left off.
                if (soundSrc.enabled)
                {
                    soundSrc.enabled = false;
                    soundSrc.enabled = true;
                }
            }

        }

        public void StopBgSound()
        {
            if (soundSrc != null)
            {
                soundSrc.Stop();
            }
        }

        public override void Start()
        {
            base.Start();

            BattleSceneID = 8;
        }

        public override void Update()
        {
            base.Update();

            // Fade-in: volume = elapsed / (0.32 * 8). At 0.16 s that gives 0.16 / 2.56 = 0.0625,
            // and the volume rises to just under 0.125. Once elapsed reaches 0.32, the volume is
            // set to 0.32 and the condition stops the ramp.
            if ((soundSrc != null) && (beginSoundVolTime< changeSoundVolTime))
            {
                beginSoundVolTime += Time.deltaTime;

                if (beginSoundVolTime< changeSoundVolTime)
                {
                    soundSrc.volume = beginSoundVolTime/ (changeSoundVolTime*8);
                }
                else
                {
                    soundSrc.volume = 0.32f;
                }

                if (soundSrc.enabled)
                {
                    soundSrc.enabled = false;
                    soundSrc.enabled = true;
                }
            }

        }

        public override void LoadingFinish()
        {
            base.LoadingFinish();

            // Success is sent before the GUI and camera are set up.
            MsgScene.SendLoadingSceneSuccess();

			initGUI();
            initCamera();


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
            // The config value holds three comma-separated numbers parsed with the invariant
            // culture, so "30,45,0" gives Euler angles (30, 45, 0) on any locale. Fewer than three
            // parts throws IndexOutOfRangeException.
            string[] strs = SysDef.GetConfig("camera_rotation_boss").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_boss");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;

            string[] strs_pos = SysDef.GetConfig("camera_position_boss").Split(',');
            App.game.sceneMgr.sceneCamera.boss_position = new Vector3(float.Parse(strs_pos[0], CultureInfo.InvariantCulture), float.Parse(strs_pos[1], CultureInfo.InvariantCulture), float.Parse(strs_pos[2], CultureInfo.InvariantCulture));
        }

        public void CreateMonster(long netId, int npcId, Vector3 NpcPositon, Vector3 NpcRotation,int battlegroup, int hp, int hpmax)
        {
            PlayerObject monster = ObjectFact.CreateMonsters(netId, npcId);
            monster.InitData(npcId);
            monster.Position = NpcPositon;
            monster.EulerAngles = NpcRotation;
            // HP and HPMAX from the caller are applied after InitData, so they are the values left
            // on the monster.
            monster.actorData.HP = hp;
            monster.actorData.HPMAX = hpmax;
            monster.AddInfomation();
            monster.FindGround();

            s_npc_info.s_npc_info_data npc_info_data = s_npc_info.GetDataById(npcId);
            // bornEffectTime is divided by 1000, so 1500 becomes a delay of 1.5 for the birth
            // effect.
            monster.PlayBornEffectDelay(NpcPositon, npc_info_data.bornEffectTime / 1000f);

            PlayerObject ow = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);

            monster.EnableAI(true);

            Vector3 o_velocity = Vector3.zero;
            Quaternion o_rotation = monster.Rotation;


            monster.SetNavigation();

            monster.actorData.Group = battlegroup;

            GameAction act = new GameStopMoveAction(o_velocity, o_rotation, null);
            act.tag = "breath";

            monster.SetGameAction(act);


            if (MonsterGuide.Instance != null)
            {
                MonsterGuide.Instance.AddMonsterGuide(monster.model.baseModel.gameObject);
            }


        }
    }
}
