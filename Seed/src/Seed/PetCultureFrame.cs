using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet training screen ("PetCulture"): each rank has its trained stats, with the value
    /// they hold and what the last training offers on top. Training spends the resource its
    /// button names.
    /// </summary>
    class PetCultureFrame : GUIFrame
    {
        public static PetCultureFrame Instance = null;

        /// <summary>
        /// The stats one rank trains; PropCount of them.
        /// </summary>
        public class SpecialPropInfo
        {
            public const int PropCount = 4;
            public SpecialProp[] specialProps = new SpecialProp[PropCount];

            public SpecialPropInfo()
            {
                for (int i = 0; i < PropCount; i++)
                {
                    specialProps[i] = new SpecialProp();
                }
            }
        }

        public class SpecialProp
        {
            public int type;
            public int val;
            public int addVal;
        }

        private Dictionary<int, SpecialPropInfo> props = new Dictionary<int, SpecialPropInfo>();
        private int curRank = 1;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetCultureFrame>("PetCulture");
            App.game.guiMgr.ShowFrame("PetCulture");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetCulture");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetCulture_Rank", PetCulture_Rank);
            App.game.guiMgr.RegisterEvent("PetCulture_Train", PetCulture_Train);
            App.game.guiMgr.RegisterCloseEvent("PetCulture", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetCulture_Rank");
            App.game.guiMgr.UnRegisterEvent("PetCulture_Train");
            App.game.guiMgr.UnRegisterCloseEvent("PetCulture");
        }

        public override void Start()
        {
            base.Start();
            MsgPet.SendFindCulture();
        }

        /// <summary>
        /// A rank not trained yet starts with empty stats.
        /// </summary>
        public SpecialPropInfo GetPropByRank(int rank)
        {
            SpecialPropInfo info;
            if (!props.TryGetValue(rank, out info))
            {
                info = new SpecialPropInfo();
                props.Add(rank, info);
            }
            return info;
        }

        /// <summary>
        /// Shows the stats of the chosen rank: name, value and the offered addition.
        /// </summary>
        public void InitProp()
        {
            List<string> texts = new List<string>();
            foreach (SpecialProp prop in GetPropByRank(curRank).specialProps)
            {
                if (prop.type == 0)
                {
                    continue;
                }
                s_common_properties_info.s_common_properties_info_data data = s_common_properties_info.GetDataById(prop.type);
                string text = (data == null ? prop.type.ToString() : App.game.multiLangMgr.GetText(data.name)) + ":" + prop.val;
                if (prop.addVal != 0)
                {
                    text += "[4eff00]+" + prop.addVal + "[-]";
                }
                texts.Add(text);
            }
            PetCultureView.Instance.rank.text = App.game.multiLangMgr.GetText("pet_culture_rank", curRank);
            PetCultureView.Instance.SetProps(texts);
        }

        /// <summary>
        /// A training offers new additions to the chosen rank's stats, matched by stat.
        /// </summary>
        public void ResponseCulture(SpecialPropInfo sp)
        {
            foreach (SpecialProp prop in GetPropByRank(curRank).specialProps)
            {
                foreach (SpecialProp got in sp.specialProps)
                {
                    if (got.type != 0 && got.type == prop.type)
                    {
                        prop.addVal = got.addVal;
                    }
                }
            }
            InitProp();
        }

        private void PetCulture_Rank(string msg)
        {
            curRank = int.Parse(msg);
            InitProp();
        }

        /// <summary>
        /// msg is the culture type (the resource to spend).
        /// </summary>
        private void PetCulture_Train(string msg)
        {
            MsgPet.SendCulture(string.IsNullOrEmpty(msg) ? 0 : int.Parse(msg), curRank);
        }
    }
}
