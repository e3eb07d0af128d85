using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The wing screen ("Wing"). The role's wing is a row of s_wing_info (localUserData.wingLv, 0
    /// for none); an upgrade moves to the next row, within the stage (upgrade) or into the next
    /// stage (evolution). Wings open at the first row's required level.
    /// </summary>
    class WingFrame : GUIFrame
    {
        public static WingFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WingFrame>("Wing");
            App.game.guiMgr.ShowFrame("Wing");
            // The rows wake once the screen shows.
            Instance.Refresh();
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Wing");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Wing_Upgrade", Wing_Upgrade);
            App.game.guiMgr.RegisterCloseEvent("Wing", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Wing_Upgrade");
            App.game.guiMgr.UnRegisterCloseEvent("Wing");
        }

        /// <summary>
        /// The upgrade reply carries nothing: the wing is now the next row.
        /// </summary>
        public void ResponseWingUpgrade()
        {
            App.game.localUserData.wingLv++;
            Refresh();
            s_wing_info.s_wing_info_data cur = s_wing_info.GetDataById(App.game.localUserData.wingLv);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909823, App.game.multiLangMgr.GetText(cur.name)));
        }

        private void Wing_Upgrade(string msg)
        {
            s_wing_info.s_wing_info_data next = s_wing_info.GetDataById(App.game.localUserData.wingLv + 1);
            if (next == null)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909822));
                return;
            }
            if (App.game.localUserData.Coin < next.costCoin)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909801));
                return;
            }
            MsgWing.SendWingUpgrade();
        }

        /// <summary>
        /// Shows the wing (or the first one while there is none), the levels of its stage, its
        /// properties against the top wing's with the next row's gain, and the next row's cost.
        /// </summary>
        public void Refresh()
        {
            Wing view = Wing.Instance;
            LocalUserData user = App.game.localUserData;
            s_wing_info.s_wing_info_data cur = user.wingLv > 0 ? s_wing_info.GetDataById(user.wingLv) : null;
            s_wing_info.s_wing_info_data next = s_wing_info.GetDataById(user.wingLv + 1);
            view.Coinlabel = user.Coin.ToString();
            view.Diamondlabel = user.Diaminds_Blue.ToString();
            if (cur == null && user.Level < next.requireLevel)
            {
                view.SetOpen(false);
                view.UnopenHint = App.game.multiLangMgr.GetText(909821, next.requireLevel);
                return;
            }
            view.SetOpen(true);
            s_wing_info.s_wing_info_data shown = cur ?? next;
            view.WingNameLab = App.game.multiLangMgr.GetText(shown.name);
            view.SetLock(cur == null);
            view.SetTopEvolution(next == null);
            view.MaxLab = App.game.multiLangMgr.GetText(909822);
            if (next != null)
            {
                view.SetIsUpgrade(cur == null || next.stage == cur.stage);
                view.CostCoinlabel = next.costCoin.ToString();
            }

            List<s_wing_info.s_wing_info_data> levels = s_wing_info.GetDataByQuery(new string[] { "stage" }, new string[] { "==" }, new string[] { shown.stage.ToString() });
            view.CreateLvItems(levels.Count);
            for (int i = 0; i < levels.Count; i++)
            {
                view.GetLvItem(i).SetIcon(cur != null && levels[i].id <= cur.id ? 2 : 0);
            }

            s_wing_info.s_wing_info_data top = s_wing_info.GetDataById(s_wing_info.GetDataCount());
            string[] ids = top.properties.Split(',');
            view.wingPropItemsControl.CreateItems(ids.Length);
            for (int i = 0; i < ids.Length; i++)
            {
                WingPropItem item = view.wingPropItemsControl.GetItem(i);
                int max = PropValue(top, i);
                item.PropName = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(int.Parse(ids[i])).name);
                item.SetInitPropVal(0, max);
                item.SetPropVal(cur != null ? PropValue(cur, i) : 0, max);
                if (next != null)
                {
                    item.SetNextPropVal(PropValue(next, i), max);
                }
                else
                {
                    item.SetNoShowNextPropVal();
                }
            }
        }

        /// <summary>
        /// Every row lists the same properties in the same order.
        /// </summary>
        private static int PropValue(s_wing_info.s_wing_info_data row, int index)
        {
            return int.Parse(row.propertiesValue.Split(',')[index]);
        }
    }
}
