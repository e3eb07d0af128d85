/*
 * An equipment slot widget. SetUp and SetAdd toggle the upBg and addBg overlays through enabled,
 * and drags are forwarded to PanelController so dragging over a slot scrolls its list.
 */
using UnityEngine;

public class PetEquipmentItem : MonoBehaviour {


    public DynamicTexture Icon;
    public UISprite bg;
    public UISprite upBg;
    public UISprite addBg;
    public UIPanelController PanelController;


    void OnDrag(Vector2 delta)
    {
        PanelController.OnDrag(delta);
    }

    public void SetUp(bool isUp)
    {
        upBg.enabled = isUp;
    }

    public void SetAdd(bool isAdd)
    {
        addBg.enabled = isAdd;
    }
}
