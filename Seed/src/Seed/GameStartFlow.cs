using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The way from the start to the game: opens the static data and loads its first batch of
    /// tables, then runs the flows in turn: sign in, log in to the game server, pick a role,
    /// enter the game.
    /// </summary>
    class GameStartFlow
    {
        public bool hasLogin = false;
        public LoginAccountServerFlow loginAccountServerFlow = null;
        public LoginGameServerFlow loginGameServerFlow = null;
        public GetRoleFlow getRoleFlow = null;
        public EnterGameFlow enterGameFlow = null;

        private List<SeedFlow> flows = new List<SeedFlow>();
        private int current = -1;
        private int loadedBatches = 0;

        public void Start()
        {
            loginAccountServerFlow = new LoginAccountServerFlow();
            loginGameServerFlow = new LoginGameServerFlow();
            getRoleFlow = new GetRoleFlow();
            enterGameFlow = new EnterGameFlow();
            flows.Clear();
            flows.Add(loginAccountServerFlow);
            flows.Add(loginGameServerFlow);
            flows.Add(getRoleFlow);
            flows.Add(enterGameFlow);

            App.game.dataBaseMgr.InitDB();
            App.game.dataBaseMgr.LoadPartData();
        }

        public void Update()
        {
            if (current < 0 || current >= flows.Count)
            {
                return;
            }
            if (flows[current].WaitFlow())
            {
                current++;
                if (current < flows.Count)
                {
                    flows[current].EnterFlow();
                }
            }
        }

        /// <summary>
        /// Called at the end of each batch of the table load. The first batch holds the texts, so
        /// the sign-in screen can show; the three batches done, the static data is loaded.
        /// </summary>
        public void LoadDataOver()
        {
            loadedBatches++;
            if (loadedBatches >= 3)
            {
                App.game.dataBaseMgr.isStaticDbLoaded = true;
            }
            if (current < 0)
            {
                current = 0;
                flows[0].EnterFlow();
            }
            if (App.game.dataBaseMgr.loadFinish != null)
            {
                App.game.dataBaseMgr.loadFinish();
            }
        }

        /// <summary>
        /// Starts the whole game over from the start scene.
        /// </summary>
        public void BigReset()
        {
            App.game.ReStart();
        }
    }
}
