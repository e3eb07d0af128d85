using UnityEngine;

/// <summary>
/// The view of the "CommonInput" prefab: a title and a text field.
/// </summary>
public class CommonInput : MonoBehaviour
{
    public static CommonInput Instance = null;

    public UILabel title;
    public UIInput input;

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
