/*
 * Forwards drag deltas on the page background to the shared map instance.
 */
using UnityEngine;

public class SinglePveMapPageController : MonoBehaviour {

    void OnDrag(Vector2 delta)
    {
        SinglePveMap.Instance.OnDrag(delta);
    }
}
