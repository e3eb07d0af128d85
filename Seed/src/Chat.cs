/*
 * Drives the chat window. SetTag clones one tab per channel along tagTra. SetMessage rebuilds the
 * scroll view svc from a full message list, then marks the selected tab and shows or hides the
 * input row, while AddMessage appends a single message. Each message clone hands its label height
 * to svc.itemOffset right before it is added. ShowRoleTip fills and reveals a player info popup,
 * and the static Instance lets message hit areas reach messageCol.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chat : MonoBehaviour
{

    public GameObject copyTag;
    public Transform tagTra;
    public List<ChatTag> chatTagList;
    public GameObject copyMessage;
    public Transform messageTra;
    public List<ChatMessage> messageList;

    public UIPanelController messageCol;
    public UIPanel messagePanel;

    public Transform inputTra;
    public UIInput inputLab;

    public ScrollViewController svc;
    public Transform roleTipTran;
    public UISprite roleTipeIconSpr;
    public UISprite roleTipsVipSpr;
    public UILabel roleTipLevelLab;
    public UILabel roleTipNameLab;

    public float tagSpacing = 130f;


    public int messageMax = 30;

    public static Chat Instance = null;

    void Awake()
    {
        Instance = this;

        copyTag.transform.localScale = Vector3.zero;
        copyMessage.transform.localScale = Vector3.zero;
        // The prefab's tab button: a tab shows its channel.
        copyTag.GetComponent<ChatTag>().buttonEvent.EventName = "Chat_Tag";
    }

    public void SetTag(List<TagUI> tag, int selectType = 0)
    {
        // Tabs are appended to chatTagList without removing earlier ones. Within one call, tab i
        // sits at x = tagSpacing * i, so the third tab is at 260.
        for (int i = 0; i < tag.Count; i++)
        {
            GameObject item = (GameObject)GameObject.Instantiate(copyTag);
            item.transform.parent = tagTra;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = new Vector3(0 + tagSpacing * i, 0, 0);

            ChatTag scripts = item.GetComponent<ChatTag>();
            scripts.SetInfo(tag[i].name,tag[i].type);
            chatTagList.Add(scripts);
        }  
    }

    void SelectTag(int type,bool canInput)
    {
        // Each tab compares its own type with the chosen one. The input row is hidden by zero
        // scale when canInput is false.
        for(int i = 0;i<chatTagList.Count;i++)
        {
           
            chatTagList[i].Select(type);
        }

        if (canInput)
        {
            inputTra.localScale = Vector3.one;
        }
        else
        {
            inputTra.localScale = Vector3.zero;
        }
    }





    public void AddMessage(MessageUI info)
    {       
        GameObject item = (GameObject)GameObject.Instantiate(copyMessage);

        item.transform.parent = messageTra;
        item.transform.localScale = Vector3.one;

        ChatMessage scripts = item.GetComponent<ChatMessage>();
        scripts.SetInfo(info.typeName, info.vipName, info.message);

        scripts.AddEvent(info.eventList);

        // itemOffset is set to this message's height just before addItem, so each call sees the
        // height of the item it adds.
        svc.itemOffset = scripts.height;
        svc.addItem(item.transform, true);
    }

    public void SetMessage(List<MessageUI> list,int selectType,bool canInput)
    {
        // Existing message objects are destroyed and the list emptied before the rebuild, so the
        // view then holds only the passed list.
        for (int i = 0; i < svc.itemList.Count; i++)
        {
            GameObject.Destroy(svc.itemList[i].gameObject);        
        }
        svc.itemList.Clear();
        
        for (int i = 0; i < list.Count; i++)
        {
            GameObject item = (GameObject)GameObject.Instantiate(copyMessage);
            item.transform.parent = messageTra;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;

            ChatMessage scripts = item.GetComponent<ChatMessage>();
            scripts.SetInfo(list[i].typeName, list[i].vipName, list[i].message);

            scripts.AddEvent(list[i].eventList);

            svc.itemOffset = scripts.height;
            svc.addItem(item.transform, true);
        }

        // Tabs and the input row are updated after the messages are in place.
        SelectTag(selectType, canInput);
    }

    public void ShowRoleTip(string roleIcon,string roleName,string roleVipIcon, int roleLevel)
    {
        roleTipTran.localScale = Vector3.one;
        roleTipeIconSpr.spriteName = roleIcon;
        roleTipNameLab.text = roleName;
        roleTipsVipSpr.spriteName = roleVipIcon;
        roleTipLevelLab.text = roleLevel.ToString();
    }

    public class TagUI
    {
        public string name;
        public int type;
    }

    /// <summary>
    /// eventList starts empty, so ChatMessage.AddEvent can iterate it even when a message has no
    /// clickable ranges.
    /// </summary>
    public class MessageUI
    {
        public string typeName;
        public string vipName;
        public string message;
        public List<ChatMessage.LabelEvent> eventList = new List<ChatMessage.LabelEvent>();
    }

}
