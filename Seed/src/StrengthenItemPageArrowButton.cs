/*
 * Turns a page by sending a fake 10-unit drag: Left sends a positive delta, which goes back a
 * page, and otherwise a negative one goes forward.
 */
using UnityEngine;

public class StrengthenItemPageArrowButton : MonoBehaviour {
    public bool Left;
	private void OnClick()
    {
        Vector2 delta = Vector2.zero;
        if (Left)
        {
            delta = new Vector2(10,0);
        }
        else
        {
            delta = new Vector2(-10,0);
        }
        IWantStrongerView.Instance.itemsGroup.OnDrag(delta);
	}
}
