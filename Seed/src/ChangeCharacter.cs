/*
 * Builds the character-select list. Each AddCharacter call clones a row 120 units below the
 * previous one, registers it in uitapGroup at the same position, and fills the active and greyed
 * versions of its icon, name and level. AutoAddCreateButton then fills the remaining rows, up to
 * four, with create-character placeholders. It reads Tabs.Count, so it belongs after all
 * AddCharacter calls. Awake publishes the instance and hides both templates by zero scale.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeCharacter : MonoBehaviour {

    public static ChangeCharacter Instance = null;


    public UITapGroup uitapGroup;
    public UILabel NickName;
    public GameObject AccountObject;
    public GameObject BackObject;
    public GameObject CopyItem;
    public GameObject CreateItem;

    private List<Transform> Tabs = new List<Transform>();
    private List<GameObject> CreateItems = new List<GameObject>();

    void Awake()
    {
       
        Instance = this;

        CopyItem.transform.localScale = Vector3.zero;
        CreateItem.transform.localScale = Vector3.zero;
    }

  
    void Start()
    {

    }



    public void AddCharacter(int career,string name,int level)
    {
        GameObject item = (GameObject)GameObject.Instantiate(CopyItem);
        item.transform.parent = CopyItem.transform.parent;
        item.transform.localScale = new Vector3(1, 1, 1);
        // The row offset comes from how many rows already exist: the third character (Tabs.Count
        // 2) sits 240 below the template.
        item.transform.localPosition = new Vector3(0, CopyItem.transform.localPosition.y - 120 *Tabs.Count, 0);

        UITapGroupItem scripts = item.GetComponent<UITapGroupItem>();
        // Only the first row added starts checked.
        if (Tabs.Count == 0)
        {
            scripts.isChecked = true;
        }
        else
        {
            scripts.isChecked = false;
        }
        // Event names are numbered from 1, so the first row raises ChangeCharacter_Tap1. The Items
        // slot is indexed from 0 and must already exist in the group's array.
        scripts.RefreshEnent = "ChangeCharacter_Tap" + (Tabs.Count + 1);
        uitapGroup.Items[Tabs.Count] = scripts;

        string icon = string.Empty;
        Color ncolor = new Color(1, 1, 1, 1);
        // Careers 1 to 4 each pick a sprite. Any other value leaves the icon empty, so the greyed
        // sprite name becomes just "_gray".
        switch (career)
        {
            case 1:
                icon = "character_2";
                ncolor = new Color(255/255f,202/255f,74/255f,255/255f);
                break;
            case 2:
                icon = "character_1";
                ncolor = new Color(170 / 255f, 112 / 255f, 160 / 255f, 255 / 255f);
                break;
            case 3:
                icon = "character_4";
                ncolor = new Color(211 / 255f, 218 / 255f, 106 / 255f, 255 / 255f);
                break;
            case 4:
                icon = "character_3";
                ncolor = new Color(217 / 255f, 49 / 255f, 35 / 255f, 255 / 255f);
                break;
        }

        
        item.transform.FindChild("Active/icon").GetComponent<UISprite>().spriteName = icon;
        item.transform.FindChild("DisActive/icon").GetComponent<UISprite>().spriteName = icon + "_gray";

        item.transform.FindChild("Active/name").GetComponent<UILabel>().text = name.ToString();
        item.transform.FindChild("Active/level").GetComponent<UILabel>().text = "Lv."+level.ToString();

        item.transform.FindChild("DisActive/name").GetComponent<UILabel>().text = name.ToString();
        item.transform.FindChild("DisActive/level").GetComponent<UILabel>().text = "Lv." + level.ToString();

        Tabs.Add(item.GetComponent<Transform>());
    }

    public void AutoAddCreateButton()
    {
        UIButtonScale scripts = null;
        GameObject item;
        // Earlier placeholders are destroyed first so that repeated calls do not pile up.
        foreach (GameObject old in CreateItems)
        {
            GameObject.Destroy(old);
        }
        CreateItems.Clear();
        // With one character, rows 1, 2 and 3 get placeholders and only row 1 shows its scaling
        // button; with four or more characters no placeholder is made. Positions use CopyItem's y,
        // so placeholders line up with the character rows.
        for (int i = Tabs.Count; i < 4; i++)
        {
            item = (GameObject)GameObject.Instantiate(CreateItem);
            CreateItems.Add(item);
            item.transform.parent = CreateItem.transform.parent; 
            if(i == Tabs.Count )
            {
                scripts = item.GetComponentInChildren<UIButtonScale>();
                if (scripts != null)
                {
                    scripts.gameObject.SetActive(true);
                }
            }
            else
            {
                scripts = item.GetComponentInChildren<UIButtonScale>();
                if (scripts != null)
                {
                    scripts.gameObject.SetActive(false);
                }
            }
            item.transform.localScale = new Vector3(1, 1, 1);
            item.transform.localPosition = new Vector3(0, CopyItem.transform.localPosition.y - 120 * i, 0);
        }
    }
}
