using UnityEngine;

/// <summary>
/// The member list of the guild; its foot holds the leave (or, for the chairman, dissolve) button,
/// or, while a dissolve counts down, the button that calls it off.
/// </summary>
public class MyGuildMember : MyGuildList
{
	public GameObject dissolveButton;
	public GameObject cancelDissolveButton;

	public void SetDissolveButtonState(bool canDissolve)
	{
		dissolveButton.SetActive(canDissolve);
		cancelDissolveButton.SetActive(!canDissolve);
	}
}
