using UnityEngine;

/// <summary>
/// One mail of the mailbox list; its button opens the mail by its place in the list.
/// </summary>
public class MailItem : MonoBehaviour
{
    public UILabel Title;
    public UILabel Date;
    public Transform Opened;
    public Transform Closed;
    public Transform Attachment;
    public NGUIButtonEvent Button;

    public void SetInfo(int index, string title, string time, bool opened, bool attachment)
    {
        Button.Tag = index.ToString();
        Title.text = title;
        Date.text = time;
        Opened.localScale = opened ? Vector3.one : Vector3.zero;
        Closed.localScale = opened ? Vector3.zero : Vector3.one;
        Attachment.localScale = attachment ? Vector3.one : Vector3.zero;
    }
}
