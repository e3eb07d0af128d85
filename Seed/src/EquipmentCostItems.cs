/*
 * Builds a row of cost slots by cloning a template under the template's own parent. The clones are
 * kept in a list so the next build can destroy them first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EquipmentCostItems : MonoBehaviour {

    public GameObject CopyItem;
    public List<EquipmentCostItem> EquipmentCostItemsList = new List<EquipmentCostItem>();

    public static EquipmentCostItems Instance = null;
	void Awake() {
		Instance = this;
	}

    public void CreateItems(int count)
    {
        ClearItems();

        this.transform.localPosition = Vector3.zero;

        for (int i = 0; i < count; i++)
        {
            GameObject go = UnityEngine.Object.Instantiate(CopyItem) as GameObject;
            go.transform.parent = CopyItem.transform.parent;
            go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            // Clones sit 80 units apart, starting at the template's x, so item 2 lands at the
            // template's x plus 160.
            go.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x + i * 80, CopyItem.transform.localPosition.y, 0);
            EquipmentCostItem tempItem = go.GetComponent<EquipmentCostItem>();
            tempItem.Id = i;
            go.name = "item_" + i.ToString();
            EquipmentCostItemsList.Add(tempItem);
        }
        // The template stays in the scene as the source for clones, so it is hidden by zero scale
        // rather than destroyed.
        CopyItem.transform.localScale = Vector3.zero;
    }

    public void ClearCostsInfo()
    {
        // This only hides the template; clones already in the list stay in the scene.
        CopyItem.transform.localScale = Vector3.zero;
    }

    void ClearItems()
    {
        for (int i = 0; i < EquipmentCostItemsList.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate(EquipmentCostItemsList[i].gameObject);
        }
        EquipmentCostItemsList.Clear();
    }
    
}
