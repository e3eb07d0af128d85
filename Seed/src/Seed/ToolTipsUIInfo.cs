/*
 * Plain data classes that a tooltip view reads for items, equipment, skills and titles. Every
 * field holds ready text except the skill cooldown, which is an int.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// What a tooltip shows, one class for each kind of tip; ToolTipsMgr fills them.
    /// </summary>
    public class ToolTipsUIInfo
    {
        public class ItemTipsInfo
        {
            public string name;
            public string titleName;
            public string type;
            public string lv;
            public string describe1;
            public string describe2;
        }

        public class EquipTipsInfo
        {
            public string name;
            public string titleName;
            public string job;
            public string type;
            public string lv;
            /// <summary>
            /// The lists start empty, so a filler only adds lines, and a tip with no attributes
            /// shows none.
            /// </summary>
            public List<string> baseAttributeList = new List<string>();
            public List<string> addAttributeList = new List<string>();
            public string describe;
        }

        public class skillTipsInfo
        {
            public string name;
            public string type;
            public string level;
            public int cooldown;
            public string curLevelDescribe;
            public string nextLevelDescribe;
            public string premise;
        }

        public class TitleTipsInfo
        {
            public string time;
            public string describe;
            /// <summary>
            /// Starts empty, like the equipment lists.
            /// </summary>
            public List<string> attributeList = new List<string>();
        }
    }
}
