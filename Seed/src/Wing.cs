/*
 * Feeds the wing screen. Write-only string properties push text into labels, and Set methods
 * toggle parts by scaling them to 1 or 0, so hidden parts stay active. A row of level items is
 * rebuilt from a hidden template. Level items are stored as GameObjects, so GetLvItem looks up
 * WingLvItem on every call.
 */
using UnityEngine;
using System.Collections;

public class Wing : MonoBehaviour
{
    public static Wing Instance = null;

    public UILabel coinlabel;

    /// <summary>
    /// Write-only: setting it replaces coinlabel's text.
    /// </summary>
    public string Coinlabel
    {
        set
        {
            coinlabel.text = value;
        }
    }

    public UILabel diamondlabel;

    public string Diamondlabel
    {
        set
        {
            diamondlabel.text = value;
        }
    }

    /// <summary>
    /// resIcon, resBg, resNum and resTran hold the same slot at each index and must be at least as
    /// long as any count or index passed in.
    /// </summary>
    public DynamicTexture[] resIcon;

    public UISprite[] resBg;

    public UILabel[] resNum;

    public Transform[] resTran;

    public UILabel costCoinlabel;

    public string CostCoinlabel
    {
        set
        {
            costCoinlabel.text = value;
        }
    }

    public UILabel maxLab;

    public string MaxLab
    {
        set
        {
            maxLab.text = value;
        }
    }

    public Transform CanEvolutionTran;

    public Transform UpgradeBtnTran;

    public Transform EvolutionBtnTran;

    public Transform OpenTran;

    public Transform UnopenTran;

    public UILabel unopenHint;

    public string UnopenHint
    {
        set
        {
            unopenHint.text = value;
        }
    }

    public GameObject copyItem;

    public WingTagItems wingTagItems;

    public WingPromoteItems wingPromoteItems;  



    public Transform Model;

    public UILabel wingNameLab;

    public string WingNameLab
    {
        set
        {
            wingNameLab.text = value;
        }
    }

    public Transform lockTran;

    public WingPropItemsControl wingPropItemsControl;

    public Transform LeftArrowTran;

    public Transform RightArrowTran;
	
	/// <summary>
	/// Horizontal gap between level items.
	/// </summary>
	public int offsetPos = 110;
	
	public GUIModel effectModel;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    public void SetResCount(int count)
    {
        // Shows the first count slots and hides the rest; count 0 hides all, and a count above
        // resTran.Length throws.
        for (int i = 0; i < count; i++)
        {
            resTran[i].localScale = Vector3.one;
        }

        for (int i = count; i < resTran.Length; i++)
        {
            resTran[i].localScale = Vector3.zero;
        }
    }

    public void SetResInfo(int index, string icon, string iconBg, string num)
    {
        // SetTexture receives the icon name; the slot's background sprite and count text follow.
        resIcon[index].SetTexture(icon);

        resBg[index].spriteName = iconBg;

        resNum[index].text = num;
    }

    public void SetTopEvolution(bool isTop)
    {
        // At top evolution the max label replaces the evolution area; otherwise the reverse.
        if (isTop)
        {
            maxLab.enabled = true;
            CanEvolutionTran.localScale = Vector3.zero;
        }
        else
        {
            maxLab.enabled = false;
            CanEvolutionTran.localScale = Vector3.one;
        }
    }

    public void SetIsUpgrade(bool isUpgrade)
    {
        // Exactly one of the upgrade and evolve buttons is visible.
        if (isUpgrade)
        {
            UpgradeBtnTran.localScale = Vector3.one;
            EvolutionBtnTran.localScale = Vector3.zero;
        }
        else
        {
            UpgradeBtnTran.localScale = Vector3.zero;
            EvolutionBtnTran.localScale = Vector3.one;
        }
    }

    public void SetOpen(bool isOpen)
    {
        if (isOpen)
        {
            OpenTran.localScale = Vector3.one;
            UnopenTran.localScale = Vector3.zero;
        }
        else
        {
            OpenTran.localScale = Vector3.zero;
            UnopenTran.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Holds the cloned GameObjects, not components; entries are cast back on read.
    /// </summary>
    ArrayList itemsList = new ArrayList();
    public void CreateLvItems(int count)
    {
        // Destroy runs at the end of the frame, but the list empties now, so rebuilt items start
        // at index 0.
        ClearItems();

        for (int i = 0; i < count; i++)
        {
            GameObject GameObject_ItemGroup = GameObject.Instantiate(copyItem) as GameObject;
            GameObject_ItemGroup.transform.parent = copyItem.transform.parent;

            // Item i sits offsetPos*i right of the template; with 110, item 2 is 220 right.
            GameObject_ItemGroup.transform.localPosition = new Vector3(copyItem.transform.localPosition.x + offsetPos * i, copyItem.transform.localPosition.y, 0);
            GameObject_ItemGroup.transform.localScale = Vector3.one;
            GameObject_ItemGroup.name = "WingLvItem" + i.ToString();
            itemsList.Add(GameObject_ItemGroup);
        }

        // The template is hidden only after cloning; each clone has already been given scale 1.
        copyItem.transform.localScale = Vector3.zero;
    }

    public void ClearItems()
    {
        for (int i = 0; i < itemsList.Count; i++ )
        {
            GameObject.Destroy((GameObject)itemsList[i]);
        }
        itemsList.Clear();
    }

    public WingLvItem GetLvItem(int index)
    {
        // The index is not range-checked, so a bad one throws from the ArrayList; a clone without
        // WingLvItem yields null.
        return ((GameObject)itemsList[index]).GetComponent<WingLvItem>(); ;
    }

    public void SetLock(bool isLock)
    {
        if (isLock)
        {
            lockTran.transform.localScale = Vector3.one;
        }
        else
        {
            lockTran.transform.localScale = Vector3.zero;
        }
    }

    public void SetLeftArrowHide(bool isHide)
    {
        // true hides the arrow, false shows it.
        if (isHide)
        {
            LeftArrowTran.localScale = Vector3.zero;
        }
        else
        {
            LeftArrowTran.localScale = Vector3.one;
        }
    }

    public void SetRightArrowHide(bool isHide)
    {
        if (isHide)
        {
            RightArrowTran.localScale = Vector3.zero;
        }
        else
        {
            RightArrowTran.localScale = Vector3.one;
        }
    }   
}
