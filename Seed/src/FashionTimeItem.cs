/*
 * Holds the widgets, ids and two buttons of one timed list entry, and forwards drags made on it to
 * a panel controller on Profile.Instance so the drag reaches the surrounding panel.
 */
using UnityEngine;

public class FashionTimeItem : MonoBehaviour
{ 

    public DynamicTexture icon;
    public UISprite bg;
    public UISprite limit;
    public UISprite forever;
    public UILabel count;
    public UILabel buttonlabel;
    public UILabel day1;
    public UILabel day2;
    public NGUIButtonEvent buybutton;
    public NGUIButtonEvent delaybutton;
    public UILabel time;
    public int id;
    public int type;
    public int itemid;
    public UILabel itemname;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Same routing as the other items: type 1 and 2 pick a controller, and any other value is
    /// ignored.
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
