using UnityEngine;

/// <summary>
/// The start dialog: a start button with its effects, the version, and a window that carries an
/// account over from another device (account id and password).
/// </summary>
public class JapanLoginDialog : MonoBehaviour
{
    public static JapanLoginDialog Instance = null;

    public UIInput Login_Name;
    public UIInput Login_Password;
    public UILabel versionLab;
    public GameObject loginEffect;
    public GameObject startEffect;
    public GameObject enterWindow;
    public GameObject inheritWindow;

    void Awake()
    {
        Instance = this;
        // As the prefab holds them: the account fields inside the carry-over window.
        Login_Name.transform.parent = inheritWindow.transform;
        Login_Password.transform.parent = inheritWindow.transform;
        startEffect.SetActive(false);
        inheritWindow.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetVersionUI(string version)
    {
        versionLab.text = version;
    }

    public void showLoginEffect(bool show)
    {
        loginEffect.SetActive(show);
    }

    public void showStartEffect(bool show)
    {
        startEffect.SetActive(show);
    }

    public void showEnterWindow(bool show)
    {
        enterWindow.SetActive(show);
    }

    public void showInheritWindow(bool show)
    {
        inheritWindow.SetActive(show);
    }
}
