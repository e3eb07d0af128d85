/*
 * Holds one home entry's role and level display, passes drags on to the owning scroll view
 * controller, and shows the state object when the entry is occupied.
 */
using UnityEngine;

public class HomelandItem : MonoBehaviour
{
    public long id;

    public long roleid;
    public UILabel rolelevel;
    public UILabel rolename;
    public UISprite Icon;
    public GameObject state;

    public DynamicTexture homelevlbg;
    public UILabel homelevel;
    
	public ScrollViewController panelCtl;

	void Awake ()
    {
				
	}
	
	void Start ()
    {				
	}
	
    void OnDrag(Vector2 delta)
    {
        panelCtl.OnDrag(delta);
    }

    public void SetState(bool occupation)
    {
        state.SetActive(occupation);
    }

}
