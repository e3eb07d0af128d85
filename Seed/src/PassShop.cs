using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "PassShop" prefab: one buy button per good on sale (its Tag the shop id) and
/// the shop's number.
/// </summary>
public class PassShop : MonoBehaviour
{
    public static PassShop Instance = null;

    public NGUIButtonEvent item;
    public ScrollViewController controller;
    public UILabel numberLabel;

    void Awake()
    {
        Instance = this;
        // The prefab's good button buys it; its shop id is the tag.
        item.EventName = "PassShop_buy";
        item.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetItems(List<int> shopIds, int number)
    {
        foreach (Transform t in controller.itemList)
        {
            Destroy(t.gameObject);
        }
        controller.clearItems();
        foreach (int id in shopIds)
        {
            GameObject go = Instantiate(item.gameObject) as GameObject;
            go.name = "item" + id;
            go.transform.parent = controller.transform;
            go.SetActive(true);
            go.GetComponent<NGUIButtonEvent>().Tag = id.ToString();
            controller.addItem(go.transform, false);
        }
        numberLabel.text = number.ToString();
    }
}
