/*
 * One row in the pet equipment list. Setters push the name, owner, icon and quality background
 * into widgets, and the state setters show or hide parts by scale or by enabled. Drags are
 * forwarded to the panel so dragging a row scrolls the list. InitDealEventId copies ItemID into
 * the tags of the row and both buttons, so it must follow the assignment of ItemID, as
 * PetEquipItemsControl does.
 */
using UnityEngine;

public class PetEquipItem : MonoBehaviour {

    public DynamicTexture Icon;
    public UISprite qulity;
    public UIPanelController PanelController;
    public Transform UndressBtnTran;
    public Transform WearBtnTran;
    public Transform ownTran;
    public UISprite upBg;
    public UILabel equipName;
    public UILabel ownName;

    /// <summary>
    /// −1 until the list control assigns the row index.
    /// </summary>
    public int ItemID = -1;

    public string Name
    {
        set
        {
            equipName.text = value;
        }
    }

    public string OwnName
    {
        set
        {
            ownName.text = value;
        }
    }

    public void SetIconBg(string icon)
    {        
        qulity.spriteName = icon;     
    }
    
    public void SetIcon(string icon)
    {        
        Icon.SetTexture(icon);        
    }

    public void SetUp(bool isUp)
    {
        upBg.enabled = isUp;
    }


    /// <summary>
    /// 1 shows the wear button and 2 shows the undress button. Any other value leaves both as they
    /// were.
    /// </summary>
    public void SetStatus(int status)
    {
        if (status == 1)
        {
            WearBtnTran.localScale = Vector3.one;
            UndressBtnTran.localScale = Vector3.zero;
        }
        if (status == 2)
        {
            WearBtnTran.localScale = Vector3.zero;
            UndressBtnTran.localScale = Vector3.one;
        }
    }

    public void SetOwn(bool isOwn)
    {
        if (isOwn)
        {ownTran.localScale=Vector3.one;}
        else
        {ownTran.localScale=Vector3.zero;}
    }


    void OnDrag(Vector2 delta)
    {
        PanelController.OnDrag(delta);
    }


    /// <summary>
    /// All three handlers receive the same row index as a string tag.
    /// </summary>
    public void InitDealEventId()
    {
        transform.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
        UndressBtnTran.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
        WearBtnTran.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
    }
}
