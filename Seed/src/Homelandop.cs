/*
 * Forwards drags on this object to the assigned NGUI scroll view.
 */
using UnityEngine;

public class Homelandop : MonoBehaviour {

    public UIScrollView panelCtl;

    void Awake()
    {

    }

    void Start()
    {

    }

    void OnDrag(Vector2 delta)
    {
        panelCtl.Drag();
    }
}
