using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Runs the logic models (game rules that live outside any screen), each made once.
    /// </summary>
    class LogicMgr
    {
        private List<LogicModel> models = new List<LogicModel>();
        private bool started = false;

        /// <summary>
        /// A model made after the start is started at once.
        /// </summary>
        public void AddModel(LogicModel model)
        {
            models.Add(model);
            if (started)
            {
                model.Start();
            }
        }

        public void Start()
        {
            started = true;
            foreach (LogicModel model in models.ToArray())
            {
                model.Start();
            }
        }

        public void Update()
        {
            foreach (LogicModel model in models.ToArray())
            {
                model.Update();
            }
        }

        public void OnGUI()
        {
            foreach (LogicModel model in models.ToArray())
            {
                model.OnGUI();
            }
        }

        public void Shutdown()
        {
            foreach (LogicModel model in models.ToArray())
            {
                model.Shutdown();
            }
            models.Clear();
            started = false;
        }
    }
}
