/*
 * A page of item tiles; its tile count sets how many ids one page holds.
 */
using UnityEngine;

public class StrengthenItemsPage : MonoBehaviour {
    public StrengthenItem[] items;
    public int ItemsCountPerPage { get { return items.Length; } }
}
