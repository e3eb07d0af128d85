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

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void FixedUpdate()
        {
        }

        public void LateUpdate()
        {
        }

        public void ShutDown()
        {
            EndLoading();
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
