/*
 * Keeps one live list of rank-band rows. Each SetInfo call destroys the previous rows and builds
 * new ones from the hidden template, stacking them downward. It then sets the panel's bottom so
 * that only rows past the fourth extend the scroll area. Other code reaches the shown list through
 * the static Instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "TournamentRankRewardList" prefab: one row a rank band, copied from the hidden
/// template.
/// </summary>
public class TournamentRankRewardList : MonoBehaviour
{
    /// <summary>
    /// Points at the most recently awakened list and is reset to null when that same list is
    /// destroyed.
    /// </summary>
    public static TournamentRankRewardList Instance = null;

    public TournamentRankRewardListItem copyItem;
    public UIPanelController uiPanelController;

    private const float RowHeight = 90f;
    private List<TournamentRankRewardListItem> rows = new List<TournamentRankRewardListItem>();

    void Awake()
    {
        // The template is hidden here, so copies made from it start inactive until SetInfo
        // activates them.
        Instance = this;
        copyItem.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        // Clears Instance only if it still points here, so a newer list that has already awoken
        // keeps its reference.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// For example, 6 bands set bottom to (6-4)*90 = 180, while 3 bands give max(0, -90) = 0. An
    /// empty list leaves no rows and bottom 0; a null list throws after the old rows are destroyed.
    /// </summary>
    public void SetInfo(List<TournamentUIInfo.RewardRankItem> items)
    {
        for (int i = 0; i < rows.Count; i++)
        {
            Destroy(rows[i].gameObject);
        }
        rows.Clear();
        for (int i = 0; i < items.Count; i++)
        {
            GameObject row = Instantiate(copyItem.gameObject) as GameObject;
            row.name = "TournamentRankRewardListItem" + i;
            // The copy joins the template's parent. Its scale is then reset to one, because
            // setting transform.parent keeps the world scale.
            row.transform.parent = copyItem.transform.parent;
            row.transform.localScale = Vector3.one;
            // Row i sits 90 units below the template per step, so row 2 is 180 below it.
            row.transform.localPosition = copyItem.transform.localPosition - new Vector3(0f, RowHeight * i, 0f);
            row.SetActive(true);
            TournamentRankRewardListItem item = row.GetComponent<TournamentRankRewardListItem>();
            item.SetInfo(items[i]);
            rows.Add(item);
        }
        // Rows past the fourth make the list scroll.
        uiPanelController.bottom = Mathf.Max(0f, (items.Count - 4) * RowHeight);
    }
}
