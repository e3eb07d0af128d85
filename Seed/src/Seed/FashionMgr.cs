using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The costumes of the role's career (items of FASHION_ITEM_TYPE) and which the role owns and
    /// wears; one costume a slot (weapon, chest) is worn and one a slot is tried on.
    /// </summary>
    class FashionMgr
    {
        private static FashionMgr instance = null;
        public static FashionMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FashionMgr();
                }
                return instance;
            }
        }

        public const int FASHION_ITEM_TYPE = 9;

        // the costume the last wear, take-off, extend or buy request was about
        public int CurFashionID = 0;

        private List<FashionInfo> fashionList = new List<FashionInfo>();

        /// <summary>
        /// Starts over from the career's costumes, none owned.
        /// </summary>
        public void ClearFashionList()
        {
            fashionList.Clear();
            List<s_item_info.s_item_info_data> items = s_item_info.GetDataByQuery(new string[] { "bigtype", "requireCareer" }, new string[] { "==", "==" }, new string[] { FASHION_ITEM_TYPE.ToString(), App.game.localUserData.Career.ToString() });
            items.Sort((a, b) => a.id.CompareTo(b.id));
            foreach (s_item_info.s_item_info_data item in items)
            {
                FashionInfo info = new FashionInfo();
                info.fashionid = item.id;
                info.type = item.smalltype;
                fashionList.Add(info);
            }
        }

        /// <summary>
        /// An owned costume takes the place of its catalog entry; its slot is the item's.
        /// </summary>
        public void AddFashion(FashionInfo info)
        {
            info.type = s_item_info.GetDataById(info.fashionid).smalltype;
            int index = fashionList.FindIndex(f => f.fashionid == info.fashionid);
            if (index >= 0)
            {
                fashionList[index] = info;
            }
            else
            {
                fashionList.Add(info);
            }
        }

        public FashionInfo GetFashionById(int id)
        {
            return fashionList.Find(f => f.fashionid == id);
        }

        public List<FashionInfo> GetFashionsByType(int type)
        {
            return fashionList.FindAll(f => f.type == type);
        }

        /// <summary>
        /// Another costume worn in the slot goes back to state (owned).
        /// </summary>
        public void UpdateFashionState(int id, int state, int type)
        {
            foreach (FashionInfo f in fashionList)
            {
                if (f.type == type && f.fashionid != id && f.state == 2)
                {
                    f.state = state;
                }
            }
        }

        /// <summary>
        /// The costume gets uistate; the others of the slot are no longer tried on.
        /// </summary>
        public void UpdateFashionUIState(int id, int uistate, int type)
        {
            foreach (FashionInfo f in fashionList)
            {
                if (f.type == type)
                {
                    f.uistate = f.fashionid == id ? uistate : 0;
                }
            }
        }
    }
}
