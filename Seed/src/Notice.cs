using UnityEngine;

/// <summary>
/// The view of the "Notice" prefab: the system notice running across the top of the screen.
/// </summary>
public class Notice : MonoBehaviour
{
    public static Notice Instance = null;

    public UILabel noticeLab;

    void Awake()
    {
        Instance = this;
    }
}
