using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Owns the current scene, its sounds and the loading cover shown while a scene loads.
    /// </summary>
    class SceneMgr
    {
        public SoundManager soundManager = new SoundManager();
        public bool GUILoaing = false;
        private static GameObject loading = null;

        public SceneState State = null;
        public SceneCamera sceneCamera = new SceneCamera();
        public EffectManager effectManager = new EffectManager();
        /// <summary>
        /// The NPC map (s_scene_list id) to go back to after a battle scene.
        /// </summary>
        public int SceneLastNpcMapId = 1;
        /// <summary>
        /// Real seconds left of a slow motion; 0 when time runs at its pace.
        /// </summary>
        private float slowMotionTime = 0;

        public void Start()
        {
        }

        public void Update()
        {
            if (slowMotionTime > 0)
            {
                slowMotionTime -= RealTime.deltaTime;
                if (slowMotionTime <= 0)
                {
                    Time.timeScale = 1f;
                }
            }
            if (State != null)
            {
                State.Update();
            }
            ObjectContainer.Update();
            sceneCamera.Update();
        }

        public void FixedUpdate()
        {
            if (State != null)
            {
                State.FixedUpdate();
            }
        }

        public void LateUpdate()
        {
        }

        public void ShutDown()
        {
            if (State != null)
            {
                State.leaveScene();
                State = null;
            }
            ObjectContainer.DestroyAllPlayers();
            EndLoading();
        }

        /// <summary>
        /// Leaves the current scene and its actors behind and starts loading state's scene under
        /// the loading cover; the state ends the cover when its scene is ready.
        /// </summary>
        public void enterScene(SceneState state)
        {
            OpenLoading();
            if (State != null)
            {
                State.leaveScene();
            }
            ObjectContainer.DestroyAllPlayers();
            State = state;
            sceneCamera.initCamera();
            State.enterScene();
        }

        /// <summary>
        /// Runs the game at speed (0.2 is a fifth) for time real seconds.
        /// </summary>
        public void SetSlowMotion(float speed, float time)
        {
            Time.timeScale = speed;
            slowMotionTime = time;
        }

        /// <summary>
        /// Once the role is in the game: loads the four character bases every scene shows, then
        /// takes the player to the NPC map it was last on.
        /// </summary>
        public static void PreloadSceneResources()
        {
            for (int career = 1; career <= 4; career++)
            {
                App.game.resMgr.Instantiate(ObjectFact.CareerBase(career), true);
            }
            CommonTools.ReturnToVillage();
        }

        /// <summary>
        /// Covers the screen with the loading view until EndLoading.
        /// </summary>
        public void OpenLoading()
        {
            if (loading == null)
            {
                loading = App.game.resMgr.Instantiate("LoadingWithProgressBar", false) as GameObject;
                Object.DontDestroyOnLoad(loading);
            }
            GUILoaing = true;
        }

        public void EndLoading()
        {
            if (loading != null)
            {
                Object.Destroy(loading);
                loading = null;
            }
            GUILoaing = false;
        }

        public static void SetLoadingWithProgessBarTitle(string title)
        {
            if (LoadingWithProgressBar.Instance != null)
            {
                LoadingWithProgressBar.Instance.title.text = title;
            }
        }
    }
}
