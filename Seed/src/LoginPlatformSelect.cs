using UnityEngine;

/// <summary>
/// The platform sign-in choice: guest login and the platform's own login.
/// </summary>
public class LoginPlatformSelect : MonoBehaviour
{
    public static LoginPlatformSelect Instance = null;

    public GameObject guestLogin;
    public GameObject mainLogin;

    void Awake()
    {
        Instance = this;
    }
}
