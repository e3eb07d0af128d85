using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The two artifacts (the role's and the pet's) and their daily arena rewards. Each artifact
    /// has a step (grade) and the infusions made in it (num of total); a property shows its step
    /// value plus what each infusion added, and the next step's values are listed beside it.
    /// </summary>
    class WeaponMgr
    {
        private static WeaponMgr instance = null;
        public static WeaponMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WeaponMgr();
                }
                return instance;
            }
        }

        // the pet's artifact steps are the rows of this career
        public const int PetCareer = 5;

        public int single_level = 0;
        public int single_reward = 0;
        public int team_level = 0;
        public int team_reward = 0;
        public int diamond_times = 0;
        public WeaponInfo weapon_role = new WeaponInfo() { type = (int)WeaponType.Role };
        public WeaponInfo weapon_pet = new WeaponInfo() { type = (int)WeaponType.Pet };
        // the artifact on show (WeaponType)
        public int weapon_Type = (int)WeaponType.Role;
        // how the last infusion was paid: 1 gold, 2 diamonds
        public int type = 1;

        public List<WeaponPropInfo> rolePropList = new List<WeaponPropInfo>();
        public List<WeaponPropInfo> petPropList = new List<WeaponPropInfo>();
        public List<WeaponPropInfo> nextRolePropList = new List<WeaponPropInfo>();
        public List<WeaponPropInfo> nextPetPropList = new List<WeaponPropInfo>();

        public WeaponInfo CurWeapon
        {
            get { return weapon_Type == (int)WeaponType.Role ? weapon_role : weapon_pet; }
        }

        public List<WeaponPropInfo> CurPropList
        {
            get { return weapon_Type == (int)WeaponType.Role ? rolePropList : petPropList; }
        }

        public List<WeaponPropInfo> CurNextPropList
        {
            get { return weapon_Type == (int)WeaponType.Role ? nextRolePropList : nextPetPropList; }
        }

        public void ClearRoleProp()
        {
            rolePropList.Clear();
        }

        public void ClearPetProp()
        {
            petPropList.Clear();
        }

        public void ClearNextRoleProp()
        {
            nextRolePropList.Clear();
        }

        public void ClearNextPetProp()
        {
            nextPetPropList.Clear();
        }

        /// <summary>
        /// The step row of an artifact, or null past the last step.
        /// </summary>
        public s_expression_info.s_expression_info_data GetStep(WeaponInfo info, int grade)
        {
            int career = info == weapon_role ? App.game.localUserData.Career : PetCareer;
            List<s_expression_info.s_expression_info_data> data = s_expression_info.GetDataByQuery(new string[] { "requireCareer", "stepNum" }, new string[] { "==", "==" }, new string[] { career.ToString(), grade.ToString() });
            return data.Count > 0 ? data[0] : null;
        }

        /// <summary>
        /// Fills the name, icon and size of both artifacts' steps and the property lists that are
        /// empty, then the current values.
        /// </summary>
        public void UpdataProp()
        {
            FillWeapon(weapon_role, rolePropList, nextRolePropList);
            FillWeapon(weapon_pet, petPropList, nextPetPropList);
            UpdateCurProp();
        }

        /// <summary>
        /// A property's value is its step value plus one growth per infusion made.
        /// </summary>
        public void UpdateCurProp()
        {
            foreach (WeaponPropInfo prop in rolePropList)
            {
                prop.num = weapon_role.num;
            }
            foreach (WeaponPropInfo prop in petPropList)
            {
                prop.num = weapon_pet.num;
            }
        }

        public static int PropValue(WeaponPropInfo prop)
        {
            return prop.value + prop.addvalue * prop.num;
        }

        private void FillWeapon(WeaponInfo info, List<WeaponPropInfo> props, List<WeaponPropInfo> nextProps)
        {
            s_expression_info.s_expression_info_data step = GetStep(info, info.grade);
            if (step == null)
            {
                return;
            }
            info.name = App.game.multiLangMgr.GetText(step.name);
            info.icon = step.icon;
            info.total = step.num;
            if (props.Count == 0)
            {
                FillProps(step, info.total, props);
            }
            s_expression_info.s_expression_info_data next = GetStep(info, info.grade + 1);
            if (nextProps.Count == 0 && next != null)
            {
                FillProps(next, next.num, nextProps);
            }
        }

        private static void FillProps(s_expression_info.s_expression_info_data step, int total, List<WeaponPropInfo> props)
        {
            string[] ids = step.properties.Split(',');
            string[] values = step.propertiesValue.Split(',');
            string[] grows = step.growValue.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                WeaponPropInfo prop = new WeaponPropInfo();
                prop.type = int.Parse(ids[i]);
                prop.name = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(prop.type).name);
                prop.value = int.Parse(values[i]);
                prop.addvalue = int.Parse(grows[i]);
                prop.total = prop.value + prop.addvalue * total;
                props.Add(prop);
            }
        }
    }
}
