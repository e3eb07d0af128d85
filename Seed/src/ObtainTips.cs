/*
 * Shows a list of tip strings as labels cloned from a hidden template, reusing the clones across
 * calls and hiding the ones not needed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ObtainTips" prefab: one label a tip, copied from tipLabel, the newest lowest.
/// </summary>
public class ObtainTips : MonoBehaviour
{
    public static ObtainTips Instance = null;

    public UILabel tipLabel;

    private const float RowHeight = 40f;
    private List<UILabel> rows = new List<UILabel>();

    void Awake()
    {
        Instance = this;
        tipLabel.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetTips(List<string> tips)
    {
        // Rows are only added, never removed. Row k sits RowHeight * k below the template, so row
        // 0 takes the template's place.
        while (rows.Count < tips.Count)
        {
            GameObject row = Instantiate(tipLabel.gameObject) as GameObject;
            row.transform.parent = tipLabel.transform.parent;
            row.transform.localScale = Vector3.one;
            row.transform.localPosition = tipLabel.transform.localPosition - new Vector3(0f, RowHeight * rows.Count, 0f);
            rows.Add(row.GetComponent<UILabel>());
        }
        for (int i = 0; i < rows.Count; i++)
        {
            // Clones of the inactive template start inactive and are switched on here. Example: 3
            // tips and then 1 tip leave row 0 shown and rows 1 and 2 hidden.
            rows[i].gameObject.SetActive(i < tips.Count);
            if (i < tips.Count)
            {
                rows[i].text = tips[i];
            }
        }
    }
}
