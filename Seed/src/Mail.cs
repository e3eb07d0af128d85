using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The view of the "Mail" prefab: the mailbox list, one row a mail copied from MailItemCopy, 100
/// apart downward; rows past the list are hidden and kept for reuse.
/// </summary>
public class Mail : MonoBehaviour
{
    public static Mail Instance = null;

    public MailItem MailItemCopy;
    public Transform Trans_Mail;

    private List<MailItem> mailItems = new List<MailItem>();

    void Awake()
    {
        Instance = this;
        MailItemCopy.transform.localScale = Vector3.zero;
        // The prefab's row button: a mail is opened by its place in the list.
        MailItemCopy.Button.EventName = "Mail_Read";
    }

    public void SetMail(int index, string title, string time, bool opened, bool attachment)
    {
        while (mailItems.Count <= index)
        {
            GameObject obj = Instantiate(MailItemCopy.gameObject) as GameObject;
            obj.transform.parent = Trans_Mail;
            obj.transform.localPosition = new Vector3(0, -100 * mailItems.Count, 0);
            mailItems.Add(obj.GetComponent<MailItem>());
        }
        mailItems[index].transform.localScale = Vector3.one;
        mailItems[index].SetInfo(index, title, time, opened, attachment);
    }

    public void HideMailsFrom(int count)
    {
        for (int i = count; i < mailItems.Count; i++)
        {
            mailItems[i].transform.localScale = Vector3.zero;
        }
    }
}
