using UnityEngine;

/// <summary>
/// The courage boost dialog: what it does, its price in diamonds and the buy button, or the
/// limit notice once no more boosts can be bought.
/// </summary>
public class UpCourage : MonoBehaviour
{
    public static UpCourage Instance = null;

    public UILabel CourageDetails;
    public UILabel CourageNum;
    public UILabel CourageDamage;
    public UILabel Diamond;
    public UISprite icon;
    public GameObject Limit;
    public GameObject Button;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
