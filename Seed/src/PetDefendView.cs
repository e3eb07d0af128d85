using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "PetDefend" prefab: one row an opened defence page, the chosen page, and one
/// row a pet to set on it.
/// </summary>
public class PetDefendView : MonoBehaviour
{
    public static PetDefendView Instance = null;

    public UILabel page;
    public UILabel pageCopy;
    public UILabel petCopy;

    private LabelRows pages;
    private LabelRows pets;

    void Awake()
    {
        Instance = this;
        pages = new LabelRows(pageCopy, "PetDefend_Page", 50f);
        pets = new LabelRows(petCopy, "PetDefend_Set", 50f);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetRows(List<string> pageTexts, List<string> petTexts)
    {
        pages.SetTexts(pageTexts);
        pets.SetTexts(petTexts);
    }
}
