/*
 * Chat line that shows a sender name and a message, and caches the message label's height.
 */
using UnityEngine;

public class TeamMessageItem : MonoBehaviour
{
	public UILabel name;
	public UILabel message;
	private int messageHeight;
	
	
	public void setName(string userName)
	{
		name.text = userName;
	}
	
	public void setMessage(string msg)
	{
		message.text = msg;
		// The height is read right after the text is set, so it matches the latest message.
		messageHeight = message.height;
	}

    public int getMessageHeight()
    {
        return messageHeight;
    }
}
