using UnityEngine;

/// <summary>
/// Refresh panel reached through the static Instance; Coin writes straight into the coin label.
/// </summary>
public class ExpTaskRefresh : MonoBehaviour
{

    public static ExpTaskRefresh Instance = null;
    public UILabel coin;
    public string Coin
    {
        set { coin.text = value; }
    }
    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
