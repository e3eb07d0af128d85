/*
 * When bmove is raised, the next Update starts a linear iTween move to aimTrans's local position
 * over Circle seconds. On completion the object returns to the position Awake recorded, rescales
 * to one and deactivates, ready to play again.
 */
using UnityEngine;

public class CardEffect : MonoBehaviour {
    public int id;
    public bool bmove;

    public Transform aimTrans;
    public Vector3 pos = Vector3.zero;
    public float Circle = 0.8f;

	void Awake () {
        pos = transform.localPosition;
	}
	
	void Start ()
    {
	
	}

	void Update () {
        if (bmove)
        {
            MoveToAim();
            bmove = false;
        }
	}

    public void MoveToAim()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", aimTrans.localPosition, "islocal", true, "time", Circle, "easetype", iTween.EaseType.linear, "oncomplete", "OnMoveComplete"));
    }

    void OnMoveComplete()
    {
        gameObject.transform.localPosition = pos;
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.SetActive(false);
    }
}
