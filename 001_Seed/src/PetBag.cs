using UnityEngine;

/// <summary>
/// The pet bag screen: the power of the pet on show.
/// </summary>
public class PetBag : MonoBehaviour
{
    public static PetBag Instance = null;

    public UILabel powerLab;

    void Awake()
    {
        Instance = this;
    }
}
