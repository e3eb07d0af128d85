namespace Seed
{
    /// <summary>
    /// The arena room list ("PVPRoomList"): the player's single and team league points, and
    /// whether rooms are for a friendly match.
    /// </summary>
    class PVPRoomListFrame : GUIFrame
    {
        public static PVPRoomListFrame Instance = null;

        public int league_single;
        public int league_team;
        public bool isFriendRace = false;

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }
    }
}
