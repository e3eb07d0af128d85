/*
 * Holds one process-wide App and its Game in static fields and forwards the lifecycle calls Start,
 * Update, FixedUpdate, LateUpdate, OnGUI and Pause to that Game. Create must run first, since
 * Instance and game stay null until then. Shutdown shuts the Game down and then calls Destroy,
 * which nulls both so that Create can build a fresh pair.
 */
using UnityEngine;
namespace Seed
{
    class App
    {
     
        private static App app = null;

        public static App Instance
        {
            get { return app; }
        }

        /// <summary>
        /// A second call logs an error and keeps the existing App and Game.
        /// </summary>
        public static void Create()
        {
            if (app == null)
            {
                app = new App();
                game = new Game();
            }
            else
            {
                Debuger.LogError("Duplicate App");
                return;
            }
        }

        static void HandleLog(string logString, string stackTrace, LogType type)
        {      
              Debuger.Log("HandleLog : " + logString + " , " + stackTrace);
        }

        public static void InitRuntimeValue()
        {
        }

        // static functions
        public static void Destroy()
        {
            game = null;
            app = null;
        }

       
        public static Game game;  
       
     
        public void Start()
        {          
            game.Start();
            InitRuntimeValue();
        }

        public void Shutdown()
        {
            game.ShutDown();
            Destroy();    
        }     
        
        public void Update()
        {
         
            game.Update();     
        }

        public void FixedUpdate()
        {
            game.FixedUpdate();
        }

		/// <summary>
		/// While paused the frame rate is throttled to one per second; resuming always sets 32, not
		/// the rate that was in effect before.
		/// </summary>
		public void Pause(bool flag)
		{
            if (flag)
            {
                Application.targetFrameRate = 1;
            }
            else
            {
                Application.targetFrameRate = 32;
            }
            game.Pause(flag);
		}
        public void LateUpdate()
        {
            game.LateUpdate();
        }

        public void OnGUI()
        {
            game.OnGUI();
        }
        public void InitBugLy()
        {
        }
    }
}
