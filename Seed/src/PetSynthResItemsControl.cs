using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of pet equipment a synthesis can start from, on the synthesis screen: a row a piece,
/// which sends "PetEquipSynthesise_Select" with its index.
/// </summary>
public class PetSynthResItemsControl : MonoBehaviour
{
    public UILabel itemCopy;

    private LabelRows rows;

    void Awake()
    {
        rows = new LabelRows(itemCopy, "PetEquipSynthesise_Select", 60f);
    }

    public void SetItems(List<string> names)
    {
        rows.SetTexts(names);
    }
}
