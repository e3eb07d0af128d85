using UnityEngine;

public class ProfileModelControl : MonoBehaviour {


	// the project's delModelControl (Delegates.cs), which the screens hand in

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
