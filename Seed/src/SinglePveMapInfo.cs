/*
 * Fills the detail panel for one PvE map stage and toggles its parts. Init is the main entry
 * point. It writes the title, stamina, fight and optional challenge texts. It shows one reward
 * slot per list entry and hides the rest, and it fills the star reward slots only for challenge
 * stages. It also copies three star flags and three goal texts onto two star rows. The other
 * public methods change single parts afterwards, and the static Instance set in Awake lets other
 * scripts reach the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class SinglePveMapInfo : MonoBehaviour {

    public Transform frameTra;
    public Transform starFrameTra;
    public Transform noStarBaseTra;
    public Transform starBaseTra;
    public Transform baseFrame;
    public UILabel staminaLab;
    public Transform challengeTra;
    public UILabel challengeLab;
    public UILabel fightLab;
    public Transform[] sweepTra = new Transform[2];
    public UILabel sweepTimeLab;
    public UILabel[] titleLab = new UILabel[2];
    public NGUIButtonEvent enterButton;
    public UILabel starButtonLab;
    public Transform askShowTra;

    public SinglePveMapInfoItem[] rewardItem = new SinglePveMapInfoItem[3];
    public SinglePveMapInfoItem[] starItem = new SinglePveMapInfoItem[2];
    public SinglePveMapStarItem[] stars = new SinglePveMapStarItem[3];
    public SinglePveMapStarItem[] askStars = new SinglePveMapStarItem[3];
    public UILabel[] askLabel = new UILabel[3];

    /// <summary>
    /// Holds the most recently awakened panel; each Awake overwrites it.
    /// </summary>
    public static SinglePveMapInfo Instance = null;

    void Awake()
    {
        Instance = this;
    }

    public void Init(bool isChallenge,string challengeName, string name, 
        string staminaNumb, string challengeNumb, string sweepNumb, string fightNumb, 
        List<SinglePveMapUIInfo.MapInfoItem> rewardList,
        List<SinglePveMapUIInfo.MapInfoItem> starList,
        string gole1, string gole2, string gole3, bool star1, bool star2, bool star3)
    {
        // Every title label gets the same name text.
        for (int i = 0; i < titleLab.Length; i++)
        {
            titleLab[i].text = name;
        }
        fightLab.text = fightNumb;
        staminaLab.text = staminaNumb;

        // An empty challengeNumb hides the challenge block at zero scale; any other string shows
        // the block and writes its text.
        if (challengeNumb.CompareTo(string.Empty) != 0)
        {
            challengeTra.localScale = Vector3.one;
            UpdatechallengeNumb(challengeNumb);
        }
        else
        {
            challengeTra.localScale = Vector3.zero;
        }

        // rewardList may hold at most rewardItem.Length entries. With two rewards and three slots,
        // slots 0 and 1 are filled here and slot 2 is hidden by the next loop.
        for (int i = 0; i < rewardList.Count; i++)
        {
            rewardItem[i].gameObject.transform.localScale = Vector3.one;
            rewardItem[i].SetInfo(i, rewardList[i].itemId, rewardList[i].itemType, rewardList[i].iconName, rewardList[i].itemName, rewardList[i].bgName, rewardList[i].numb, rewardList[i].fragmentFlag);
        }
        for (int i = rewardList.Count; i < rewardItem.Length; i++)
        {
            rewardItem[i].gameObject.transform.localScale = Vector3.zero;
        }

        if (isChallenge)
        {
            for (int i = 0; i < starList.Count; i++)
            {
                // Star slots get button ids offset by the reward slot count. With three reward
                // slots they are 3 and 4, so they never match a reward id from 0 to 2.
                starItem[i].SetInfo(i + rewardItem.Length, starList[i].itemId, starList[i].itemType, starList[i].iconName, starList[i].itemName, starList[i].bgName, starList[i].numb, starList[i].fragmentFlag, starList[i].isGet);
            }

            starButtonLab.text = challengeName;
        }

        // Clears this flag on the shared map instance each time the panel is filled.
        SinglePveMap.Instance.moveFlag = false;

        stars[0].SetStar(star1);
        stars[1].SetStar(star2);
        stars[2].SetStar(star3);

        // The ask panel repeats the same star flags next to the goal texts gole1 to gole3.
        askStars[0].SetStar(star1);
        askStars[1].SetStar(star2);
        askStars[2].SetStar(star3);

        askLabel[0].text = gole1;
        askLabel[1].text = gole2;
        askLabel[2].text = gole3;
    }

    public void UpdatechallengeNumb(string challengeNumb)
    {
        challengeLab.text = challengeNumb;
    }

    /// <summary>
    /// True shows every sweep transform at scale one; false hides all of them at scale zero.
    /// </summary>
    public void UpdateSweepTra(bool activeFlag)
    {
        Vector3 Localscale = Vector3.one;
        if (activeFlag) Localscale = Vector3.one;
        else Localscale = Vector3.zero;
        for(int i = 0;i<sweepTra.Length;i++)
        {
            sweepTra[i].localScale = Localscale;
        }

        
    }

    public void UpdateSweepButtonUITimes(int time)
    {
        sweepTimeLab.text = time.ToString();
    }

    /// <summary>
    /// The ask panel is shown or hidden by its scale only.
    /// </summary>
    public void SetAskShow(bool isShow)
    {
        if (isShow)
        {
            askShowTra.localScale = Vector3.one;
        }
        else
        {
            askShowTra.localScale = Vector3.zero;
        }
    }
}
