using UnityEngine;

/// <summary>
/// Account login (name, password) and registration (name, password twice).
/// </summary>
public class LoginAndRegisterDialog : MonoBehaviour
{
    public static LoginAndRegisterDialog Instance = null;

    public UIInput Login_Name;
    public UIInput Login_Password;
    public UIInput Register_Name;
    public UIInput Register_Password;
    public UIInput Register_RePassword;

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
