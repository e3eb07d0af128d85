/*
 * Owns every game manager and drives them from one set of lifecycle methods. The constructor only
 * allocates the managers and Start starts them in a fixed order. Update, FixedUpdate, LateUpdate
 * and OnGUI forward each frame callback to the managers that take it. ShutDown tears the managers
 * down and clears most references, and Pause saves data and forwards the pause flag. ReStart
 * destroys the persistent objects, drops cached and loaded asset bundles and reloads the first
 * scene.
 */
using UnityEngine;

namespace Seed {
    class Game
    {
        public GameObject mainCamera;
        public InputMgr inputMgr = null;
        public DataBaseMgr dataBaseMgr = null;
        public ResMgr resMgr = null;
        public LogicMgr logicMgr = null;
        public GUIMgr guiMgr = null;
        public NetMgr netMgr = null;
        public LuaMgr luaMgr = null;

        public GameStartFlow gameStartFlow = null;
        public SceneMgr sceneMgr = null;
        public EndFlow endFlow = null;
        public LocalUserData localUserData = null;
        public MultiLangMgr multiLangMgr = null;
        public GuideMgr guideMgr = null;
        public TimeMgr timeMgr = null;
        public LocalPushMgr localPushMgr = null;
        public AssetManager assetManager = null;
        public SimulationMgr simulationMgr = null;
        public SafeMgr safeMgr = null;

        public Game()
        {
            // Caps rendering at 32 frames per second for the whole application, before any manager
            // exists.
            Application.targetFrameRate = 32;

            // Construction only allocates, and nothing is started here, so no constructor may rely
            // on another manager being ready. endFlow has no Start call and is used only by
            // ShutDown.
            dataBaseMgr = new DataBaseMgr();
            resMgr = new ResMgr();
            inputMgr = new InputMgr();
            netMgr = new NetMgr();
            sceneMgr = new SceneMgr();
            logicMgr = new LogicMgr();
            guiMgr = new GUIMgr();
            localUserData = new LocalUserData();
            multiLangMgr = new MultiLangMgr();
            luaMgr = new LuaMgr();

            gameStartFlow = new GameStartFlow();
            endFlow = new EndFlow();

            guideMgr = new GuideMgr();
            timeMgr = new TimeMgr();
            localPushMgr = new LocalPushMgr();
            assetManager = new AssetManager();
            simulationMgr = new SimulationMgr();
            safeMgr = new SafeMgr();
        }

        public void Start() {
            Debuger.JudgeDebug();

            // Managers start in this fixed sequence: database and resources first, then network,
            // input, scene, logic and GUI, with gameStartFlow after luaMgr. Reordering changes
            // which managers are already started when each Start runs.
            dataBaseMgr.Start();
            resMgr.Start();
            netMgr.Start();
            inputMgr.Start();
            sceneMgr.Start();
            logicMgr.Start();
            guiMgr.Start();
            localUserData.Start();
            multiLangMgr.Start();
            luaMgr.Start();
            gameStartFlow.Start();
            guideMgr.Start();
            timeMgr.Start();
            localPushMgr.Start();
            assetManager.Start();
            simulationMgr.Start();
            safeMgr.Start();

            //打印日志
            PrintPointLogic.Instance.PrintPoint(1);
        }

        public void ReStart() {
            // max is read once before the loop. Entries already destroyed compare equal to null in
            // Unity, so they are skipped.
            for (int i = 0, max = Main.UnDestoryedObjects.Count; i < max; ++i) {
                if (Main.UnDestoryedObjects[i] != null) {
                    Object.Destroy(Main.UnDestoryedObjects[i]);
                }
            }
            // The list is emptied after the loop so that no stale references remain once the scene
            // reloads.
            Main.UnDestoryedObjects.Clear();

            SysDef.Config.Clear();
            // Caching.CleanCache deletes asset bundles cached on disk, so later loads cannot reuse
            // them.
            Caching.CleanCache();
            
			// Every loaded AssetBundle is found and unloaded with true, which also destroys assets
			// already loaded from it.
			var abs = GameObject.FindObjectsOfType(typeof(AssetBundle));
			foreach (AssetBundle ab in abs)
			{
				ab.Unload(true);
			}
			
            // Main's own object is destroyed last. Application.LoadLevel(0) then loads the first
            // scene in the build settings.
            Object.Destroy(Main.Instance.gameObject);
            Application.LoadLevel(0);
        }

        /// <summary>
        /// Each manager is null-checked because ShutDown sets most fields to null. localUserData,
        /// luaMgr and endFlow are not ticked here.
        /// </summary>
        public void Update() {
            if (dataBaseMgr != null) {
                dataBaseMgr.Update();
            }
            if (resMgr != null) {                
                resMgr.Update();
            }
            if (netMgr != null) {               
                netMgr.Update();
            }
            if (inputMgr != null) {                
                inputMgr.Update();
            }
            if (sceneMgr != null) {                
                sceneMgr.Update();
            }
            if (logicMgr != null) {                
                logicMgr.Update();
            }
            if (guiMgr != null) {                
                guiMgr.Update();
            }
            if (gameStartFlow != null) {                
                gameStartFlow.Update();
            }
            if (multiLangMgr != null) {                
                multiLangMgr.Update();
            }
            if (guideMgr != null) {                
                guideMgr.Update();
            }
            if (timeMgr != null) {                
                timeMgr.Update();
            }
            if (localPushMgr != null) {                
                localPushMgr.Update();
            }
            if (assetManager != null) {                
                assetManager.Update();
            }
            if (simulationMgr != null) {                
                simulationMgr.Update();
            }
            if (safeMgr != null) {                
                safeMgr.Update();
            }
        }

        /// <summary>
        /// Only sceneMgr and guiMgr receive the physics-step callback, and LateUpdate below follows
        /// the same pair.
        /// </summary>
        public void FixedUpdate() {
            if (sceneMgr != null) {                
                sceneMgr.FixedUpdate();
            }
            if (guiMgr != null) {
                guiMgr.FixedUpdate();
            }
        }

        public void LateUpdate() {
            if (sceneMgr != null) {                
                sceneMgr.LateUpdate();
            }
            if (guiMgr != null) {                
                guiMgr.LateUpdate();
            }
        }

        /// <summary>
        /// In immediate-mode GUI later calls draw over earlier ones, so logicMgr and then
        /// simulationMgr draw on top of guiMgr.
        /// </summary>
        public void OnGUI() {
            if (guiMgr != null) {                
                guiMgr.OnGUI();
            }
            if (logicMgr != null) {                
                logicMgr.OnGUI();
            }
            if (simulationMgr != null) {                
                simulationMgr.OnGUI();
            }
        }

        /// <summary>
        /// endFlow and sceneMgr go first, then logic and GUI, then input, network, resources and
        /// database, then the remaining managers. Every field except logicMgr and guiMgr is set to
        /// null after its shutdown, so a second call skips it and the Update guards stop ticking
        /// it. logicMgr and guiMgr keep their references.
        /// </summary>
        public void ShutDown() {
            if (endFlow != null) {
                endFlow.Shutdown();
                endFlow = null;
            }
            if (sceneMgr != null) {
                sceneMgr.ShutDown();
                sceneMgr = null;
            }

            if (logicMgr != null) {                
                logicMgr.Shutdown();
            }
            if (guiMgr != null) {                
                guiMgr.Shutdown();
            }

            if (inputMgr != null) {                
                inputMgr.Shutdown();
                inputMgr = null;
            }
            if (netMgr != null) {
                netMgr.Shutdown();
                netMgr = null;
            }
            if (resMgr != null) {
                resMgr.ShutDown();
                resMgr = null;
            }
            if (dataBaseMgr != null) {
                dataBaseMgr.Shutdown();
                dataBaseMgr = null;
            }

            if (multiLangMgr != null)
            {
                multiLangMgr.Shutdown();
                multiLangMgr = null;
            }

            if (guideMgr != null)
            {
                guideMgr.Shutdown();
                guideMgr = null;
            }

            if (timeMgr != null)
            {
                timeMgr.Shutdown();
                timeMgr = null;
            }

            if (localPushMgr != null)
            {
                localPushMgr.Shutdown();
                localPushMgr = null;
            }

            if (simulationMgr != null)
            {
                simulationMgr.Shutdown();
                simulationMgr = null;
            }

            if (safeMgr != null)
            {
                safeMgr.Shutdown();
                safeMgr = null;
            }       
        }

        /// <summary>
        /// SaveAllData runs on both pause and resume because flag is not checked. The press-home
        /// message is sent only when netMgr exists and gameStartFlow reports a completed login. The
        /// time, local push, simulation and safe managers each receive the flag.
        /// </summary>
        public void Pause(bool flag) {


            if (dataBaseMgr != null) {
                dataBaseMgr.SaveAllData();
            }
            if (netMgr != null && gameStartFlow != null && gameStartFlow.hasLogin) {
                MsgShared.SendPressHome(flag);
            }
            if(timeMgr != null)
            {
                timeMgr.Pause(flag);
            }

            if (localPushMgr != null)
            {
                localPushMgr.Pause(flag);
            }

            if (simulationMgr != null)
            {
                simulationMgr.Pause(flag);
            }

            if(safeMgr != null)
            {
                safeMgr.Pause(flag);
            }

        }
    }
}
