using UnityEngine;

/// <summary>
/// The view of the "PetDefendPage" prefab: the title of the defence page shown.
/// </summary>
public class PetDefendPage : MonoBehaviour
{
    public static PetDefendPage Instance = null;

    public UILabel Title;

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
