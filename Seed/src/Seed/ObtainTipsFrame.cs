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
        private static List<TipData> tipDatas = new List<TipData>();
        private static readonly string[] PropKeys = { "obtain_exp", "obtain_coin", "obtain_diamond", "obtain_essence", "obtain_denounce",
            "obtain_pet_soul", "obtain_words_soul", "obtain_cross_experience", "obtain_stamina", "obtain_crystal" };

        public static void AddStringTip(string text)
        {
            App.game.guiMgr.RegisterFrame<ObtainTipsFrame>("ObtainTips");
            App.game.guiMgr.ShowFrame("ObtainTips", false);
            Instance.tips.Add(text);
            Instance.endTimes.Add(Time.time + ShowTime);
            ObtainTips.Instance.SetTips(Instance.tips);
        }

        /// <summary>
        /// Tips wait here until RegisterTips shows them: a resource (type 17, itemid its id) with
        /// the amount gained and the new total, or a ready text in desc.
        /// </summary>
        public static void AddTipData(TipData tip)
        {
            tipDatas.Add(tip);
        }

        public static void RegisterTips()
        {
            foreach (TipData tip in tipDatas)
            {
                string name = App.game.multiLangMgr.GetText(s_resources_info.GetDataById(tip.itemid).name);
                AddStringTip(string.IsNullOrEmpty(tip.desc) ? App.game.multiLangMgr.GetText("obtain_tip", name, tip.value, tip.count) : tip.desc);
            }
            tipDatas.Clear();
        }

        /// <summary>
        /// Shows what the last resource syncs added (the change fields of the user data), then
        /// clears those fields so each gain is shown once.
        /// </summary>
        public static void RetisterProps()
        {
            LocalUserData user = App.game.localUserData;
            long[] changes = { user.changeExp, user.changeCoin, user.changeDiaminds_Blue, user.changeEssence, user.changeDenounce,
                user.changePetSoul, user.changeWordsSoul, user.changeCrossExperience, user.changeStamina, user.changeCrystal };
            for (int i = 0; i < changes.Length; i++)
            {
                if (changes[i] > 0)
                {
                    AddStringTip(App.game.multiLangMgr.GetText(PropKeys[i], changes[i]));
                }
            }
            user.changeExp = user.changeEssence = user.changeDenounce = user.changePetSoul = user.changeWordsSoul = 0;
            user.changeCrossExperience = user.changeStamina = user.changeCrystal = 0;
            user.changeCoin = user.changeDiaminds_Blue = 0;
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

    class TipData
    {
        public int itemid;
        public int type;
        public int value;
        public int count;
        public string desc;
    }
}
