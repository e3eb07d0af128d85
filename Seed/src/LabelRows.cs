using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rows of text copied one under another from a hidden template label; each row is a button that
/// sends its event with the row's index, and is named after the template with that index.
/// </summary>
public class LabelRows
{
    private UILabel copy;
    private string eventName;
    private float height;
    private List<UILabel> rows = new List<UILabel>();

    public LabelRows(UILabel copy, string eventName, float height)
    {
        this.copy = copy;
        this.eventName = eventName;
        this.height = height;
        copy.gameObject.SetActive(false);
    }

    /// <summary>
    /// One shown row a text; rows past the texts are hidden.
    /// </summary>
    public void SetTexts(IList<string> texts)
    {
        while (rows.Count < texts.Count)
        {
            GameObject row = Object.Instantiate(copy.gameObject) as GameObject;
            row.name = copy.name + rows.Count;
            row.transform.parent = copy.transform.parent;
            row.transform.localScale = Vector3.one;
            row.transform.localPosition = copy.transform.localPosition - new Vector3(0f, height * rows.Count, 0f);
            NGUIButtonEvent button = row.GetComponent<NGUIButtonEvent>();
            if (button == null)
            {
                button = row.AddComponent<NGUIButtonEvent>();
            }
            button.EventName = eventName;
            button.Tag = rows.Count.ToString();
            rows.Add(row.GetComponent<UILabel>());
        }
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].gameObject.SetActive(i < texts.Count);
            if (i < texts.Count)
            {
                rows[i].text = texts[i];
            }
        }
    }
}
