/*
 * One report entry whose click sends its NetId and the index of its first visible marker, checked
 * 0, 1, 2 and falling back to 0, as "netId,type".
 */
using UnityEngine;

public class SamsaraReportItem : MonoBehaviour
{
    public DynamicTexture Icon;
    public UILabel Num;
    public UILabel[] Title = new UILabel[3];
    public int NetId;
    //0不晋升，1不再试试， 2再次尝试
    public Transform[] Trans = new Transform[3];

    private void OnClick()
    {
        int type = 0;
        if (Trans[0].localScale != Vector3.zero)
        {
            type = 0;
        }
        else if (Trans[1].localScale != Vector3.zero)
        {
            type = 1;
        }
        else if (Trans[2].localScale != Vector3.zero)
        {
            type = 2;
        }
        // The shared sNextClickTime drops any click within 0.3 seconds of the last accepted one.
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            Seed.App.game.guiMgr.sendEvnet("SamsaraReport_OnClick", NetId.ToString() + "," + type.ToString());
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }
}
