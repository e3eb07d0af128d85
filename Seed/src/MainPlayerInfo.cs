/*
 * Main-screen player panel. HP, MP, pet HP and experience are properties that map a 0..1 fraction
 * onto a sprite width or fill through PercentToVal components. Level, VIP, currency and energy are
 * text properties. Pet slots are kept by server id. Awake sets Instance and caches the sprites and
 * converters from the assigned transforms, so the fraction properties need Awake to have run. The
 * getters for Level, Vip, Money, Coin and RedDiamond parse the label text back, so they depend on
 * those labels holding plain numbers.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainPlayerInfo : MonoBehaviour
{
    public static MainPlayerInfo Instance=null;

    #region EXP 经验
    public Transform expTran;

    private UISprite expSprite;
    /// <summary>
    /// Experience maps onto the sprite's fillAmount, while HP, MP and pet HP map onto sprite width.
    /// </summary>
    private PercentToVal expChange;

    public UILabel level;
    #endregion

    #region HP 生命条
    public Transform HPTran;

    private UISprite HPSprite;
    private PercentToVal HPChange;

    public Transform MPTran;
    private UISprite MPSprite;
    private PercentToVal MPChange;
    #endregion

    #region PetHp
    public Transform PetHpTran;
    private UISprite PetHpSprite;
    private PercentToVal PetHpChange;
    #endregion

    public UILabel vip;
    public UILabel money;
    public UILabel coin;
    public UILabel redDiamond;

    public UILabel energy;      //当前的精力值
    public UILabel energy2;     //当前的精力值，界面另外一份

    /// <summary>
    /// Both energy values are stored because each setter rebuilds the whole "current/total" text
    /// from itself and the other stored value.
    /// </summary>
    private int curEnergy;      //当前的精力值
    private int totalEnergy;    //精力值的上限

    public UISprite HeadIcon;
    public DynamicTexture peticon;
    public Transform Information;

    public Transform BattleInfo;
    public Transform StrongerTra;


    public GameObject hp_effect;
    public GameObject mp_effect;

    public Transform[] Medicines = new Transform[3];

    public MainPetItem PetItemCopyItem;
    /// <summary>
    /// The number of entries sets the x offset of the next pet slot.
    /// </summary>
    private Dictionary<long, MainPetItem> petlist = new Dictionary<long, MainPetItem>();

    public UILabel fightLab;

    public UISprite expBar;
    public UILabel expLabel;
    void Awake()
    {
        Instance = this;
        expSprite = expTran.GetComponent<UISprite>();
        expChange = expTran.GetComponent<PercentToVal>();

        HPSprite = HPTran.GetComponent<UISprite>();
        HPChange = HPTran.GetComponent<PercentToVal>();

        MPSprite = MPTran.GetComponent<UISprite>();
        MPChange = MPTran.GetComponent<PercentToVal>();

        PetHpSprite = PetHpTran.GetComponent<UISprite>();
        PetHpChange = PetHpTran.GetComponent<PercentToVal>();
    }

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// A duplicate server id is ignored. Otherwise the pet template is cloned, scaled to 0.85 and
    /// placed 70 units right for each existing pet; for example, the third pet lands at template x
    /// + 140.
    /// </summary>
    public void AddPetInfo(long serverId, string icon, float precent)
    {
        if (petlist.ContainsKey(serverId))
        {
            return;
        }

        GameObject obj = GameObject.Instantiate(PetItemCopyItem.gameObject) as GameObject;
        MainPetItem item = obj.GetComponent<MainPetItem>();
        // PetTexture must be set before SetHp, because SetHp may set Enable, which loads this
        // texture or its "_cool" variant.
        item.PetTexture = icon;
        item.SetHp(precent);
        item.serverId = serverId;
        item.transform.parent = PetItemCopyItem.transform.parent;
        item.transform.localScale = new Vector3(0.85f, 0.85f, 1);
        item.transform.localPosition = PetItemCopyItem.transform.localPosition + new Vector3(70 * petlist.Count, 0, 0);

        petlist.Add(item.serverId, item);
    }

    /// <summary>
    /// Unknown server ids are ignored.
    /// </summary>
    public void SetPetHp(long serverId, float percent)
    {
        if (petlist.ContainsKey(serverId))
        {
            petlist[serverId].SetHp(percent);
        }
    }

    public void SetPetInfo(string icon, float percent, bool bShow)
    {
    }

    public float Exp
    {
        get
        {
            // The fraction is read back from fillAmount through the same converter that the setter
            // uses.
            return expChange.GetPercent(expSprite.fillAmount);
        }
        set
        {
            expSprite.fillAmount = expChange.GetVal(value);
        }
    }

    public int Level
    {
        get
        {
            return System.Convert.ToInt32(level.text);
        }
        set
        {
            level.text = value.ToString();
        }
    }

    public float HP
    {
        get
        {
            // The setter truncates the width to an int, so the fraction read back can differ
            // slightly from the one set.
            return HPChange.GetPercent(HPSprite.width);
        }
        set
        {
            int val = (int)HPChange.GetVal(value);
            HPSprite.width = val;

            // At full HP the effect is hidden. Below full it is shown and moved left from x 164.53
            // by the missing fraction of the converter's span. For example, with a span of 200 and
            // value 0.75, x = 164.53 - 50 = 114.53.
            if (value >= 1)
            {
                hp_effect.SetActive(false);
            }
            else
            {
                if (!hp_effect.activeSelf)
                {
                    hp_effect.SetActive(true);
                }
                float total_width = HPChange.maxVal - HPChange.minVal;
                hp_effect.transform.localPosition = new Vector3(164.53f - (1 - value) * total_width, hp_effect.transform.localPosition.y, 1f);
            }
        }
    }

    public float MP
    {
        get
        {
            return MPChange.GetPercent(MPSprite.width);
        }
        set
        {
            int val = (int)MPChange.GetVal(value);
            MPSprite.width = val;

            // Same as HP: hidden at full, otherwise shifted left by (1 - value) times the span of
            // MPChange.
            if (value >= 1)
            {
                mp_effect.SetActive(false);
            }
            else
            {
                if (!mp_effect.activeSelf)
                {
                    mp_effect.SetActive(true);
                }
                float total_width = MPChange.maxVal - MPChange.minVal;
                mp_effect.transform.localPosition = new Vector3(164.53f - (1 - value) * total_width, mp_effect.transform.localPosition.y, 1f);
            }
        }
    }

    public float PetHp
    {
        get
        {
            return PetHpChange.GetPercent(PetHpSprite.width);
        }
        set
        {
            // Width is truncated to an int, as for HP and MP, but no effect object is moved.
            int val = (int)PetHpChange.GetVal(value);
            PetHpSprite.width = val;
        }
    }

    public int Vip
    {
        get
        {
            return System.Convert.ToInt32(vip.text);
        }
        set
        {
            vip.text = value.ToString();
        }
    }

    public long Money
    {
        get
        {
            return System.Convert.ToInt64(money.text);
        }
        set
        {
            money.text = value.ToString();
        }
    }

    public long Coin
    {
        get
        {
            return System.Convert.ToInt64(coin.text);
        }
        set
        {
            coin.text = value.ToString();
        }
    }

    public long RedDiamond
    {
        get
        {
            return System.Convert.ToInt64(redDiamond.text);
        }
        set
        {
            redDiamond.text = value.ToString();
        }
    }

    //当前精力值
    public int CurEnergy
    {
        set
        {
            // Either energy setter can run first. For example, setting TotalEnergy 100 and then
            // CurEnergy 40 shows "40/100" on both labels.
            energy.text = value.ToString() + "/" + totalEnergy.ToString();
            energy2.text = energy.text;
            curEnergy = value;
        }
        get
        {
            return curEnergy;
        }
    }

    //精力总值
    public int TotalEnergy
    {
        set
        {
            energy.text = curEnergy.ToString() + "/" + value.ToString();
            energy2.text = energy.text;
            totalEnergy = value;
        }
        get
        {
            return totalEnergy;
        }
    }

    /// <summary>
    /// Fills the bar with cur/total; for example, 30 and 120 give 0.25 and "30/120". A total of
    /// zero or below shows a full bar so that no division by zero happens.
    /// </summary>
    public void SetExp(int cur, int total)
    {
        if(total > 0)
        {
            expBar.fillAmount = (float)cur / (float)total;
        }
        else
        {
            expBar.fillAmount = 1.0f;
        }
        expLabel.text = cur + "/" + total;
    }
}
