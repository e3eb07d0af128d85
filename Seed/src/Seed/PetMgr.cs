using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The player's pets as the last pet list reply gave them, with the fight slots, the defence
    /// pages, the diligence bonuses and the group skills of that reply.
    /// </summary>
    class PetMgr
    {
        private static PetMgr instance = null;
        public static PetMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PetMgr();
                }
                return instance;
            }
        }

        public class PetInfo
        {
            public int Id;
            /// <summary>
            /// The one-based fight slot, 0 when the pet does not fight.
            /// </summary>
            public int fight;
            public bool defend;
            public bool follow;
            public int quality;
            public int promoteSuccessRate;
            public int combat;
            public bool spirit;
            public int rarity;
            /// <summary>
            /// The promote step; the reply does not carry it, a promote raises it.
            /// </summary>
            public int rank;
            public int level;
            public int curExp;
            /// <summary>
            /// The worn equipment by slot (weapon, clothes, shoes, necklace), 0 for none.
            /// </summary>
            public int[] equipIds = new int[4];

            /// <summary>
            /// The experience one level of the pet's step takes.
            /// </summary>
            public int expPerLv
            {
                get { return PetFrame.getCurrentCultureExp(this); }
            }
        }

        public class FightInfoS
        {
            public int petId;
            public int lv;
        }

        public class DefendBookInfo
        {
            public int Id;
            public int PetId;
            public int point;
        }

        public class PetGroupSkillValue
        {
            public PropE type;
            public int value;
        }

        public class PetGroupSkill
        {
            public int skillID;
            public int level;
            public List<PetGroupSkillValue> list = new List<PetGroupSkillValue>();
        }

        public List<PetInfo> petInfoList = new List<PetInfo>();
        /// <summary>
        /// The three fight slots; slot n (one-based) is FightL[n - 1].
        /// </summary>
        public FightInfoS[] FightL = { new FightInfoS(), new FightInfoS(), new FightInfoS() };
        public List<DefendBookInfo> openDefendBookL = new List<DefendBookInfo>();
        public int damageIncreasedValue = 0;
        public int damageReductionValue = 0;
        public List<PetGroupSkill> groupSkillList = new List<PetGroupSkill>();
        /// <summary>
        /// What the next evolution adds to each stat of the pet SetEvolutionProp was given.
        /// </summary>
        public Dictionary<PropE, int> addPropInfoDic = new Dictionary<PropE, int>();
        private Dictionary<PropE, int> propInfoDic = new Dictionary<PropE, int>();

        /// <summary>
        /// A pet already listed is replaced.
        /// </summary>
        public void AddPet(PetInfo info)
        {
            petInfoList.RemoveAll(p => p.Id == info.Id);
            petInfoList.Add(info);
        }

        public PetInfo GetPetById(int id)
        {
            return petInfoList.Find(p => p.Id == id);
        }

        public PetInfo GetPetByIndex(int index)
        {
            return petInfoList[index];
        }

        /// <summary>
        /// Highest evolution first, then the strongest, then by id.
        /// </summary>
        public void PetSort()
        {
            petInfoList.Sort((a, b) => a.quality != b.quality ? b.quality.CompareTo(a.quality)
                : a.combat != b.combat ? b.combat.CompareTo(a.combat) : a.Id.CompareTo(b.Id));
        }

        /// <summary>
        /// The stats of the pet at its evolution and what the next evolution adds, from the
        /// evolution table's properties and propertiesValue lists.
        /// </summary>
        public void SetEvolutionProp(PetInfo pet)
        {
            propInfoDic = GetEvolutionProp(pet.Id, pet.quality);
            addPropInfoDic.Clear();
            foreach (KeyValuePair<PropE, int> next in GetEvolutionProp(pet.Id, pet.quality + 1))
            {
                int add = next.Value - GetProp(next.Key);
                if (add != 0)
                {
                    addPropInfoDic[next.Key] = add;
                }
            }
        }

        private static Dictionary<PropE, int> GetEvolutionProp(int petId, int quality)
        {
            Dictionary<PropE, int> props = new Dictionary<PropE, int>();
            s_pet_evolution_info.s_pet_evolution_info_data evo = CommonTools.getPetEvolution(petId, quality);
            if (evo != null && !string.IsNullOrEmpty(evo.properties))
            {
                string[] ids = evo.properties.Split(',');
                string[] values = evo.propertiesValue.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    props[(PropE)int.Parse(ids[i])] = int.Parse(values[i]);
                }
            }
            return props;
        }

        public int GetProp(PropE prop)
        {
            int value;
            propInfoDic.TryGetValue(prop, out value);
            return value;
        }

        public int GetAddProp(PropE prop)
        {
            int value;
            addPropInfoDic.TryGetValue(prop, out value);
            return value;
        }
    }
}
