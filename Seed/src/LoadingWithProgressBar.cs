using UnityEngine;

/// <summary>
/// The loading cover with its title, shown while the game connects or a scene loads.
/// </summary>
public class LoadingWithProgressBar : MonoBehaviour
{
    public static LoadingWithProgressBar Instance = null;

    /// <summary>
    /// Set when the sign-in leads on into the game, so the cover is the way into it.
    /// </summary>
    public static bool enterGame = false;

    public UILabel title;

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
