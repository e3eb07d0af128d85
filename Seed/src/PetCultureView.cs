using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "PetCulture" prefab: the chosen rank and one row a trained stat.
/// </summary>
public class PetCultureView : MonoBehaviour
{
    public static PetCultureView Instance = null;

    public UILabel rank;
    public UILabel propCopy;

    private LabelRows props;

    void Awake()
    {
        Instance = this;
        props = new LabelRows(propCopy, string.Empty, 40f);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetProps(List<string> texts)
    {
        props.SetTexts(texts);
    }
}
