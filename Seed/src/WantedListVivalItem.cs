/*
 * Holds one rival entry's widgets and Id, and on click reports that Id to the GUI manager as a
 * WantedList_SelectVival event, behind a short shared click throttle.
 */
using UnityEngine;

public class WantedListVivalItem : MonoBehaviour
{
    /**
     * 索引Id
     */
    public long Id;

    /**
     * vip等级
     */
    public GameObject Vip;

    /**
     * 图标
     */
    public UISprite Icon;

    /**
     * 昵称标签
     */
    public UILabel NickName;

    /**
     * 排名标签
     */
    public UILabel Rank;

    public UILabel Level;

    /**
     * vip等级元素
     */
    public Transform VipTrans;

    void OnClick()
    {
        // sNextClickTime is shared through NGUICommonTools, so a click is ignored within 0.3 s of
        // any throttled click; e.g. a click at 10.0 blocks clicks until after 10.3. Real time is
        // used, so time scale does not matter.
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            Seed.App.game.guiMgr.sendEvnet("WantedList_SelectVival", Id.ToString());
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }
}
