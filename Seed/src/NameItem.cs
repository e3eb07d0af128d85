using UnityEngine;

/// <summary>
/// The name shown over an actor's head, on a background sized to it.
/// </summary>
public class NameItem : MonoBehaviour
{
    public UILabel Name;
    public UISprite Bg;

    public string RoleName
    {
        get { return Name.text; }
        set { Name.text = value; }
    }
}
