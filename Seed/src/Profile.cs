using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The profile screen: a role's information and equipment, the local role's properties, power
/// sources, titles (groups that open and close) and costumes (weapon and chest lists, the time
/// panel of one costume). One tab shows at a time.
/// </summary>
public class Profile : MonoBehaviour
{
    public static Profile Instance = null;

    public UILabel nameLab;
    public UILabel levelLab;
    public UILabel careerLab;
    public UILabel vipLab;
    public UILabel powerLab;
    public UILabel guildLab;
    public UILabel titleLab;
    public UILabel attributeLab;
    public UILabel battleScoreLab;

    public Transform infoTran;
    public Transform attributeTran;
    public Transform battleScoreTran;
    public Transform titleTran;
    public Transform fashionTran;

    public ProfileEquipment equipment;

    // the friend buttons, shown for another role
    public Transform Trans_OtherUser;
    public Transform Trans_AddFriendButton;
    public Transform Trans_DelFriendButton;

    public GameObject titleCopyItem;

    // the weapon costumes' list and the chest costumes' list
    public UIPanelController uiPanelController;
    public UIPanelController wPanelController;
    public GameObject weaponCopyItem;
    public GameObject chestCopyItem;
    public float fashionSpacing = 110;
    public FashionTimeItem fashionTimeItem;

    private List<ProfileTitleTagItem> titleTags = new List<ProfileTitleTagItem>();
    private List<FashionItem> fashionItems = new List<FashionItem>();

    void Awake()
    {
        Instance = this;
    }

    public void IsOtherUser(bool isOther)
    {
        Trans_OtherUser.localScale = isOther ? Vector3.one : Vector3.zero;
    }

    public void ShowTab(Transform tab)
    {
        foreach (Transform t in new Transform[] { infoTran, attributeTran, battleScoreTran, titleTran, fashionTran })
        {
            t.localScale = t == tab ? Vector3.one : Vector3.zero;
        }
    }

    /// <summary>
    /// One closed group a tag; a title's button shows its tips, its enable and disable buttons
    /// wear and take it off.
    /// </summary>
    public void SetTitles(List<ProfileTitleUIInfo.Tag> tags)
    {
        foreach (ProfileTitleTagItem tag in titleTags)
        {
            Destroy(tag.gameObject);
        }
        titleTags.Clear();
        foreach (ProfileTitleUIInfo.Tag info in tags)
        {
            GameObject go = Instantiate(titleCopyItem) as GameObject;
            go.transform.parent = titleCopyItem.transform.parent;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            ProfileTitleTagItem tag = go.GetComponent<ProfileTitleTagItem>();
            tag.SetInfo(info);
            foreach (ProfileTitleItem item in go.GetComponentsInChildren<ProfileTitleItem>(true))
            {
                item.name = "title" + item.enableButtonEvent.Tag;
                item.buttonEvent.EventName = "Profile_TitleTips";
                item.enableButtonEvent.EventName = "Profile_TitleEnable";
                item.disableButtonTra.GetComponent<NGUIButtonEvent>().EventName = "Profile_TitleDisable";
            }
            titleTags.Add(tag);
        }
        titleCopyItem.SetActive(false);
        UpdateAllTitle();
    }

    public void SetTitleEnable(int titleId)
    {
        foreach (ProfileTitleTagItem tag in titleTags)
        {
            foreach (ProfileTitleItem item in tag.GetComponentsInChildren<ProfileTitleItem>(true))
            {
                item.SetEnable(titleId);
            }
        }
    }

    /// <summary>
    /// Stacks the groups downward: an open group takes its full height, a closed one its header's.
    /// </summary>
    public void UpdateAllTitle()
    {
        float y = 0;
        foreach (ProfileTitleTagItem tag in titleTags)
        {
            tag.transform.localPosition = new Vector3(0, y, 0);
            y -= tag.StateFlag ? tag.Spacing : tag.BaseSpacing;
        }
    }

    /// <summary>
    /// Rows of the weapon (type 1) and chest costumes, each list under its own template.
    /// </summary>
    public List<FashionItem> CreateFashionItems(int weaponCount, int chestCount)
    {
        foreach (FashionItem item in fashionItems)
        {
            Destroy(item.gameObject);
        }
        fashionItems.Clear();
        AddFashionItems(weaponCopyItem, 1, weaponCount);
        AddFashionItems(chestCopyItem, 2, chestCount);
        return fashionItems;
    }

    private void AddFashionItems(GameObject copyItem, int type, int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(copyItem) as GameObject;
            go.transform.parent = copyItem.transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(copyItem.transform.localPosition.x, copyItem.transform.localPosition.y - i * fashionSpacing, 0);
            go.SetActive(true);
            FashionItem item = go.GetComponent<FashionItem>();
            item.type = type;
            fashionItems.Add(item);
        }
        copyItem.SetActive(false);
    }
}
