/*
 * Builds and updates a card screen: InitUI clones sixteen card slots in two rows of eight, plus
 * five treat items in one row, from template objects that Awake hides. Each card slot is made of
 * three clones that share one index key across Cardlist, CardEffectlist and moneylist: the card
 * itself, an effect object kept inactive until DoCardEffect, and a money label. Keys come from the
 * current dictionary count, so they run 0, 1, 2 and so on in creation order. The Set and Update
 * methods look slots up by that index and do nothing when it is past the end. Awake publishes the
 * component through the static Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class Card : MonoBehaviour {

    
    public GameObject CopyItem;
    public GameObject CopyBgItem;
    public GameObject CopyTreatItem;
    public GameObject CopyMoneyItem;

    public UILabel moneylabel;
    public UILabel coinlabel;

    /// <summary>
    /// Number of card slots that InitUI creates and clearCards walks; half of it (8) is the row
    /// length in AddCard.
    /// </summary>
    private int Count = 16;
    private int TreatCount = 5;
    private int offsetX = 122;
    /// <summary>
    /// All four dictionaries are keyed by creation index, and that index is also the slot number
    /// callers pass in.
    /// </summary>
    Dictionary<int, CardItem> Cardlist = new Dictionary<int, CardItem>();
    Dictionary<int, CardEffect> CardEffectlist = new Dictionary<int, CardEffect>();
    Dictionary<int, moneyitem> moneylist = new Dictionary<int, moneyitem>();
    Dictionary<int, TreatItem> Treatlist = new Dictionary<int, TreatItem>();

    public static Card Instance = null;


    void Awake()
    {
        Instance = this;

        // Templates stay in the scene as sources for Instantiate. Zero scale, or being inactive
        // for the effect template, keeps them out of view, so every clone resets its own scale.
        CopyItem.transform.localScale = Vector3.zero;
        CopyBgItem.SetActive(false);
        CopyTreatItem.transform.localScale = Vector3.zero;
        CopyMoneyItem.transform.localScale = Vector3.zero;

    }

  
    void Start() {
    }

    void Update() {

    }

    /// <summary>
    /// Call once after Awake. Calling again appends another sixteen cards and five treats, with
    /// indices continuing from the current counts.
    /// </summary>
    public void InitUI()
    {
        for (int i = 0; i < Count; i++)
        {
            AddCard();
        }
        for (int i = 0; i < TreatCount; i++)
        {
            AddTreat();
        }
    }

    public void SetMoney(int money)
    {
        moneylabel.text = money.ToString();
    }

    public void SetCoin(int coin)
    {
        coinlabel.text = coin.ToString();
    }

    public void AddTreat()
    {
        // Treat slots sit in one row 203 units apart, so index 3 lands 609 to the right of the
        // template.
        int index = Treatlist.Count;
        GameObject item = (GameObject)GameObject.Instantiate(CopyTreatItem);
        item.transform.parent = CopyTreatItem.transform.parent;
        item.transform.localScale = new Vector3(1, 1, 1);
        float x = CopyTreatItem.transform.localPosition.x + index * 203;
        item.transform.localPosition = new Vector3(x, CopyTreatItem.transform.localPosition.y, 0);
        TreatItem scripts = item.GetComponent<TreatItem>();
        scripts.id = index;
        scripts.name = "TreatItem" + index;
        scripts.Effect.SetActive(false);
        // Every active button in the clone gets the slot index as its Tag, so the Tag carries
        // which treat it belongs to. Inactive children are skipped because includeInactive is
        // false.
        NGUIButtonEvent[] events = item.GetComponentsInChildren<NGUIButtonEvent>(false);
        for (int i = 0; i < events.Length; i++)
        {
            events[i].Tag = index.ToString();

        }

        Treatlist.Add(index, scripts);
    }

    public void AddCard()
    {
        int index = Cardlist.Count;
        GameObject item = (GameObject)GameObject.Instantiate(CopyItem);
        item.transform.parent = CopyItem.transform.parent;
        item.transform.localScale = new Vector3(1,1,1);

        GameObject item2 = (GameObject)GameObject.Instantiate(CopyBgItem);
        item2.transform.parent = CopyBgItem.transform.parent;
        item2.transform.localScale = new Vector3(1, 1, 1);

        GameObject item3 = (GameObject)GameObject.Instantiate(CopyMoneyItem);
        item3.transform.parent = CopyMoneyItem.transform.parent;
        item3.transform.localScale = new Vector3(1, 1, 1);
        item3.transform.localRotation = new Quaternion(0,0,0,1);

        float x;
        float x2;

        // The first Count/2 cards fill the top row, and the rest go 120 units lower with the
        // column restarting at zero. Example: index 10 gives column 2, x = template x + 244, y =
        // template y - 120. The background clone reuses the card's x, while the money clone
        // offsets from its own template's x.
        if (index < (Count / 2))
        {
            x = CopyItem.transform.localPosition.x + index * offsetX;
            x2 = CopyMoneyItem.transform.localPosition.x + index * offsetX;
            item.transform.localPosition = new Vector3(x,CopyItem.transform.localPosition.y,0);
            item2.transform.localPosition = new Vector3(x, CopyBgItem.transform.localPosition.y, 0);
            item3.transform.localPosition = new Vector3(x2, CopyMoneyItem.transform.localPosition.y, 0);
        }
        else
        {
            x = CopyItem.transform.localPosition.x + (index-Count/2) * offsetX;
            x2 = CopyMoneyItem.transform.localPosition.x + (index - Count / 2) * offsetX;
            item.transform.localPosition = new Vector3(x, CopyItem.transform.localPosition.y - 120, 0);
            item2.transform.localPosition = new Vector3(x, CopyBgItem.transform.localPosition.y - 120, 0);
            item3.transform.localPosition = new Vector3(x2, CopyMoneyItem.transform.localPosition.y - 120, 0);
        }

        CardItem scripts = item.GetComponent<CardItem>();
        scripts.id = index;
        // Fresh cards start blank until UpdateCard supplies sprites and a level.
        scripts.IconPlayer.spriteName = string.Empty;
        scripts.IconCard.spriteName = string.Empty;
        scripts.IconBg.spriteName = string.Empty;
        scripts.lvl.text = string.Empty;        
        scripts.SetStar(5, string.Empty);
       

        CardEffect scripts2 = item2.GetComponent<CardEffect>();
        scripts2.id = index;
        scripts2.gameObject.SetActive(false);

        moneyitem scripts3 = item3.GetComponent<moneyitem>();
        scripts3.money.text = string.Empty;

        Cardlist.Add(index, scripts);
        CardEffectlist.Add(index, scripts2);
        moneylist.Add(index, scripts3);
    }

    public void UpdateCard(int index, string icon, string iconCard, string iconBg, string iconstar, int count, int lvl)
    {
        SetItemIcon(index, icon);
        SetItemIconCard(index, iconCard);
        SetItemIconBg(index, iconBg);
        SetStarIcon(index, count, iconstar);
        SetCardLvl(index, lvl);
    }

    /// <summary>
    /// Slot 0 never gets a count and always has its next icon hidden; for the other slots the next
    /// icon follows bActive.
    /// </summary>
    public void UpdateTreat(int index, string icon, string icon2, string desc, int money, int count, bool bActive)
    {
        TreatItem item = GetTreatItemByIndex(index);
        if (item != null)
        {
            item.SetCost(money);
            item.SetDesc(desc);
            item.SetIcon(icon);
            item.SetIcon2(icon2);
            item.SetState(bActive);

            if (index != 0)
            {
                item.SetCount(count);
                item.SetNextIcon(bActive);
            }
            else
                item.SetNextIcon(false);
        }
    }

    /// <summary>
    /// Activating the effect object and raising bmove lets its Update start the move on the next
    /// frame. A clone instantiated inactive has its Awake run by Unity on this first activation,
    /// which is after AddCard has set its position.
    /// </summary>
    public void DoCardEffect(int index)
    {
        CardEffect scripts = GetCardEffectByIndex(index);
        if (scripts != null)
        {
            scripts.gameObject.SetActive(true);
            scripts.bmove = true;
        }     
    }

    public void SetTreatCount(int index, int count)
    {
        TreatItem item = GetTreatItemByIndex(index);
        if (item != null)
        {
            item.SetCount(count);
        }
    }

    public void SetNextIcon(int index, bool bShow)
    {
        TreatItem item = GetTreatItemByIndex(index);
        if (item != null)
        {
            item.SetNextIcon(bShow);
        }
    }

    public void SetItemIconCard(int index, string iconName)
    {
        CardItem item = GetItemByIndex(index);
        if (item != null)
        {
            item.SetCardIcon(iconName);
        }
    }

    public void SetItemIconBg(int index, string iconName)
    {
        CardItem item = GetItemByIndex(index);
        if (item != null)
        {
            item.SetBgIcon(iconName);
        }
    }

    public void SetStarIcon(int index, int count, string str)
    {
        CardItem item = GetItemByIndex(index);
        if (item != null)
        {
            item.SetStar(count, str);
        }
    }

    public void SetItemIcon(int index, string iconName)
    {
        CardItem item = GetItemByIndex(index);
        if (item != null)
        {
            item.SetPlayerIcon(iconName);
        }
    }

    public void SetCardLvl(int index, int lvl)
    {
        CardItem item = GetItemByIndex(index);
        if (item != null)
        {
            item.Setlvl(lvl);
        }
    }


    /// <summary>
    /// The four lookups compare against the dictionary count and rely on keys being contiguous
    /// 0-based creation indices. An index at or past the count returns null, which the setters
    /// treat as a no-op.
    /// </summary>
    public CardItem GetItemByIndex(int index)
    {
        if (index < Cardlist.Count)
        {            
            return Cardlist[index];            
        }

        return null;
    }

    public moneyitem GetMoneyItemByIndex(int index)
    {
        if (index < moneylist.Count)
        {
            return moneylist[index];
        }

        return null;
    }

    public CardEffect GetCardEffectByIndex(int index)
    {
        if (index < CardEffectlist.Count)
        {
            return CardEffectlist[index];
        }

        return null;
    }

    public TreatItem GetTreatItemByIndex(int index)
    {
        if (index < Treatlist.Count)
        {
            return Treatlist[index];
        }

        return null;
    }

    /// <summary>
    /// Walks indices 0 to Count-1 with a direct dictionary lookup, so InitUI must already have
    /// created all sixteen cards.
    /// </summary>
    public void clearCards()
    {
        for (int i = 0; i < Count; i++)
        {
            CardItem item = Cardlist[i];

            item.IconPlayer.spriteName = string.Empty;
            item.IconCard.spriteName = string.Empty;
            item.IconBg.spriteName = string.Empty;
            item.lvl.text = string.Empty;            
            item.SetStar(5, string.Empty);
            
        }
    }
}
