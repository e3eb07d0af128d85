using UnityEngine;

public class ProfileModelControl : MonoBehaviour {


	public delegate void delModelControl(Vector2 delta);

	public delModelControl ModelControl;

	public static ProfileModelControl Instance = null;
	
	void Awake() {
		ProfileModelControl.Instance = this;
	}
	/// <summary>
	/// Hands the drag delta to whoever set ModelControl; with nothing set, the drag is ignored.
	/// </summary>
	void OnDrag (Vector2 delta)
	{
		if (ModelControl != null) {
			ModelControl(delta);		
		}
	}
}
