using UnityEngine;

/// <summary>
/// The offer to download the rest of the game's resources: the size left.
/// </summary>
public class PackageDownLoad : MonoBehaviour
{
    public static PackageDownLoad Instance = null;

    public UILabel sizeLab;

    void Awake()
    {
        Instance = this;
    }
}
