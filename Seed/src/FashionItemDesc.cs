/*
 * Plain holder for an id, a description label and a button.
 */
using UnityEngine;

public class FashionItemDesc : MonoBehaviour
{

    public int fashionid;
    public UILabel description;
    public Transform button;
}
