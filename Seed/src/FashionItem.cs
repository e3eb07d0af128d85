/*
 * Holds the widgets of one list entry and passes drags made on it to a panel controller on
 * Profile.Instance, so the drag reaches the surrounding panel.
 */
using UnityEngine;

public class FashionItem : MonoBehaviour
{ 
    public DynamicTexture moneyicon;
    public DynamicTexture icon;
    public UILabel fashionname;
    public UILabel prop1;
    public UILabel prop2;
    public UILabel prop3;
    public UILabel money;
    public NGUIButtonEvent takeonbutton;
    public NGUIButtonEvent takeoffbutton;
    public GameObject tryobj;
    public int type;
    public int id;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// type picks the receiver: 1 goes to uiPanelController, 2 to wPanelController, and any other
    /// value drops the drag.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (type == 1)
        {
            Profile.Instance.uiPanelController.OnDrag(delta);
        }
        else if (type == 2)
        {
            Profile.Instance.wPanelController.OnDrag(delta);
        }
    }
}
