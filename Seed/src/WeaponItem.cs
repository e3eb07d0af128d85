using UnityEngine;

/// <summary>
/// One paged weapon card. Its id is the page it sits on.
/// </summary>
public class WeaponItem : MonoBehaviour
{
    public DynamicTexture icon;

    public DynamicTexture bg;

    public UILabel name;

    public int id;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Passes the drag up to the page control so that swiping over a card turns the page.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (Weapon.Instance.itemcontrol != null)
        {
            Weapon.Instance.itemcontrol.OnDrag(delta);
        }
    }
}
