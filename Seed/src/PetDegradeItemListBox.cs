using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pet list of the reset screen: one row a pet (name, step, level), the chosen one marked; a
/// row sends "PETDEGRADE_SELECTITEM" with its index.
/// </summary>
public class PetDegradeItemListBox : MonoBehaviour
{
    public UILabel itemCopy;

    private LabelRows rows;

    void Awake()
    {
        rows = new LabelRows(itemCopy, "PETDEGRADE_SELECTITEM", 80f);
    }

    public void UpdateView(List<PetDegradeView.PetDegradeItemInfo> pets, int currentIndex)
    {
        List<string> texts = new List<string>();
        for (int i = 0; i < pets.Count; i++)
        {
            texts.Add((i == currentIndex ? "> " : string.Empty) + pets[i].name + " " + pets[i].rank + " " + Seed.App.game.multiLangMgr.GetText("pet_level", pets[i].level));
        }
        rows.SetTexts(texts);
    }
}
