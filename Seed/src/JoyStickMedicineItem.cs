using UnityEngine;

/// <summary>
/// The potion button of the battle controls and how many potions are left.
/// </summary>
public class JoyStickMedicineItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite Bg;
    public UILabel Count;

    public int Num
    {
        set { Count.text = value.ToString(); }
    }
}
