namespace Seed
{
    /// <summary>
    /// The behaviour an actor runs by itself (a monster, a pet): which AI is on, whom it aims at
    /// and whether it is paused.
    /// </summary>
    class AIMgr
    {
        public const int AI_IDLE = 0;

        private PlayerObject owner;
        private int currentAI = AI_IDLE;
        private bool paused = false;
        private long targetId;

        public AIMgr(PlayerObject owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Switching to idle stands the actor still, breathing.
        /// </summary>
        public void setAI(int ai)
        {
            currentAI = ai;
            if (ai == AI_IDLE)
            {
                GameAction act = new GameStopMoveAction(owner.Position, owner.Rotation, null);
                act.tag = "breath";
                owner.SetGameAction(act);
            }
        }

        public void Pause(bool pause)
        {
            paused = pause;
        }

        /// <summary>
        /// The server agreed to the target the AI asked for.
        /// </summary>
        public void FinishChangeTarget(long target)
        {
            targetId = target;
        }

        /// <summary>
        /// The server has moved the actor beside its master; the AI, paused for the move, goes on.
        /// </summary>
        public void FinishTransfer()
        {
            paused = false;
        }
    }
}
