using UnityEngine;

/// <summary>
/// The view of the "SelectDialog" prefab: a title, a message and two buttons.
/// </summary>
public class SelectDialog : MonoBehaviour
{
    public static SelectDialog Instance = null;

    public UILabel lblTitle;
    public UILabel lblText;
    public UILabel lblButton1;
    public UILabel lblButton2;
    public GameObject button1;
    public GameObject button2;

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

    /// <summary>
    /// A null button2 hides the second button and moves the first to the middle.
    /// </summary>
    public void SetInfo(string text, string title, string button1Text, string button2Text)
    {
        lblText.text = text;
        lblTitle.text = title;
        lblButton1.text = button1Text;
        lblButton2.text = button2Text;
        button2.SetActive(button2Text != null);
        if (button2Text == null)
        {
            Vector3 pos = button1.transform.localPosition;
            button1.transform.localPosition = new Vector3(0f, pos.y, pos.z);
        }
    }
}
