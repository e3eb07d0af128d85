/*
 * Hit box over linked chat text. SetInfo sizes the collider right and down from its origin and
 * puts the event string in the button Tag, and drags pass through to the chat panel.
 */
using UnityEngine;

public class ChatMessageEvent : MonoBehaviour {

    public BoxCollider box;
    public NGUIButtonEvent buttonEvent;
    
	public void SetInfo(float width,float height,string eventStr)
    {
        box.center = new Vector3(width/2,height/-2,0);
        box.size = new Vector3(width,height,0);
        buttonEvent.Tag = eventStr;
    }

    public void OnDrag(Vector2 delta)
    {
        Chat.Instance.messageCol.OnDrag(delta);
    }
}
