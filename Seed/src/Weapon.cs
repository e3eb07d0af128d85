/*
 * Lays out the weapon panel's two property lists: eight current rows and two next-level rows. Both
 * are cloned once in Awake from hidden templates and kept inactive until other code fetches a row
 * by index and shows it. ResetItems hides every row again, and the SetPoint and SetCoin methods
 * write numbers into their labels.
 */
using UnityEngine;
using System.Collections.Generic;
using Seed;

public class Weapon : MonoBehaviour
{
    public static Weapon Instance = null;

    public GameObject CopyItem;

    public GameObject CopyNextItem;

    private List<WeaponPropItem> WeaponProplist = new List<WeaponPropItem>();           // 属性列表

    private List<WeaponPropItem> NextWeaponProplist = new List<WeaponPropItem>();       // 属性列表

    public DynamicTexture bg;

    public CompetitiveItem item;

    public CompetitiveItem groupitem;

    public WeaponCoinItem coinitem;                     // 铜币,魂魄

    public WeaponItemsControl itemcontrol;

    public UILabel proplabel;                           // 属性

    public UILabel pointlabel;                          // 战力

    public UILabel coinlabel;                           // 铜币

    public UILabel pointlabel2;

    public UILabel coinlabel2;

    public UILabel count;

    public UILabel grade;

    public UILabel title;

    /// <summary>
    /// Vertical gap between current rows; it is read in Awake, so inspector values apply to the
    /// rows built there.
    /// </summary>
    public float offsetY = 54;

    public float offsetY2 = 40;

    void Awake()
    {
        Instance = this;

        // Templates are hidden before cloning, but each clone is reset to scale 1.
        CopyItem.transform.localScale = Vector3.zero;
        CopyNextItem.transform.localScale = Vector3.zero;

        for (int i = 0; i < 8; i++)
        {
            AddWeaponPropItem(); 
        }

        for (int i = 0; i < 2; i++)
        {
            AddNextWeaponPropItem();
        }
    }

    // Use this for initialization
    void Start()
    {   

    }

    public void AddNextWeaponPropItem()
    {
        int index = this.NextWeaponProplist.Count;

        GameObject go = GameObject.Instantiate(this.CopyNextItem) as GameObject;
        go.transform.parent = CopyNextItem.transform.parent;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Next-level rows are 40 apart by default, so index 1 sits at template y-40.
        float pos = CopyNextItem.transform.localPosition.y - (index * offsetY2);
        go.transform.localPosition = new Vector3(CopyNextItem.transform.localPosition.x, pos, 0.0f);

        WeaponPropItem item = go.GetComponent<WeaponPropItem>();

        // id is the row's place in its own list, so current and next rows both count from 0.
        item.id = index;
        // Rows start inactive; a caller must SetActive(true) on the ones it fills.
        item.gameObject.SetActive(false);
        NextWeaponProplist.Add(item);
    }

    public void AddWeaponPropItem()
    {
        int index = this.WeaponProplist.Count;

        GameObject go = GameObject.Instantiate(this.CopyItem) as GameObject;
        go.transform.parent = CopyItem.transform.parent;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // With offsetY 54, row 3 sits 162 below the template.
        float pos = CopyItem.transform.localPosition.y - (index * offsetY);
        go.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x, pos, 0.0f);

        WeaponPropItem item = go.GetComponent<WeaponPropItem>();

        item.id = index;
        item.gameObject.SetActive(false);
        WeaponProplist.Add(item);
    }

    public WeaponPropItem GetItemByIndex(int index)
    {
        // An index past Count returns null; a negative one throws from the list indexer.
        if (index < this.WeaponProplist.Count)
        {
            return this.WeaponProplist[index];
        }
        return null;
    }

    public void ResetItems()
    {
        // This only hides rows; their labels keep their old text until rewritten.
        for (int i = 0; i < this.WeaponProplist.Count; i++)
        {
            this.WeaponProplist[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < this.NextWeaponProplist.Count; i++)
        {
            this.NextWeaponProplist[i].gameObject.SetActive(false);
        }
    }

    public WeaponPropItem GetNextItemByIndex(int index)
    {
        if (index < this.NextWeaponProplist.Count)
        {
            return this.NextWeaponProplist[index];
        }
        return null;
    }

    public void SetPoint(int point)
    {
        pointlabel.text = point.ToString();
    }

    public void SetCoin(int coin)
    {
        coinlabel.text = coin.ToString();
    }

    public void SetPoint2(int point)
    {
        pointlabel2.text = point.ToString();
    }

    public void SetCoin2(int coin)
    {
        coinlabel2.text = coin.ToString();
    }
}
