/*
 * Shows a type label and a message shifted right by spaceCount leading spaces.
 */
using UnityEngine;

public class HomelandMolestItem : MonoBehaviour {

	public int spaceCount;
	public UILabel molestTypeLabel;
	public UILabel messageLabel;

	public void setMolestType(string type)
	{
		molestTypeLabel.text = type;
	}

	public void setMessage(string message)
	{
		// Starts as null, so a spaceCount of zero leaves the message as is; with 3, "hi" becomes "
		// hi".
		string blank = null;
		for (int i=0; i<spaceCount; i++) 
		{
			blank = blank + " ";
		}
		messageLabel.text = blank + message;
	}
}
