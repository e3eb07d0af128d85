/*
 * Lays out up to four star reward items in a row and switches between a receive button and a
 * locked state. SetInfo picks a start point and a spacing from the gift count, then places and
 * fills the first count items and hides the rest. When receiving is not allowed, it also shows the
 * needed star count and the optional left and right arrows.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePveMapStarGift : MonoBehaviour
{
    public Transform receiveButtonTra;
    public Transform leftArrowTra;
    public Transform rightArrowTra;
    public Transform cantReceiveTra;
    public UILabel starNumbLab;
    public UILabel starNeed;

    /// <summary>
    /// Each count has its own start x and step. spacing1 keeps its default of 0, which is enough
    /// for a single item at the origin.
    /// </summary>
    private Vector3 firstPoint1 = new Vector3(0, 0, 0);
    private float spacing1;
    private Vector3 firstPoint2 = new Vector3(-80, 0, 0);
    private float spacing2 = 160;
    private Vector3 firstPoint3 = new Vector3(-130, 0, 0);
    private float spacing3 = 130;
    private Vector3 firstPoint4 = new Vector3(-150, 0, 0);
    private float spacing4 = 150;

    public SinglePveMapStarGiftItem[] giftItem = new SinglePveMapStarGiftItem[4];


    public void SetInfo(List<SinglePveMapUIInfo.StarGift> giftList,bool canReceive = true,bool left = false,bool right = false,int needStar = 0)
    {
        int count = giftList.Count;
        Vector3 firstpointVar = new Vector3(0, 0, 0);
        float spacingVar = 0;
        // Any count outside 1 to 4 keeps a start point of zero and a spacing of 0, so all shown
        // items stack at the origin.
        if (count == 1)
        {
            firstpointVar = firstPoint1;
            spacingVar = spacing1;
        }
        else if (count == 2)
        {
            firstpointVar = firstPoint2;
            spacingVar = spacing2;
        }
        else if (count == 3)
        {
            firstpointVar = firstPoint3;
            spacingVar = spacing3;
        }
        else if (count == 4)
        {
            firstpointVar = firstPoint4;
            spacingVar = spacing4;
        }

        for (int i = 0; i < giftItem.Length; i++)
        {
            // Only the first giftItem.Length gifts can show; with zero gifts every item is hidden.
            if (i < count)
            {
                giftItem[i].transform.localScale = Vector3.one;
                // The position is the start point plus spacing times index. With three gifts, x is
                // -130, 0 and 130; with four, x is -150, 0, 150 and 300.
                giftItem[i].transform.localPosition = firstpointVar + new Vector3(spacingVar * i, 0, 0);
                giftItem[i].SetInfo(giftList[i].bgName, giftList[i].itemName, giftList[i].iconName, giftList[i].numb, giftList[i].itemId, giftList[i].itemType, giftList[i].fragmentFlag);
            }
            else
            {
                giftItem[i].transform.localScale = Vector3.zero;
            }
        }

        // When receiving is allowed, the arrows and the star count label are left as they were.
        if (canReceive)
        {
            receiveButtonTra.localScale = Vector3.one;
            cantReceiveTra.localScale = Vector3.zero;
        }
        else
        {
            receiveButtonTra.localScale = Vector3.zero;
            cantReceiveTra.localScale = Vector3.one;

            if (left) leftArrowTra.localScale = Vector3.one;
            else leftArrowTra.localScale = Vector3.zero;

            if (right) rightArrowTra.localScale = Vector3.one;
            else rightArrowTra.localScale = Vector3.zero;

            starNumbLab.text = needStar.ToString();
        }
    }
}
