/*
 * Plain data holders for the devour screen's three row types. Their fields line up with the
 * arguments of the setters on EquipmentDevourTag, EquipmentDevourResItem and
 * EquipmentDevourAddAttribute.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipmentDevourUIInfo
{
    public class Tag
    {
        public string itemName = string.Empty;
        public string itemIcon = string.Empty;
        public string itemBg = string.Empty;
        public int strengthLv;
        public List<string> devourNameList = new List<string>();
		/// <summary>
		/// Stays at -1 until a real type id is assigned.
		/// </summary>
		public int typeId=-1;
    }

    public class ResItem
    {
        public string itemIcon = string.Empty;
        public string itemBg = string.Empty;
        public string numb = string.Empty;
        public bool isSelect;
        public bool isFragment;
        public bool isUp;
    }

    public class Attribute
    {
        public int numb;
        public bool isActive;
        public string icon = string.Empty;
        public string actValue = string.Empty;
        public string unActValue = string.Empty;
    }
}
