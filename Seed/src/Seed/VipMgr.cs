/*
 * Keeps the player's VIP level info, the current VIP page and one state entry per VIP level.
 * InitItemState rebuilds the list with levels 1 up to one less than the s_vip_info record count,
 * all at state 0. UpdateStateByLevel then sets state 1 on every level up to a given level, and
 * UpdateState sets state 2 on the current page's level. UpdateStateByLevel leaves entries at state
 * 2 unchanged.
 */
using System.Collections;

namespace Seed
{
    public class VipInfo
    {
        public int level;

        public int exp;
    }

    public class VipItemInfo
    {
        public int level;

        public int state;
    }

    public class VipMgr
    {
        /// <summary>
        /// Holds VipItemInfo objects in insertion order; lookups cast each element back.
        /// </summary>
        private ArrayList VipItemList = new ArrayList();

        private VipInfo curVipInfo = new VipInfo();

        private int curVipPage = 1;

        private static VipMgr instance = null;

        public bool bSend;

        public static VipMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VipMgr();
                }
                return instance;
            }
        }

        public VipInfo CurVipInfo
        {
            get
            {
                return curVipInfo;
            }
            set
            {
                curVipInfo = value;
            }
        }

        public int CurVipPage
        {
            get
            {
                return curVipPage;
            }
            set
            {
                curVipPage = value;
            }
        }

        public void AddVipItem(VipItemInfo info)
        {
            VipItemList.Add(info);
        }

        public void ClearVipList()
        {
            VipItemList.Clear();
        }

        /// <summary>
        /// A linear search that returns the first entry with that level, or null if there is none.
        /// </summary>
        public VipItemInfo GetVipItemByLevel(int lvl)
        {
            for (int i = 0; i < VipItemList.Count; i++)
            {
                VipItemInfo vipItemInfo = (VipItemInfo)VipItemList[i];
                if (lvl == vipItemInfo.level)
                {
                    return vipItemInfo;
                }
            }
            return null;
        }

        public void UpdateState()
        {
            // Page 0 is treated as level 1.
            if (curVipPage == 0)
            {
                VipItemInfo vipItemByLevel = GetVipItemByLevel(curVipPage + 1);
                if (vipItemByLevel != null)
                {
                    vipItemByLevel.state = 2;
                }
            }
            else
            {
                VipItemInfo vipItemByLevel2 = GetVipItemByLevel(curVipPage);
                if (vipItemByLevel2 != null)
                {
                    vipItemByLevel2.state = 2;
                }
            }
        }

        public void UpdateStateByLevel(int lvl)
        {
            for (int i = 0; i < VipItemList.Count; i++)
            {
                VipItemInfo vipItemInfo = (VipItemInfo)VipItemList[i];
                // Example: lvl 3 sets levels 1, 2 and 3 to state 1 unless they are already at 2.
                if (vipItemInfo.state != 2 && lvl >= vipItemInfo.level)
                {
                    vipItemInfo.state = 1;
                }
            }
        }

        public void InitItemState()
        {
            ClearVipList();
            // Creates one fewer entry than the table has records; for example, 11 records give
            // levels 1 to 10.
            int dataCount = s_vip_info.GetDataCount() - 1;
            for (int i = 0; i < dataCount; i++)
            {
                VipItemInfo info = new VipItemInfo
                {
                    level = i + 1,
                    state = 0
                };
                // Adds through the singleton, so the entries land in Instance's list.
                Instance.AddVipItem(info);
            }
        }
    }
}
