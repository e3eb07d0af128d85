/*
 * One channel tab. SetInfo writes the name into every label, stores the type and passes it as the
 * button Tag. Select shows the active or inactive look by scale, depending on whether the type
 * matches.
 */
using UnityEngine;

public class ChatTag : MonoBehaviour {

    public UILabel[] tagNameLab = new UILabel[2];

    public Transform activeTra;
    public Transform DisActiveTra;

    public int type;

    public NGUIButtonEvent buttonEvent;
    
	public void SetInfo(string name,int typeId)
    {
        for (int i = 0; i < tagNameLab.Length; i++)
        {
            tagNameLab[i].text = name;
        }
        type = typeId;
        buttonEvent.Tag = typeId.ToString();
	}

    public void Select(int typeId)
    {
        if(type == typeId)
        {
            activeTra.localScale = Vector3.one;
            DisActiveTra.localScale = Vector3.zero;
        }
        else
        {
            activeTra.localScale = Vector3.zero;
            DisActiveTra.localScale = Vector3.one;
        }
    }

}
