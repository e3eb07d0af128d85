using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The view of the "InviteRequest" prefab: one row an invitation, copied from RequestItemCopy,
/// 100 apart downward; the selected row shows its mark.
/// </summary>
public class InviteRequest : MonoBehaviour
{
    public static InviteRequest Instance = null;

    public InviteRequestItem RequestItemCopy;
    public Transform Trans_Request;

    private List<InviteRequestItem> requestList = new List<InviteRequestItem>();

    void Awake()
    {
        Instance = this;
        RequestItemCopy.transform.localScale = Vector3.zero;
        // The prefab's row button: an invitation is selected by its sender's role id.
        RequestItemCopy.SelectButton.EventName = "InviteRequest_Select";
    }

    public void AddRequest(long role_id, string role_level, string role_vip, string role_icon, string role_name, string role_battle, string role_map, bool role_select)
    {
        GameObject obj = Instantiate(RequestItemCopy.gameObject) as GameObject;
        obj.transform.parent = Trans_Request;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(0, -100 * requestList.Count, 0);

        InviteRequestItem item = obj.GetComponent<InviteRequestItem>();
        item.SetInfo(role_id, role_level, role_vip, role_icon, role_name, role_battle, role_map);
        item.Selected.localScale = role_select ? Vector3.one : Vector3.zero;
        requestList.Add(item);
    }

    public void ClearRequests()
    {
        for (int i = 0; i < requestList.Count; i++)
        {
            Destroy(requestList[i].gameObject);
        }
        requestList.Clear();
    }

    public void SelectRequest(long role_id)
    {
        for (int i = 0; i < requestList.Count; i++)
        {
            requestList[i].Selected.localScale = requestList[i].RoleServerId == role_id ? Vector3.one : Vector3.zero;
        }
    }
}
