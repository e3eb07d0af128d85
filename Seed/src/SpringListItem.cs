/*
 * Plain record tying a game object to its layer, index and parent transform, all set in the
 * constructor.
 */
using UnityEngine;

public class SpringListItem {

    public  int layer;
    public int index;
    public GameObject obj;
    public Transform parent;

    public SpringListItem(int lay, int ind, GameObject o, Transform pare)
    {
        layer = lay;
        index = ind;
        obj = o;
        parent = pare;
    }
}
