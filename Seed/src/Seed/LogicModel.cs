namespace Seed
{
    /// <summary>
    /// Base of a logic model: it joins the logic manager when made, which then runs it.
    /// </summary>
    public class LogicModel
    {
        public string name;

        public LogicModel(string name)
        {
            this.name = name;
            App.game.logicMgr.AddModel(this);
        }

        public virtual void Start()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void OnGUI()
        {
        }

        public virtual void Shutdown()
        {
        }
    }
}
