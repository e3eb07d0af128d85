using UnityEngine;

/// <summary>
/// Coin and soul cost readout. It has two progress-bar sprites.
/// </summary>
public class WeaponCoinItem : MonoBehaviour
{
    public UILabel soulvalue;           // 魂魄值

    public UILabel coin;                // 铜币

    public UILabel count;               // 数量

    public UISprite soulused;           // 学习条

    public UISprite coinused;           // 铜币消耗条

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
