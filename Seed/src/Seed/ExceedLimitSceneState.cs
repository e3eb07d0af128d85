/*
 * Runs a boss-challenge map. LoadingFinish reports success to the server, then builds the battle
 * panels and sets the camera from the boss config keys. CreateMonster spawns each monster the
 * caller describes. PlayBgSound hands a clip to the "main" object's AudioSource and resets the
 * fade timer, and each Update then raises the volume until the timer reaches changeSoundVolTime.
 * bossId is shared by GetBossDamage and CreateMonster, so it must be set before the boss is
 * spawned or looked up.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Boss-challenge state on the PvP map; it reuses the boss camera keys and the boss fade-in
    /// logic.
    /// </summary>
    class ExceedLimitSceneState : SceneState
    {
        /// <summary>
        /// Same map name as ChaosSceneState, so both states run on one scene.
        /// </summary>
        public static string SceneName = "obsidian_pvp02";

        /// <summary>
        /// Net id compared with each spawned monster's netId and looked up in GetBossDamage.
        /// </summary>
        public long bossId;

        /// <summary>
        /// Stays null until PlayBgSound finds a clip, and while it is null Update's fade and
        /// StopBgSound do nothing.
        /// </summary>
        private AudioSource soundSrc = null;

        /// <summary>
        /// The fade runs while beginSoundVolTime, in seconds, is below this length.
        /// </summary>
        private float changeSoundVolTime = 0.32f;

        private float beginSoundVolTime = 0;

        public ExceedLimitSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {

        }

        /// <summary>
        /// Returns the boss's maximum HP, or 0 when bossId is not yet spawned.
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

            // When the name gives no object, the current clip and fade are left as they were.
            GameObject soundObj = App.game.resMgr.Instantiate(bgSound, false) as GameObject;

            if (soundObj != null)
            {
                // The instantiated object only supplies the clip; its own source is switched off
                // so it does not play a second copy.
                soundObj.GetComponent<AudioSource>().enabled = false;

                AudioClip clip = soundObj.GetComponent<AudioSource>().clip;


                // Throws if there is no object named "main" or it has no AudioSource.
                soundSrc = GameObject.Find("main").GetComponent<AudioSource>();
                soundSrc.clip = clip;
                soundSrc.volume = 0;

                beginSoundVolTime = 0;

                soundSrc.loop = true;

                // A disabled source stays disabled; an enabled one is switched off and on again
                // with the new clip in place.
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

            // Scene id for this state; the boss map uses 8.
            BattleSceneID = 12;
        }

        public override void Update()
        {
            base.Update();

            if ((soundSrc != null) && (beginSoundVolTime < changeSoundVolTime))
            {
                // With a deltaTime of 0.1 the timer reads 0.1, 0.2 and 0.3, giving volumes of
                // about 0.039, 0.078 and 0.117. At 0.4 the else branch sets 0.32, and the outer
                // check skips every later frame.
                beginSoundVolTime += Time.deltaTime;

                if (beginSoundVolTime < changeSoundVolTime)
                {
                    // At most 0.125 during the ramp, then a jump to 0.32.
                    soundSrc.volume = beginSoundVolTime / (changeSoundVolTime * 8);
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

            // Success is sent before the panels and camera exist.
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


            // Each position and rotation key must hold three comma-separated numbers in
            // invariant-culture form.
            string[] strs = SysDef.GetConfig("camera_rotation_boss").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_boss");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;

            string[] strs_pos = SysDef.GetConfig("camera_position_boss").Split(',');
            // Only stored on the scene camera; nothing in this method moves the camera there.
            App.game.sceneMgr.sceneCamera.boss_position = new Vector3(float.Parse(strs_pos[0], CultureInfo.InvariantCulture), float.Parse(strs_pos[1], CultureInfo.InvariantCulture), float.Parse(strs_pos[2], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// bossId must be set before spawning so the boss is recognised: only it gets the overhead
        /// info, and every other monster has its CharacterController disabled.
        /// </summary>
        public void CreateMonster(long netId, int npcId, Vector3 NpcPositon, Quaternion NpcRotation, int battlegroup, int hp, int hpmax)
        {
            PlayerObject monster = ObjectFact.CreateMonsters(netId, npcId);
            monster.InitData(npcId);
            monster.Position = NpcPositon;
            monster.Rotation = NpcRotation;
            // The caller's HP values replace whatever InitData set.
            monster.actorData.HP = hp;
            monster.actorData.HPMAX = hpmax;
            //功勋挑战BOSS头上需要血条
            if (bossId == netId)
            {
                monster.AddInfomation();
            }
            monster.FindGround();

            s_npc_info.s_npc_info_data npc_info_data = s_npc_info.GetDataById(npcId);
            // bornEffectTime is in milliseconds, so 1500 gives a 1.5 s delay.
            monster.PlayBornEffectDelay(NpcPositon, npc_info_data.bornEffectTime / 1000f);

            PlayerObject ow = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);

            monster.EnableAI(true);

            Vector3 o_velocity = Vector3.zero;
            // The stored stop action keeps the caller's rotation, with zero velocity.
            Quaternion o_rotation = monster.Rotation;


            monster.SetNavigation();

            monster.actorData.Group = battlegroup;

            GameAction act = new GameStopMoveAction(o_velocity, o_rotation, null);
            act.tag = "breath";

            // The same "breath" idle action the other monster spawners use.
            monster.SetGameAction(act);

            if (MonsterGuide.Instance != null)
            {
                MonsterGuide.Instance.AddMonsterGuide(monster.model.baseModel.gameObject);
            }
            // Non-boss monsters lose their CharacterController, so they no longer collide through
            // it.
            if (bossId != netId)
            {
                CharacterController con = monster.model.baseModel.GetComponent<CharacterController>();
                if (null != con)
                {
                    con.enabled = false;
                }
            }
        }
    }
}
