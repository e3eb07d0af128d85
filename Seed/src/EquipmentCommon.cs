/*
 * Shared numeric codes: item quality tiers numbered 1 to 6, and equipment slots numbered 1 to 6.
 */
using UnityEngine;

public class EquipmentCommon
{
    public enum EquipQuality_E
    {
        normal = 1,
        green = 2,
        blue = 3,
        purple = 4,
        orange = 5,
        yellow = 6,
    }

    public enum EquipPositionTypeE
    {
        WEAPON = 1,
        RING,
        HEAD,
        CHEST,
        SHOES,
        NECKLACE
    }
}
