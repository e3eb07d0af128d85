using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Short floating tips ("ObtainTips"): each text stays on the tip list for a few seconds; the
    /// screen closes when the last one has gone.
    /// </summary>
    class ObtainTipsFrame : GUIFrame
    {
        public static ObtainTipsFrame Instance = null;

        private const float ShowTime = 2f;
        private List<string> tips = new List<string>();
        private List<float> endTimes = new List<float>();

        public static void AddStringTip(string text)
        {
            App.game.guiMgr.RegisterFrame<ObtainTipsFrame>("ObtainTips");
            App.game.guiMgr.ShowFrame("ObtainTips", false);
            Instance.tips.Add(text);
            Instance.endTimes.Add(Time.time + ShowTime);
            ObtainTips.Instance.SetTips(Instance.tips);
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public override void Update()
        {
            if (tips.Count == 0 || endTimes[0] > Time.time)
            {
                return;
            }
            while (tips.Count > 0 && endTimes[0] <= Time.time)
            {
                tips.RemoveAt(0);
                endTimes.RemoveAt(0);
            }
            if (tips.Count > 0)
            {
                ObtainTips.Instance.SetTips(tips);
                return;
            }
            App.game.guiMgr.CloseFrame("ObtainTips");
            App.game.guiMgr.UnRegisterFrame("ObtainTips", false);
        }
    }
}
