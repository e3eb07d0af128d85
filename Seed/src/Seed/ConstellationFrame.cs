/*
 * Hooks each button to a handler that checks the player's resources and the star's state on the
 * client. A failed check shows an error text; otherwise the handler sends one request through
 * MsgConstellation. The state lives in ConstellationMgr: the current chart and star, the locked
 * slots, the area map and whether training is shown. Refresh redraws the Constellation view from
 * that state after a star is chosen or a lock is toggled.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using words;

namespace Seed
{
    /// <summary>
    /// The star chart screen ("Constellation"): light the chart's next star with word souls, grow
    /// the chosen star's properties (locked slots stay) with gold or word souls, add a property
    /// slot, take the orange rewards, and train the areas. Costs and limits are config values
    /// ("words_..."). Button tags carry the chart index, star id, slot or area.
    /// </summary>
    class ConstellationFrame : GUIFrame
    {
        public static ConstellationFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ConstellationFrame>("Constellation");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Constellation");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The chart index comes as text in the button tag, and int.Parse throws on anything
            // that is not a number.
            App.game.guiMgr.RegisterEvent("Constellation_Chart", msg => ConstellationMgr.Instance.SelectChart(int.Parse(msg)));
            App.game.guiMgr.RegisterEvent("Constellation_StarItem", Constellation_StarItem);
            App.game.guiMgr.RegisterEvent("Constellation_Lock", Constellation_Lock);
            App.game.guiMgr.RegisterEvent("Constellation_Active", Constellation_Active);
            App.game.guiMgr.RegisterEvent("Constellation_Growth", Constellation_Growth);
            App.game.guiMgr.RegisterEvent("Constellation_AddProperty", Constellation_AddProperty);
            App.game.guiMgr.RegisterEvent("Constellation_Receive", Constellation_Receive);
            App.game.guiMgr.RegisterEvent("Constellation_Strengthen", msg => MsgConstellation.SendFindDiligence());
            App.game.guiMgr.RegisterEvent("Constellation_Diligence", Constellation_Diligence);
            // Closing only unregisters the frame.
            App.game.guiMgr.RegisterCloseEvent("Constellation", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            // the lists go with the screen, however it closes
            ConstellationMgr.DestoryConstellationMgr();
            // These names must match the ones in RegisterEvents, so a new event needs its name
            // here too.
            foreach (string name in new string[] { "Chart", "StarItem", "Lock", "Active", "Growth", "AddProperty", "Receive", "Strengthen", "Diligence" })
            {
                App.game.guiMgr.UnRegisterEvent("Constellation_" + name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Constellation");
        }

        private static int Config(string key)
        {
            // The config value is parsed as an int; a non-number value makes int.Parse throw.
            return int.Parse(SysDef.GetConfig(key));
        }

        /// <summary>
        /// Chooses the star of this id (an empty msg keeps the chosen one) and redraws.
        /// </summary>
        public void Constellation_StarItem(string msg)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                // A new star clears the locks, since the lock slots belong to the star they were
                // set on.
                ConstellationMgr.Instance.curWordId = int.Parse(msg);
                ConstellationMgr.Instance.lockList.Clear();
            }
            Refresh();
        }

        public void Refresh()
        {
            ConstellationMgr mgr = ConstellationMgr.Instance;
            MultiLangMgr lang = App.game.multiLangMgr;
            Constellation view = Constellation.Instance;
            ConstellationMgr.ChartInfo chart = mgr.CurChart;
            List<ConstellationMgr.StarInfo> stars = mgr.GetStars(chart.type);
            view.soulLab.text = App.game.localUserData.WordsSoul.ToString();
            // The chart line gets the chart type, the count of lit stars and the chart total.
            view.chartLab.text = lang.GetText(909851, chart.type, stars.Count, chart.total);
            ConstellationMgr.StarInfo star = mgr.CurStar;
            StringBuilder props = new StringBuilder();
            if (star != null)
            {
                // The star's position in the lit list is shown 1-based, so the first lit star
                // reads as 1.
                view.starLab.text = lang.GetText(909852, stars.IndexOf(star) + 1);
                for (int i = 0; i < star.propertyList.Count; i++)
                {
                    // Locked slots use another text id than free ones. Each line gets the
                    // property's name, looked up by id and translated, and its value.
                    props.Append(lang.GetText(mgr.lockList.Contains(i) ? 909854 : 909853, lang.GetText(s_common_properties_info.GetDataById(star.propertyList[i]).name), star.valueList[i])).Append('\n');
                }
            }
            else
            {
                view.starLab.text = string.Empty;
            }
            // Lines are joined by newlines, with the last one trimmed so the label ends on text.
            view.propLab.text = props.ToString().TrimEnd('\n');
            int next = ConstellationMgr.NextOrangeStars(chart);
            // While the star count of the next orange reward is within the chart total, that count
            // is shown; past it, another text is shown.
            view.orangeLab.text = next <= chart.total ? lang.GetText(909855, next) : lang.GetText(909856);
            // Scaling to zero hides the training part without deactivating it.
            view.diligenceTran.localScale = mgr.showDiligence ? Vector3.one : Vector3.zero;
            StringBuilder areas = new StringBuilder();
            foreach (KeyValuePair<int, int> area in mgr.diligenceMap)
            {
                areas.Append(lang.GetText(909857, area.Key, area.Value)).Append('\n');
            }
            view.diligenceLab.text = areas.ToString().TrimEnd('\n');
        }

        private void Constellation_Lock(string msg)
        {
            int slot = int.Parse(msg);
            List<int> locks = ConstellationMgr.Instance.lockList;
            if (!locks.Remove(slot))
            {
                // Remove returns false for a slot not yet locked, so a tap toggles: with locks
                // [0], tapping 0 gives [] and tapping 2 gives [0, 2].
                locks.Add(slot);
            }
            Refresh();
        }

        private void Constellation_Active(string msg)
        {
            ConstellationMgr.ChartInfo chart = ConstellationMgr.Instance.CurChart;
            // Refused once every star of the chart is lit, or when word souls are below
            // words_active_soul.
            if (ConstellationMgr.Instance.GetStars(chart.type).Count >= chart.total)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909858));
                return;
            }
            if (App.game.localUserData.WordsSoul < Config("words_active_soul"))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909859));
                return;
            }
            MsgConstellation.SendActiveWords((WordsType)chart.type);
        }

        /// <summary>
        /// msg "1" pays with gold ("words_growth_gold"), else with word souls
        /// ("words_growth_soul"); at least one property must be free of locks.
        /// </summary>
        private void Constellation_Growth(string msg)
        {
            ConstellationMgr.StarInfo star = ConstellationMgr.Instance.CurStar;
            if (star == null || star.propertyList.Count == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(star == null ? 909860 : 909868));
                return;
            }
            // Example: with 3 properties, locks [0, 1] may still grow, while locks [0, 1, 2] are
            // refused.
            if (ConstellationMgr.Instance.lockList.Count >= star.propertyList.Count)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909865));
                return;
            }
            bool isGold = msg == "1";
            if (isGold ? App.game.localUserData.Coin < Config("words_growth_gold") : App.game.localUserData.WordsSoul < Config("words_growth_soul"))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(isGold ? 909801 : 909859));
                return;
            }
            // The current lock list goes with the request, along with the star id and the payment
            // kind.
            MsgConstellation.SendGrowthSoul(star.wordId, ConstellationMgr.Instance.lockList, isGold);
        }

        private void Constellation_AddProperty(string msg)
        {
            ConstellationMgr.StarInfo star = ConstellationMgr.Instance.CurStar;
            if (star == null)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909860));
                return;
            }
            // Refused once the star has words_max_property properties.
            if (star.propertyList.Count >= Config("words_max_property"))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909866));
                return;
            }
            MsgConstellation.SendAddSoulProperty(star.wordId);
        }

        private void Constellation_Receive(string msg)
        {
            ConstellationMgr.ChartInfo chart = ConstellationMgr.Instance.CurChart;
            int next = ConstellationMgr.NextOrangeStars(chart);
            // Example: with next at 5 and 3 stars lit, the error shows 5; with 5 or more lit, the
            // reward for 5 is asked for.
            if (ConstellationMgr.Instance.GetStars(chart.type).Count < next)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909867, next));
                return;
            }
            MsgConstellation.SendReceiveStars((WordsType)chart.type, next);
        }

        /// <summary>
        /// One training of the area in msg, paid with word souls ("words_diligence_soul").
        /// </summary>
        private void Constellation_Diligence(string msg)
        {
            if (App.game.localUserData.WordsSoul < Config("words_diligence_soul"))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909859));
                return;
            }
            // The area id comes from msg, and the other arguments are fixed.
            MsgConstellation.SendDiligence(1, int.Parse(msg), 1, false);
        }
    }
}
