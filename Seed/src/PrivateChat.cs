using UnityEngine;

/// <summary>
/// The view of the "PrivateChat" prefab: the other role's head, name, vip and level, the talk so
/// far (message rows copied from copyMessage, as in Chat) and the input.
/// </summary>
public class PrivateChat : MonoBehaviour
{
    public static PrivateChat Instance = null;

    public UIInput input;
    public UISprite headSpr;
    public UISprite vipSpr;
    public UILabel nameLab;
    public UILabel levelLab;
    public GameObject copyMessage;
    public Transform messageTra;
    public ScrollViewController svc;

    void Awake()
    {
        Instance = this;
        copyMessage.transform.localScale = Vector3.zero;
    }

    public void SetRole(string icon, string name, string vip, string level)
    {
        headSpr.spriteName = icon;
        nameLab.text = name;
        vipSpr.spriteName = vip;
        levelLab.text = level;
    }

    public void AddMessage(Chat.MessageUI info)
    {
        GameObject item = (GameObject)Instantiate(copyMessage);
        item.transform.parent = messageTra;
        item.transform.localScale = Vector3.one;

        ChatMessage scripts = item.GetComponent<ChatMessage>();
        scripts.SetInfo(info.typeName, info.vipName, info.message);

        svc.itemOffset = scripts.height;
        svc.addItem(item.transform, true);
    }
}
