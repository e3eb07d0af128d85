/*
 * Shows or hides one star by enabling only its light sprite; the back sprite stays visible.
 */
using UnityEngine;

public class SinglePveMapStarItem : MonoBehaviour {
    public UISprite light;
    public UISprite back;

    public void SetStar(bool isShow)
    {
        light.enabled = isShow;
    }
}
