/*
 * Keeps the visit screen's counts and chosen player and checks the three acts before they are
 * sent. Server data arrives through addEnemyItem, addMolestInfo and addNewsItem; refreshMolestInfo
 * then writes each act's used and allowed counts, and choseFirstPlayer picks the first listed
 * player. A touch on a player sets chosenId; an act button calls Act with its type, which checks
 * chosenId and the count, and hasMolest raises the count once the act is done.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The visits to other homes ("HomelandMolest"): the players that may be visited, what was
    /// done lately, and the three acts (1 placate, 2 squeeze, 3 molest), each allowed a number of
    /// times a day, done to the player chosen.
    /// </summary>
    class HomelandMolestFrame : GUIFrame
    {
        public static HomelandMolestFrame Instance = null;

        /// <summary>
        /// Role id of the player acted on; 0 until a player is chosen, and acts are not sent while
        /// it is 0.
        /// </summary>
        private long chosenId;
        /// <summary>
        /// Used and allowed counts per act type 1 to 3; a missing type reads as 0 through Number.
        /// </summary>
        private Dictionary<int, int> numbers = new Dictionary<int, int>();
        private Dictionary<int, int> maxes = new Dictionary<int, int>();
        /// <summary>
        /// Ids in the order added; choseFirstPlayer pairs enemies[0] with view index 0.
        /// </summary>
        private List<long> enemies = new List<long>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<HomelandMolestFrame>("HomelandMolest");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("HomelandMolest_Chose", HomelandMolest_Chose);
            App.game.guiMgr.RegisterEvent("HomelandMolest_Placate", msg => Act(1));
            App.game.guiMgr.RegisterEvent("HomelandMolest_Squeeze", msg => Act(2));
            App.game.guiMgr.RegisterEvent("HomelandMolest_Molest", msg => Act(3));
            App.game.guiMgr.RegisterCloseEvent("HomelandMolest", HomelandMolest_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("HomelandMolest_Chose");
            App.game.guiMgr.UnRegisterEvent("HomelandMolest_Placate");
            App.game.guiMgr.UnRegisterEvent("HomelandMolest_Squeeze");
            App.game.guiMgr.UnRegisterEvent("HomelandMolest_Molest");
            App.game.guiMgr.UnRegisterCloseEvent("HomelandMolest");
        }

        public override void Start()
        {
            HomelandMolest.Instance.enemyItem.GetComponent<NGUIButtonEvent>().EventName = "HomelandMolest_Chose";
            HomelandMolest.Instance.enemyItem.gameObject.SetActive(false);
            HomelandMolest.Instance.molestItem.gameObject.SetActive(false);
        }

        public void addEnemyItem(long id, string name, int level, int homeLevel, int career)
        {
            enemies.Add(id);
            HomelandMolest.Instance.addEnemyItem(id, name, level, homeLevel.ToString(), CommonTools.GetHeadIcon(career));
        }

        public void addMolestInfo(int type, int number, int max)
        {
            numbers[type] = number;
            maxes[type] = max;
        }

        public void addNewsItem(int type, string name)
        {
            // Both texts come from keys ending in the type, e.g. type 2 uses homeland_molest_2 and
            // homeland_molest_news_2 with the name.
            HomelandMolest.Instance.addNewsItem(App.game.multiLangMgr.GetText("homeland_molest_" + type),
                App.game.multiLangMgr.GetText("homeland_molest_news_" + type, name));
        }

        public void refreshMolestInfo()
        {
            HomelandMolest.Instance.setPlacateNum(Number(numbers, 1), Number(maxes, 1));
            HomelandMolest.Instance.setSqueezeNum(Number(numbers, 2), Number(maxes, 2));
            HomelandMolest.Instance.setMolestNum(Number(numbers, 3), Number(maxes, 3));
        }

        private static int Number(Dictionary<int, int> counts, int type)
        {
            int number;
            // Missing types give 0, so an act with no max recorded counts as used up.
            return counts.TryGetValue(type, out number) ? number : 0;
        }

        public void choseFirstPlayer()
        {
            // With no players listed, the chosen id is left as it was.
            if (enemies.Count > 0)
            {
                chosenId = enemies[0];
                HomelandMolest.Instance.choseEnemyByIndex(0);
            }
        }

        /// <summary>
        /// The act was done: one more of its kind today.
        /// </summary>
        public void hasMolest(int type)
        {
            // Counted locally: e.g. 2 of 3 squeezes becomes 3 of 3, and the next squeeze is
            // refused by Act.
            numbers[type] = Number(numbers, type) + 1;
            refreshMolestInfo();
        }

        private void HomelandMolest_Chose(string msg)
        {
            // The item's tag is the player's role id.
            chosenId = long.Parse(msg);
            HomelandMolest.Instance.choseEnemyByID(chosenId);
        }

        /// <summary>
        /// An act used up for today is not sent.
        /// </summary>
        private void Act(int type)
        {
            if (chosenId == 0)
            {
                return;
            }
            // E.g. 3 used of 3 allowed shows the used-up tip; 2 of 3 sends the act.
            if (Number(numbers, type) >= Number(maxes, type))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_molest_used"));
                return;
            }
            MsgHomeland.HomelandMolest(type, chosenId);
        }

        private void HomelandMolest_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("HomelandMolest");
            App.game.guiMgr.UnRegisterFrame("HomelandMolest", false);
        }
    }
}
