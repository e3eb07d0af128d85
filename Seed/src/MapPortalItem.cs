/*
 * One map portal entry with a scene name, level text, background texture and lock, enter and
 * current widgets. setState casts an int to the private enum: 0 is locked, with the level text and
 * the unopen button shown; 1 is open, with the enter button; 2 is current, with the current
 * marker. Any other value changes nothing. Drags are forwarded through MapPortal.Instance, so a
 * MapPortal must already be awake.
 */
using UnityEngine;

public class MapPortalItem : MonoBehaviour
{
    public UISprite Lock;
    public UILabel sceneName;
    public UILabel level;
    public GameObject enterBtn;
    public GameObject unOpenBtn;
    public GameObject curState;
    public DynamicTexture texture;

    private enum StateEnu
    {
        UnOpen,     //未开放
        Open,       //开放
        Current     //当前副本
    };


    void Update()
    {
    }

    public void setState(int state)
    {
        StateEnu stateEnu = (StateEnu)state;
        switch (stateEnu)
        {
            case StateEnu.UnOpen:
                this.Lock.enabled = true;
                this.level.enabled = true;
                this.enterBtn.SetActive(false);
                this.curState.SetActive(false);
                this.unOpenBtn.SetActive(true);
                break;
            case StateEnu.Open:
                this.Lock.enabled = false;
                this.level.enabled = false;
                this.enterBtn.SetActive(true);
                this.curState.SetActive(false);
                this.unOpenBtn.SetActive(false);
                break;
            case StateEnu.Current:
                this.Lock.enabled = false;
                this.level.enabled = false;
                this.enterBtn.SetActive(false);
                this.curState.SetActive(true);
                this.unOpenBtn.SetActive(false);
                break;
        }
    }

    public void SetLevel(string strLv)
    {
        // The level text is visible only in the UnOpen state.
        level.text = strLv;
    }

    public void SetName(string strName)
    {
        sceneName.text = strName;
    }

    public void SetSceneBg(string icon)
    {
        texture.SetTexture(icon);
    }

    void OnDrag(Vector2 delta)
    {

        MapPortal.Instance.mapPortalItemsControl.OnDrag(delta);
    }

}
