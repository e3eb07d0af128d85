using UnityEngine;

/// <summary>
/// The view of the "PetEvolutionSuccess" prefab: the skill the evolution unlocks (now and next
/// level) and one label a stat it raised.
/// </summary>
public class PetEvolutionSuccess : MonoBehaviour
{
    public static PetEvolutionSuccess Instance = null;

    public Transform SkillTran;
    public UISprite curSkillBg;
    public UILabel curLvLab;
    public UISprite nextSkillBg;
    public UILabel nextLvLab;
    public UILabel[] prop = new UILabel[6];

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
