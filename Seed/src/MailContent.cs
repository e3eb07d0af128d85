using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The view of the "MailContent" prefab: one mail's title, text, days left and attachments (a
/// label each, copied from ItemCopy); the claim button shows while there is something to claim,
/// the claimed mark once claimed.
/// </summary>
public class MailContent : MonoBehaviour
{
    public static MailContent Instance = null;

    public UILabel Label_Title;
    public UILabel Label_Content;
    public UILabel Label_Time;
    public Transform Trans_Get;
    public Transform Trans_Geted;
    public UILabel ItemCopy;

    private List<UILabel> items = new List<UILabel>();

    void Awake()
    {
        Instance = this;
        ItemCopy.transform.localScale = Vector3.zero;
    }

    public void SetMail(string title, string content, string time, bool canGet, bool geted)
    {
        Label_Title.text = title;
        Label_Content.text = content;
        Label_Time.text = time;
        Trans_Get.localScale = canGet ? Vector3.one : Vector3.zero;
        Trans_Geted.localScale = geted ? Vector3.one : Vector3.zero;
    }

    public void SetItems(List<string> texts)
    {
        for (int i = 0; i < items.Count; i++)
        {
            Destroy(items[i].gameObject);
        }
        items.Clear();
        for (int i = 0; i < texts.Count; i++)
        {
            GameObject obj = Instantiate(ItemCopy.gameObject) as GameObject;
            obj.transform.parent = ItemCopy.transform.parent;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = ItemCopy.transform.localPosition + new Vector3(120 * i, 0, 0);
            UILabel label = obj.GetComponent<UILabel>();
            label.text = texts[i];
            items.Add(label);
        }
    }
}
