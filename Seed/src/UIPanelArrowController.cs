using UnityEngine;

/// <summary>
/// A clicked arrow pushes the linked panel by a fixed step.
/// </summary>
public class UIPanelArrowController : MonoBehaviour {

	public UIPanelController uipanel;
	public Vector2 delta = new Vector2(0,0);
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		Debug.Log("---------->");
        // This goes through the normal drag path, so inertia and edge handling apply.
        uipanel.OnDrag(delta);
	}

}
