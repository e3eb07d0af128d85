/*
 * Flies one effect object from a begin transform to an end transform with iTween, then runs the
 * caller's callback and destroys the effect. Access goes through the static Instance set in Awake.
 * Because the effect is destroyed after a flight, later Fly calls return at the null check.
 */
using UnityEngine;

public class FlyStar : MonoBehaviour {

    public static FlyStar Instance = null;
    public GameObject effect;
    public delegate void FinishStarMove();
    FinishStarMove finishStarMove;
    Transform originParent;
    void Awake()
    {
        Instance = this;
        originParent = effect.transform;
    }
    public void Fly(Transform begin, Transform end, FinishStarMove callback=null,float time=1.5f)
    {
        if (effect == null) return;
        // Deactivating first lets SetActive(true) below restart the effect.
        effect.SetActive(false);
        // Only one callback is held; a second Fly before completion replaces the first.
        finishStarMove = callback;
        if (begin != null)
        {
            effect.transform.parent = begin;
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localScale = Vector3.one;
        }
        // Reparenting keeps the world position, so the local position becomes the offset to end,
        // and the tween to local zero lands on end.
        effect.transform.parent = end;
        effect.SetActive(true);
        // oncompletetarget sends OnMoveComplete to this GameObject, which holds this component.
        iTween.MoveTo(effect, iTween.Hash("position", Vector3.zero, "time", time, "islocal", true,"oncomplete","OnMoveComplete","oncompletetarget",this.gameObject));
    }
    void OnMoveComplete()
    {
        if (finishStarMove != null)
        {
            finishStarMove();
        }
        finishStarMove = null;
        if (effect != null)
        {
            effect.transform.parent = originParent;
            Destroy(effect.gameObject);
        }
    }
}
