using UnityEngine;

namespace Seed
{
    /// <summary>
    /// One actor in the scene (the player, another player, an NPC, a monster): its data, its model
    /// and the action it is doing. ObjectContainer keeps them by server id.
    /// </summary>
    class PlayerObject
    {
        public ActorData actorData = new ActorData();
        public Model model;
        public AnimationController aniController;
        public AIMgr aiMgr;
        public SkillController skillController = new SkillController();
        /// <summary>
        /// The world-space label over the head that shows the title.
        /// </summary>
        public ActorItem actorItem;
        /// <summary>
        /// The blood bar that ActorBloodFrame keeps over the head.
        /// </summary>
        public GameObject actorInformation;
        /// <summary>
        /// The halo under the local player's feet.
        /// </summary>
        public GameObject shadowObject;

        private GameAction gameAction;
        private bool display = true;
        /// <summary>
        /// Seconds until a monster born with a delay shows; -1 when it is not waiting.
        /// </summary>
        private float bornDelay = -1;

        public PlayerObject(long serverId, int clientId, int objectType, Model model)
        {
            actorData.serverId = serverId;
            actorData.clientId = clientId;
            actorData.objectType = objectType;
            this.model = model;
            aniController = model.baseModel.GetComponent<AnimationController>();
            if (aniController == null)
            {
                aniController = model.baseModel.AddComponent<AnimationController>();
            }
            aniController.ownerId = serverId;
        }

        public GameObject GameObjectEntity
        {
            get { return model.baseModel; }
        }

        public Transform GameObjectTransform
        {
            get { return model.baseModel.transform; }
        }

        public Vector3 Position
        {
            get { return model.baseModel.transform.position; }
            set { model.baseModel.transform.position = value; }
        }

        public Quaternion Rotation
        {
            get { return model.baseModel.transform.rotation; }
            set { model.baseModel.transform.rotation = value; }
        }

        public Vector3 EulerAngles
        {
            get { return model.baseModel.transform.eulerAngles; }
            set { model.baseModel.transform.eulerAngles = value; }
        }

        public Vector3 LocalScale
        {
            get { return model.baseModel.transform.localScale; }
            set { model.baseModel.transform.localScale = value; }
        }

        /// <summary>
        /// Whether the actor counts as shown; ShowModel hides or shows what is drawn.
        /// </summary>
        public bool Display
        {
            get { return display; }
            set { display = value; }
        }

        public GameAction CurrentAction
        {
            get { return gameAction; }
        }

        /// <summary>
        /// Reads the actor's name from its s_npc_info row.
        /// </summary>
        public void InitData(int npcId)
        {
            s_npc_info.s_npc_info_data info = s_npc_info.GetDataById(npcId);
            actorData.clientId = npcId;
            if (info != null)
            {
                actorData.name = App.game.multiLangMgr.GetText(info.name);
            }
        }

        /// <summary>
        /// NPCs carry no blood bar; players and monsters do.
        /// </summary>
        public bool NeedShowBlood()
        {
            return actorData.objectType != (int)ObjectType.npc;
        }

        /// <summary>
        /// Puts the name over the actor's head, and its blood bar when it has one and the scene is
        /// not a town.
        /// </summary>
        public void AddInfomation()
        {
            if (ActorBloodFrame.Instance == null)
            {
                return;
            }
            float hp = actorData.HPMAX > 0 ? actorData.HP * 1f / actorData.HPMAX : 1f;
            if (NeedShowBlood() && !(App.game.sceneMgr.State is NpcSceneState))
            {
                actorInformation = ActorBloodFrame.Instance.AddActorBlood(actorData.serverId, model.baseModel, 0, hp, 0, 0);
            }
            Color color = actorData.objectType == (int)ObjectType.npc ? Color.yellow : Color.white;
            ActorBloodFrame.Instance.AddActorName(actorData.serverId, model.baseModel, actorData.name, color, actorData.serverId, 0);
        }

        /// <summary>
        /// Shows the actor's VIP badge over its head.
        /// </summary>
        public void AddHeadVip()
        {
            if (ActorBloodFrame.Instance == null || actorData.viplevel <= 0)
            {
                return;
            }
            GameObject vipObj = App.game.resMgr.Instantiate("fx_ui_vip" + actorData.viplevel) as GameObject;
            ActorBloodFrame.Instance.AddVip(actorData.serverId, model.baseModel, vipObj);
        }

        /// <summary>
        /// Shows the text of s_title_info row titleId over the head; 0 or an unknown id hides it.
        /// isSelf tells that the title is the local player's own.
        /// </summary>
        public void AddTitle(int titleId, bool isSelf)
        {
            if (actorItem == null)
            {
                actorItem = (App.game.resMgr.Instantiate("ActorItem") as GameObject).GetComponent<ActorItem>();
                actorItem.Target = model.baseModel;
            }
            s_title_info.s_title_info_data title = titleId > 0 ? s_title_info.GetDataById(titleId) : null;
            if (title == null)
            {
                actorItem.ShowTitle(false);
                return;
            }
            actorItem.ShowTitle(true, App.game.multiLangMgr.GetText(title.describe2));
        }

        public void ShowModel(bool show)
        {
            foreach (Renderer r in model.baseModel.GetComponentsInChildren<Renderer>(true))
            {
                r.enabled = show;
            }
        }

        public void SetShadowActive(bool active)
        {
            if (shadowObject != null)
            {
                shadowObject.SetActive(active);
            }
        }

        /// <summary>
        /// Stands the actor on the ground under it.
        /// </summary>
        public void FindGround()
        {
            RaycastHit hit;
            if (Physics.Raycast(new Ray(Position + Vector3.up, -Vector3.up), out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("Runable")))
            {
                Position = hit.point;
            }
        }

        /// <summary>
        /// Lets the actor walk by the scene's navigation.
        /// </summary>
        public void SetNavigation()
        {
            NavMeshAgent agent = model.baseModel.GetComponent<NavMeshAgent>();
            if (agent == null)
            {
                agent = model.baseModel.AddComponent<NavMeshAgent>();
            }
            agent.enabled = true;
        }

        /// <summary>
        /// The actor, already placed at pos, stays hidden for delay seconds before it appears.
        /// </summary>
        public void PlayBornEffectDelay(Vector3 pos, float delay)
        {
            if (delay > 0)
            {
                bornDelay = delay;
                ShowModel(false);
            }
            else
            {
                Born();
            }
        }

        private void Born()
        {
            bornDelay = -1;
            ShowModel(display);
        }

        public void EnableAI(bool enable)
        {
            if (enable && aiMgr == null)
            {
                aiMgr = new AIMgr(this);
            }
            else if (!enable)
            {
                aiMgr = null;
            }
        }

        /// <summary>
        /// Replaces what the actor is doing.
        /// </summary>
        public void SetGameAction(GameAction action)
        {
            gameAction = action;
            if (action != null)
            {
                action.Enter(this);
            }
        }

        /// <summary>
        /// The effect id of the local player's gold-equipment halo: configured per the lowest gild
        /// level over the equipment slots ("gild_halo_effect", one id per level); 0 for none.
        /// </summary>
        public static int CurSelfHaloId()
        {
            int lowest = 0;
            bool first = true;
            foreach (int level in App.game.localUserData.gildData.Values)
            {
                if (first || level < lowest)
                {
                    lowest = level;
                    first = false;
                }
            }
            string config = SysDef.GetConfig("gild_halo_effect");
            if (lowest <= 0 || config == string.Empty)
            {
                return 0;
            }
            string[] ids = config.Split(',');
            return int.Parse(ids[Mathf.Min(lowest, ids.Length) - 1]);
        }

        public void Update()
        {
            if (bornDelay > 0)
            {
                bornDelay -= Time.deltaTime;
                if (bornDelay <= 0)
                {
                    Born();
                }
            }
            if (gameAction != null)
            {
                gameAction.Update(this);
            }
        }

        public void Destroy()
        {
            if (actorItem != null)
            {
                Object.Destroy(actorItem.gameObject);
            }
            model.DestroyModel();
        }
    }
}
