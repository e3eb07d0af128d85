using UnityEngine;

/// <summary>
/// The daily artifact reward of one arena (single or team): the arena level reached and the
/// reward it brings.
/// </summary>
public class CompetitiveItem : MonoBehaviour
{
    public UILabel level;

    public UILabel reward;
}
