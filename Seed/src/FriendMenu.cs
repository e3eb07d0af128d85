/*
 * Positions the transform Trans at a given world point, letting a fresh clone of createPos convert
 * that point into the space of Trans's parent.
 */
using UnityEngine;

public class FriendMenu : MonoBehaviour {
    public static FriendMenu Instance = null;
    public UILabel label1;
    public UISprite bg1;
    public NGUIButtonEvent button1;
    public NGUIButtonEvent button2;
    public GameObject createPos;
    public Transform Trans;
    void Awake()
    { 
        Instance = this; 
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SetPos(Vector3 pos)
    {
        GameObject temp = Instantiate(createPos) as GameObject;
        temp.transform.localScale = Vector3.zero;
        temp.transform.position = new Vector3(pos.x, pos.y, 0);
        // Setting parent keeps the world position, so the clone's localPosition is the point in
        // the parent's space; z is forced to 0 on both sides.
        temp.transform.parent = Trans.parent;
        pos = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 0);
        Trans.localPosition = pos;
    }
}
