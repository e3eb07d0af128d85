using UnityEngine;

public class MultiFightItem : MonoBehaviour {

	public long itemid;

	public UILabel desc1;
	public UILabel desc2;

	public int id;
	public UISprite selBg;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnDrag(Vector2 delta)
	{
        // Forwards the drag to the shared panel so dragging a row scrolls the list.
        MultiFightUI.Instance.uiPanelController.OnDrag(delta);
	}
}
