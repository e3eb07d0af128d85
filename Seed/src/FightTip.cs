using UnityEngine;

/// <summary>
/// Battle tip display reached through the static Instance; holds the icon and value labels.
/// </summary>
public class FightTip : MonoBehaviour {

    public static FightTip Instance = null;
    public UISprite icon;
    public UILabel Value;
    public UILabel upvalue;
    public UILabel downvalue;
    public UISprite upbg;
    public Transform iconTra;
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
}
