/*
 * Sets a static Instance in Awake, so portal items can reach this screen's items control and
 * forward drags to it.
 */
using UnityEngine;

public class MapPortal : MonoBehaviour {

    public static MapPortal Instance=null;

    public MapPortalItemsControl mapPortalItemsControl;

    void Awake()
    {
        Instance = this;
    }
	
}
