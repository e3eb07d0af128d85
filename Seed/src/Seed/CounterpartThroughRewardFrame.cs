/*
 * Shows the rewards and members of a cleared team dungeon run. Start binds four role slots and
 * gives the three drop buttons one shared select event, told apart by their Tag. addReward and
 * addRole are called from outside to fill the view. A selection passes the tag string to the view,
 * and the claim button sends RequestGetThroughReward with the id it carries.
 */
namespace Seed
{
    /// <summary>
    /// Rewards of a cleared team dungeon ("CounterpartThroughReward"): three drops to pick one of
    /// (the middle one until another is chosen) and the members with their damage.
    /// </summary>
    internal class CounterpartThroughRewardFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents.
        /// </summary>
        public static CounterpartThroughRewardFrame Instance;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartThroughRewardFrame>("CounterpartThroughReward");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartThroughReward", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartThroughReward_get", CounterpartThroughReward_get);
            App.game.guiMgr.RegisterEvent("CounterpartThroughReward_select", CounterpartThroughReward_select);
            App.game.guiMgr.RegisterEvent("CounterpartThroughReward_add", CounterpartThroughReward_add);
        }

        public override void Start()
        {
            base.Start();
            CounterpartThroughReward view = CounterpartThroughReward.Instance;
            view.roles = CommonTools.Slots<CounterpartRoleItem>(Root, "roles", 4);
            // The buttons' events, as the prefab gives them: the three drops pick, getReward claims.
            view.getReward.EventName = "CounterpartThroughReward_get";
            view.leftReward.EventName = view.middleReward.EventName = view.rightReward.EventName = "CounterpartThroughReward_select";
            // These tags arrive as msg in CounterpartThroughReward_select, as "left", "middle" or
            // "right".
            view.leftReward.Tag = "left";
            view.middleReward.Tag = "middle";
            view.rightReward.Tag = "right";
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartThroughReward_get");
            App.game.guiMgr.UnRegisterEvent("CounterpartThroughReward_select");
            App.game.guiMgr.UnRegisterEvent("CounterpartThroughReward_add");
            Instance = null;
        }

        public void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartThroughReward");
            UnRegister();
        }

        public void addReward(string icon0, string num0, string name0, bool chip0, int id0, string bg0, string rare0,
            string icon1, string num1, string name1, bool chip1, int id1, string bg1, string rare1,
            string icon2, string num2, string name2, bool chip2, int id2, string bg2, string rare2)
        {
            CounterpartThroughReward.Instance.setRewardInfo(icon0, num0, name0, chip0, bg0, rare0, icon1, num1, name1, chip1, bg1, rare1, icon2, num2, name2, chip2, bg2, rare2);
            // The ids are set apart from the display data, in the same 0, 1, 2 order.
            CounterpartThroughReward.Instance.setRewardID(id0, id1, id2);
        }

        public void addRole(int index, int roleID, string name, int career, int damage, bool friend)
        {
            // The head icon comes from the career, and the damage is shown through NumberFormat.
            CounterpartThroughReward.Instance.addRole(index, roleID, name, CommonTools.GetHeadIcon(career), CommonTools.NumberFormat(damage), friend);
        }

        /// <summary>
        /// msg is the drop id of the chosen reward.
        /// </summary>
        private void CounterpartThroughReward_get(string msg)
        {
            // An empty msg sends 0; a non-numeric one makes int.Parse throw.
            MsgCounterpart.RequestGetThroughReward(string.IsNullOrEmpty(msg) ? 0 : int.Parse(msg));
        }

        private void CounterpartThroughReward_select(string msg)
        {
            CounterpartThroughReward.Instance.selectItem(msg);
        }

        private void CounterpartThroughReward_add(string msg)
        {
            // msg is the role id of the member to add as a friend.
            MsgFriends.SendAddFriend(long.Parse(msg));
        }
    }
}
