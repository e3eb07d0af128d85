using UnityEngine;

/// <summary>
/// A row of the event overlay's list (a boss fight's damage ranking): who and what.
/// </summary>
public class MainActivityItem : MonoBehaviour
{
	public long itemid;
	public UILabel desc1;
	public UILabel desc2;
}
