using UnityEngine;

namespace Seed
{
    /// <summary>
    /// One thing an actor does (stand, walk to a place). The actor runs its current action every
    /// frame until another replaces it.
    /// </summary>
    class GameAction
    {
        /// <summary>
        /// The animation the action plays.
        /// </summary>
        public string tag = string.Empty;

        public virtual void Enter(PlayerObject owner)
        {
        }

        public virtual void Update(PlayerObject owner)
        {
        }
    }

    /// <summary>
    /// Stops the actor where it stands, turned to rotation (or to faceTo), looping its tag's
    /// animation. The first value, the callers' last known place or speed of the actor, is not
    /// needed to stop it.
    /// </summary>
    class GameStopMoveAction : GameAction
    {
        private Quaternion rotation;
        private PlayerObject faceTo;

        public GameStopMoveAction(Vector3 position, Quaternion rotation, PlayerObject faceTo = null)
        {
            this.rotation = rotation;
            this.faceTo = faceTo;
        }

        public override void Enter(PlayerObject owner)
        {
            owner.Rotation = faceTo != null ? Quaternion.LookRotation(faceTo.Position - owner.Position) : rotation;
            if (tag != string.Empty)
            {
                owner.aniController.CrossfadeAnimation(tag, 0.15f, true);
            }
        }
    }

    /// <summary>
    /// Stops the actor in place, leaving its animation as it is.
    /// </summary>
    class GameStopAction : GameAction
    {
        public GameStopAction(PlayerObject faceTo)
        {
        }
    }

    /// <summary>
    /// Runs the actor to a place; there it stands and breathes.
    /// </summary>
    class GameMoveAction : GameAction
    {
        /// <summary>
        /// Units a second.
        /// </summary>
        public const float Speed = 5f;
        private Vector3 target;
        private float stopDistance;

        public GameMoveAction(Vector3 target, float stopDistance)
        {
            this.target = target;
            this.stopDistance = stopDistance;
            tag = "run";
        }

        public override void Enter(PlayerObject owner)
        {
            Vector3 dir = target - owner.Position;
            dir.y = 0;
            if (dir != Vector3.zero)
            {
                owner.Rotation = Quaternion.LookRotation(dir);
            }
            owner.aniController.CrossfadeAnimation(tag, 0.15f, true);
        }

        public override void Update(PlayerObject owner)
        {
            Vector3 left = target - owner.Position;
            float step = Speed * Time.deltaTime;
            if (left.magnitude - stopDistance <= step)
            {
                Vector3 end = left.magnitude > stopDistance ? owner.Position + left.normalized * (left.magnitude - stopDistance) : owner.Position;
                MoveBy(owner, end - owner.Position);
                GameAction stop = new GameStopMoveAction(owner.Position, owner.Rotation);
                stop.tag = "breath";
                owner.SetGameAction(stop);
                return;
            }
            MoveBy(owner, left.normalized * step);
        }

        private static void MoveBy(PlayerObject owner, Vector3 motion)
        {
            CharacterController cc = owner.GameObjectEntity.GetComponent<CharacterController>();
            if (cc != null && cc.enabled)
            {
                cc.Move(motion);
            }
            else
            {
                owner.Position += motion;
            }
        }
    }

    /// <summary>
    /// Orders given to actors by server id.
    /// </summary>
    class ActorAction
    {
        /// <summary>
        /// Runs the actor to pos; keepDistance stops it at attack reach instead of on the spot,
        /// useNavigation lets it walk by the scene's navigation.
        /// </summary>
        public static void Move(long id, Vector3 pos, bool keepDistance, bool useNavigation)
        {
            PlayerObject obj = ObjectContainer.GetPlayerObject(id);
            if (obj == null)
            {
                return;
            }
            if (useNavigation)
            {
                obj.SetNavigation();
            }
            obj.SetGameAction(new GameMoveAction(pos, keepDistance ? AttackDistance : 0f));
        }

        /// <summary>
        /// Units from its target at which an attacker stops.
        /// </summary>
        public const float AttackDistance = 2f;

        /// <summary>
        /// Stands the actor at the place and facing the server gives.
        /// </summary>
        public static void StopMove(long id, Vector3 pos, Quaternion rot)
        {
            PlayerObject obj = ObjectContainer.GetPlayerObject(id);
            if (obj == null)
            {
                return;
            }
            obj.Position = pos;
            GameAction act = new GameStopMoveAction(pos, rot);
            act.tag = "breath";
            obj.SetGameAction(act);
        }

        /// <summary>
        /// Lets every monster's AI act again (true) or holds them all (false), at once.
        /// </summary>
        public static void ControlAllMonstersImmediately(bool enable)
        {
            foreach (PlayerObject obj in ObjectContainer.playerObjects.Values)
            {
                if (obj.actorData.objectType == (int)ObjectType.monster && obj.aiMgr != null)
                {
                    obj.aiMgr.Pause(!enable);
                }
            }
        }
    }
}
