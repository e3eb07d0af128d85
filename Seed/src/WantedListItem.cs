/*
 * Holds references to one list entry's sprites, labels, VIP element and Id; it has no behaviour of
 * its own, and all filling-in is done by other code.
 */
using UnityEngine;

public class WantedListItem : MonoBehaviour
{
    /**
     * 索引Id
     */
    public long Id;

    /**
     * 图标
     */
    public UISprite Icon;
    /**
     * 装饰线
     */
    public UISprite line;
    public UISprite Icon2;

    public UISprite HeadIcon;

    /**
     * 昵称标签
     */
    public UILabel NickName;

    /**
     * vip等级标签
     */
    public UILabel Vip;

    /**
     * 排名标签
     */
    public UILabel Rank;

    public UILabel Rank2;

    public UILabel RankChange;

    public UILabel prop1;

    public UILabel prop2;


    /**
     * vip等级元素
     */
    public Transform VipTrans;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
