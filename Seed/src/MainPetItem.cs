/*
 * A pet slot with an icon, damage text and a health fill. SetHp clamps the fraction to 0..1 and
 * switches Enable. Enable keeps its state in the HP bar's scale: scale one means active, and scale
 * zero shows the "_cool" texture and hides the bar.
 */
using UnityEngine;

public class MainPetItem : MonoBehaviour
{
    public long serverId;
    public DynamicTexture PetIcon;
    public Transform HpTrans;
    public UISprite PetHp;
    public UILabel Damage;

    public string PetTexture = string.Empty;

    public void SetDamage(string value)
    {
        Damage.text = value;
    }

    public void SetHp(float hp)
    {
        if (hp < 0)
        {
            hp = 0;
        }
        else if (hp > 1)
        {
            hp = 1;
        }

        PetHp.fillAmount = hp;

        // Enable is written only when the state changes, so the texture is not reloaded on every
        // HP update.
        if (hp > 0 && !Enable)
        {
            Enable = true;
        }
        else if (hp <= 0 && Enable)
        {
            Enable = false;
        }
    }

    public bool Enable
    {
        get
        {
            // Any scale other than exactly Vector3.one reads as disabled.
            return HpTrans.transform.localScale == Vector3.one;
        }

        set
        {
            if (value)
            {
                PetIcon.SetTexture(PetTexture);
                HpTrans.transform.localScale = Vector3.one;
            }
            else
            {
                PetIcon.SetTexture(PetTexture + "_cool");
                HpTrans.transform.localScale = Vector3.zero;
            }
        }
    }
}
