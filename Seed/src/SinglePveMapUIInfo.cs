/*
 * Plain data holders for the PvE map screens; their string fields start empty rather than null.
 */
using UnityEngine;

public class SinglePveMapUIInfo
{
    /// <summary>
    /// One map node, passed field by field to SinglePveMapItem.SetInfo.
    /// </summary>
    public class MapItem
    {
        public int id;
        public string passName = string.Empty;
        public string iconName = string.Empty;
        public string bgName = string.Empty;
        public int starNumb;
        public bool isSelect;
        public bool isActive;
        public Vector2 mapPosition = Vector2.zero;
        public int passType;
        public bool star1;
        public bool star2;
        public bool star3;
    }

    /// <summary>
    /// One reward or star reward, passed to SinglePveMapInfoItem.SetInfo; isGet is only read for
    /// star rewards.
    /// </summary>
    public class MapInfoItem
    {
        public int itemId;
        public int itemType;
        public string iconName = string.Empty;
        public string itemName = string.Empty;
        public string bgName = string.Empty;
        public int numb;
        public bool fragmentFlag;
        public bool isGet;
    }

    /// <summary>
    /// One star gift, passed to SinglePveMapStarGiftItem.SetInfo.
    /// </summary>
    public class StarGift
    {
        public int itemId;
        public int itemType;
        public string itemName = string.Empty;
        public string bgName = string.Empty;
        public string iconName = string.Empty;
        public int numb;
        public bool fragmentFlag;
    }
}
