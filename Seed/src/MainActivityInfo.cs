using UnityEngine;

/// <summary>
/// The event overlay's panel: time left, encouragement and the people taking part.
/// </summary>
public class MainActivityInfo : MonoBehaviour
{
	public UILabel time;
	public UILabel value;
	public UILabel peoplecount;
}
