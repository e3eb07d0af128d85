/*
 * Exposes the label fields of a one-key strengthening panel through a static Instance set in
 * Awake, with no logic of its own.
 */
using UnityEngine;

public class EquipOneKeyStrength : MonoBehaviour
{
    public static EquipOneKeyStrength Instance = null;
    public UILabel CurRankLab;
    public UILabel NextRankLab;
    public UILabel CoinLab;
    public UILabel ResLab;
    public UILabel Res1Lab;

    void Awake()
    {
        Instance = this;
    }
}
