using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The menus the server has opened for the role and their hints on the main screen. A
    /// special hint (e.g. a new friend) is set by its function name, apart from the badge counts.
    /// </summary>
    class MenuMgr
    {
        public List<MenuInfo> MenuList = new List<MenuInfo>();
        private Dictionary<string, bool> specialHints = new Dictionary<string, bool>();

        public static bool JudgesDisplayHint(int id, int num)
        {
            return num > 0;
        }

        public static bool MenuListContains(List<MenuInfo> list, int id)
        {
            return list.Exists(menu => menu.Id == id);
        }

        public void Clear()
        {
            MenuList.Clear();
            specialHints.Clear();
        }

        /// <summary>
        /// Sets the badge count of the menu with this function and shows or hides its hint.
        /// </summary>
        public void SetMenuInfoNum(string function, int num)
        {
            foreach (MenuInfo menu in MenuList)
            {
                if (menu.Function == function)
                {
                    menu.Num = num;
                    SetHint(function, JudgesDisplayHint(menu.Id, num));
                }
            }
        }

        public void SpecialMenuHint(string function, bool show)
        {
            specialHints[function] = show;
            SetHint(function, show);
        }

        /// <summary>
        /// Puts the special hints back after the main screen has built its menus again.
        /// </summary>
        public void ExcuteSpecialMenuHint()
        {
            foreach (KeyValuePair<string, bool> hint in specialHints)
            {
                SetHint(hint.Key, hint.Value);
            }
        }

        /// <summary>
        /// Drops the menu with this function and builds the main screen's menus again.
        /// </summary>
        public void RemoveMenuList(string function)
        {
            if (MenuList.RemoveAll(menu => menu.Function == function) > 0)
            {
                MsgProfile.ResponseMenuInfo(null);
            }
        }

        private void SetHint(string function, bool show)
        {
            if (MainCityFunc.Instance != null)
            {
                MainCityFunc.Instance.SetAreaHint(function, show);
            }
        }
    }
}
