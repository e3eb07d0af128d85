namespace Seed
{
    /// <summary>
    /// The kinds of play a battle scene is counted under; the value is the scene's BattleSceneID.
    /// </summary>
    class RecordingStaticsss
    {
        public enum GameArea
        {
            PVE = 1
        }
    }
}
