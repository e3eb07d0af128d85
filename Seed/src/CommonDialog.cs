using UnityEngine;

/// <summary>
/// The view of the "CommonDialog" prefab: a title, a message, one button and a close button.
/// </summary>
public class CommonDialog : MonoBehaviour
{
    public static CommonDialog Instance = null;

    public UILabel lblTitle;
    public UILabel lblText;
    public UILabel lblButton;
    public GameObject closeButton;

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

    public void SetInfo(string text, string title, string button, bool showClose)
    {
        lblText.text = text;
        lblTitle.text = title;
        lblButton.text = button;
        closeButton.SetActive(showClose);
    }
}
