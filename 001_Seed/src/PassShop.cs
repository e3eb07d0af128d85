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

    private List<GameObject> items = new List<GameObject>();

    void Awake()
    {
        Instance = this;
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
        foreach (GameObject go in items)
        {
            Destroy(go);
        }
        items.Clear();
        controller.clearItems();
        foreach (int id in shopIds)
        {
            GameObject go = Instantiate(item.gameObject) as GameObject;
            go.name = "item" + id;
            go.transform.parent = controller.transform;
            go.SetActive(true);
            go.GetComponent<NGUIButtonEvent>().Tag = id.ToString();
            controller.addItem(go.transform, false);
            items.Add(go);
        }
        numberLabel.text = number.ToString();
    }
}
