namespace Seed
{
    /// <summary>
    /// The score board over a player-versus-player fight ("Battle_PVP_Score").
    /// </summary>
    class BattlePVPScoreFrame : GUIFrame
    {
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<BattlePVPScoreFrame>("Battle_PVP_Score");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("Battle_PVP_Score", false);
            }
        }
    }
}
