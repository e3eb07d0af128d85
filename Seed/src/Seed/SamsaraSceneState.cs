/*
 * Two scene states for the Samsara maps: a battle scene with floors and a selection scene. After
 * loading, both destroy the map's own "Main Camera" and four named models, then aim the shared
 * SceneCamera using comma-separated values from SysDef config. The battle state also takes a clip
 * picked at random from config, loops it on the "main" AudioSource and fades it in across Update
 * calls. It spawns monsters through CreateMonster from ids, a position, a group and a hit-point
 * value that its caller supplies.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Battle scene state. Start picks and silences the music, Update fades it in, and
    /// LoadingFinish builds the GUI and camera before reporting that loading succeeded.
    /// </summary>
    class SamsaraSceneState : SceneState
    {
        public const String MapName = "obsidian_lunhuita01";

        /// <summary>
        /// AudioSource on the "main" object that takes over the chosen clip; Update does nothing
        /// while it is null.
        /// </summary>
        AudioSource soundSrc;
        /// <summary>
        /// Seconds of fade-in elapsed so far, built up from Time.deltaTime; Start resets it to 0.
        /// </summary>
        float beginSoundVolTime;
        /// <summary>
        /// Length of the fade-in in seconds; once beginSoundVolTime reaches it, Update stops
        /// touching the volume.
        /// </summary>
        float changeSoundVolTime = 2.0f;
        public int floorReward;
        public int floorCurrent;
        public List<SamsaraReward> samsaraReward = new List<SamsaraReward>();
        public int floorLastHp;
        public bool floorNew = true;
        public SamsaraSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
            // The map this state loads is fixed to MapName, whatever name the constructor is
            // given.
            sceneName = MapName;
        }
        public override void Start()
        {
            base.Start();
           
            // The config value is a comma-separated list of resource names; a value with no comma
            // gives one entry, which is then always chosen.
            String[] result = SysDef.GetConfig("pve_samsara_scene_sound").Split(',');
            // The int overload of Random.Range excludes its upper bound, so index runs from 0 to
            // Length - 1.
            int index = UnityEngine.Random.Range(0,result.Length);
            GameObject musicObj = App.game.resMgr.Instantiate(result[index]) as GameObject;

            // The instantiated prefab's own source is switched off; only its clip is used, played
            // through the "main" source.
            musicObj.GetComponent<AudioSource>().enabled = false;
            AudioClip musicClip = musicObj.GetComponent<AudioSource>().clip;

            soundSrc = GameObject.Find("main").GetComponent<AudioSource>();
            soundSrc.clip = musicClip;
            soundSrc.loop = true;
            // Volume starts at 0 so the fade in Update begins from silence.
            soundSrc.volume = 0;
            beginSoundVolTime = 0;
            // Turning an already enabled source off and on again makes it take up the newly
            // assigned clip.
            if (soundSrc.enabled)
            {
                soundSrc.enabled = false;
                soundSrc.enabled = true;
            }

            // 设置战斗背景特效
            BattleSceneID = 4;
        }
        public override void Update()
        {
            base.Update();
            if (soundSrc != null)
            {
                // The fade runs only until the elapsed time reaches changeSoundVolTime, after
                // which other code may set the volume freely.
                if (beginSoundVolTime < changeSoundVolTime)
                {
                    beginSoundVolTime += Time.deltaTime;
                    if (beginSoundVolTime < changeSoundVolTime)
                    {
                        // The volume rises linearly toward one third: with the 2 s default, at 1 s
                        // it is 1 / 6, about 0.167.
                        soundSrc.volume = beginSoundVolTime / (changeSoundVolTime * 3);
                    }
                    else
                    {
                        // On the frame that crosses the end of the fade the volume is set to a
                        // fixed 0.3.
                        soundSrc.volume = 0.3f;
                    }
                }
            }
        }
        /// <summary>
        /// The GUI and camera are set up before MsgScene reports that the scene loaded.
        /// </summary>
        public override void LoadingFinish()
        {
            base.LoadingFinish();
            initGUI();
            initCamera();
            MsgScene.SendLoadingSceneSuccess();
        }
        void initGUI()
        {
            ActorBloodFrame.Register();
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);

            ActivityMainUIFrame.Register();
            ComboFrame.Register();
        }
        void initCamera()
        {
            // The map's own camera and these named models are removed so the shared SceneCamera is
            // the one that renders; any that are missing are skipped.
            GameObject mainCamera = GameObject.Find("Main Camera");
            if (mainCamera != null)
            {
                GameObject.Destroy(mainCamera);
            }
            GameObject shou = GameObject.Find("ch_pc_hou_005");
            if (shou != null)
            {
                GameObject.Destroy(shou);
            }
            GameObject zhua = GameObject.Find("ch_pc_hu_005");
            if (zhua != null)
            {
                GameObject.Destroy(zhua);
            }
            GameObject beiqi = GameObject.Find("ch_pc_niu_001");
            if (beiqi != null)
            {
                GameObject.Destroy(beiqi);
            }
            GameObject tou = GameObject.Find("ch_pc_tu_002");
            if (tou != null)
            {
                GameObject.Destroy(tou);
            }

            // The config holds "x,y,z" Euler angles, parsed with the invariant culture so '.' is
            // always the decimal mark; fewer than three entries or a bad number throws.
            String[] results = SysDef.GetConfig("camera_rotation_samsara").Split(',');
            Vector3 cameraOrientation = new Vector3(float.Parse(results[0], CultureInfo.InvariantCulture), float.Parse(results[1], CultureInfo.InvariantCulture), float.Parse(results[2], CultureInfo.InvariantCulture));
            // This writes to the persistent camera that SceneCamera owns, not to an object in this
            // map.
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = cameraOrientation;
            string fieldOfView = SysDef.GetConfig("camera_fieldOfView_samsara");
            float value = float.Parse(fieldOfView, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = value;
        }
        /// <summary>
        /// Builds one monster: it is placed at NpcPositon, plays a delayed birth effect, turns to
        /// face the local player if present, joins battlegroup, starts idling with AI enabled and
        /// gets hp as both current and maximum health.
        /// </summary>
        public void CreateMonster(Int64 netId, int npcId, Vector3 NpcPositon, int battlegroup, int hp)
        {
            PlayerObject monster = ObjectFact.CreateMonsters(netId, npcId);//创建怪物
            // InitData and AddInfomation run after creation and before the position-dependent
            // steps below.
            monster.InitData(npcId);
            monster.Position = NpcPositon;
            monster.AddInfomation();

            s_npc_info.s_npc_info_data info = s_npc_info.GetDataById(npcId);
            //具有出生时间
            monster.PlayBornEffectDelay(NpcPositon, info.bornEffectTime / 1000f);

            //设置朝向主角
            PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            if (player != null)
            {
                // The rotation looks from the monster to the local player; with no local player
                // the monster keeps the rotation it was created with.
                monster.Rotation = Quaternion.LookRotation(player.Position - monster.Position);
            }
            Vector3 eulerPos = Vector3.zero;
            // The stop-move action gets a zero position and the rotation just chosen, so it must
            // be built after the facing step.
            Quaternion eulerRot = monster.Rotation;
            monster.SetNavigation();
            monster.actorData.Group = battlegroup;
            GameAction act = (new GameStopMoveAction(eulerPos, eulerRot, null));
            act.tag = "breath";
            monster.SetGameAction(act);
            monster.EnableAI(true);

            // The guide is optional; without an instance, no monster guide is added.
            if (MonsterGuide.Instance != null)
            {
                MonsterGuide.Instance.AddMonsterGuide(monster.model.baseModel.gameObject);
            }
            // Both values are set last so hp overrides whatever the setup above gave.
            monster.actorData.HP = monster.actorData.HPMAX = hp;
            // Called last, after the position is set and navigation is enabled.
            monster.FindGround();
        }
        
    }
    /// <summary>
    /// Selection scene state for the map named in MapName. The local player is not placed here, and
    /// loading finishes by ending the loading screen and aiming the camera.
    /// </summary>
    class SamsaraSelectSceneState : SceneState
    {
        public const String MapName = "obsidian_xuanren";
        public SamsaraSelectSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
        }
        public override void Start()
        {
            base.Start();
        }
        public override void ShutDown()
        {
            base.ShutDown();
        }
        public override void Update()
        {
            base.Update();
        }
        /// <summary>
        /// The local player does not stand in this scene.
        /// </summary>
        public override void InitRole()
        {
        }
        public override void LoadingFinish()
        {
            base.LoadingFinish();
            // EndLoading is called before the GUI and camera are set up, unlike the battle state,
            // which sends a message instead.
            App.game.sceneMgr.EndLoading();
            initGUI();
            initCamera();
        }
        void initGUI()
        {
            SamsaraTowerFrame.Register();
        }

        /// <summary>
        /// Same teardown as the battle scene, with other model names; position, rotation and field
        /// of view each come from their own config key.
        /// </summary>
        void initCamera()
        {
            GameObject mainCamera = GameObject.Find("Main Camera");
            if (mainCamera != null)
            {
                GameObject.Destroy(mainCamera);
            }
            GameObject shou = GameObject.Find("ch_pc_hou_007");
            if (shou != null)
            {
                GameObject.Destroy(shou);
            }
            GameObject zhua = GameObject.Find("ch_pc_hu_006");
            if (zhua != null)
            {
                GameObject.Destroy(zhua);
            }
            GameObject beiqi = GameObject.Find("ch_pc_niu_008");
            if (beiqi != null)
            {
                GameObject.Destroy(beiqi);
            }
            GameObject tou = GameObject.Find("ch_pc_tu_006");
            if (tou != null)
            {
                GameObject.Destroy(tou);
            }

            // The position and rotation each parse three comma-separated floats in the invariant
            // culture; a short or badly formatted value throws.
            String[] results = SysDef.GetConfig("camera_position_samsara_select").Split(',');
            Vector3 cameraPosition = new Vector3(float.Parse(results[0], CultureInfo.InvariantCulture), float.Parse(results[1], CultureInfo.InvariantCulture), float.Parse(results[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.position = cameraPosition;

            String[] content = SysDef.GetConfig("camera_rotation_samsara_select").Split(',');
            Vector3 cameraRotaiton = new Vector3(float.Parse(content[0], CultureInfo.InvariantCulture), float.Parse(content[1], CultureInfo.InvariantCulture), float.Parse(content[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = cameraRotaiton;

            string fieldOfView = SysDef.GetConfig("camera_fieldOfView_samsara_select");
            float value = float.Parse(fieldOfView, CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = value;
        }
    }
}
