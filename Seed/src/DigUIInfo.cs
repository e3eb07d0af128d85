using UnityEngine;

/// <summary>
/// Plain data holders the dig manager fills for the dig screen.
/// </summary>
public class DigUIInfo
{
    /// <summary>
    /// A place on the dig ground where a working pet is shown.
    /// </summary>
    public class WorkShow
    {
        public bool isWork;
        public Vector2 pos;
    }

    /// <summary>
    /// A work slot: its tip, where its pet is shown and the pet seated in it (petBoxId -1: none).
    /// </summary>
    public class WorkButton
    {
        public string tip = string.Empty;
        public int workShowId;
        public string workerIcon = string.Empty;
        public string workerBg = string.Empty;
        public int fight;
        public int petBoxId = -1;
        public bool isLock;
    }

    /// <summary>
    /// A pet to seat, and the slot it works in (workBoxId -1: idle).
    /// </summary>
    public class Pet
    {
        public string icon = string.Empty;
        public string bg = string.Empty;
        public int fight;
        public bool isWork;
        public int workBoxId = -1;
    }

    public class Reward
    {
        public string icon = string.Empty;
        public string bg = string.Empty;
        public string name = string.Empty;
        public int itemId;
        public int itemType;
        public int numb;
        public bool fragment;
    }
}
