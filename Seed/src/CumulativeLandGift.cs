/*
 * Shows a seven-day gift panel: UpdateTag fills one day tab, and SelectTag moves the shared
 * highlight onto a day and sets up that day's free and VIP panels. Visibility is switched by
 * setting localScale to zero or one rather than by SetActive. Each panel shows exactly one of its
 * markers: not active, claimable or received, and the VIP panel adds a recharge state. Instance
 * holds whichever component ran Awake last.
 */
using UnityEngine;

public class CumulativeLandGift : MonoBehaviour {
    public static CumulativeLandGift Instance = null;
    void Awake()
    {
        Instance = this;
    }

    public Transform tagEffect;
    public Transform freeUnActive;
    public Transform freeReceive;
    public Transform freeReceived;
    public UILabel freeTitle;
    public Transform vipUnActive;
    public Transform vipReceive;
    public Transform vipReceived;
    public Transform vipRecharge;
    public UILabel vipTitle;
    public UILabel vipWarning;

    /// <summary>
    /// These sizes are only defaults, because serialized arrays from the scene replace them.
    /// SelectTag loops over the actual lengths of freeGift and vipGift.
    /// </summary>
    public CLGDayTag[] tag = new CLGDayTag[7];
    public CLGGiftPackage[] freeGift = new CLGGiftPackage[3];
    public CLGGiftPackage[] vipGift = new CLGGiftPackage[3];

    /// <summary>
    /// index must be below the length of tag, which is seven days.
    /// </summary>
    public void UpdateTag(GiftsUIInfo.CumulativeLandGift uiInfo, int index) {
        tag[index].Init(uiInfo);
    }
    /// <summary>
    /// uiInfo.day must run from 1 to the length of tag. A day of 0 gives index -1, which throws.
    /// </summary>
    public void SelectTag(GiftsUIInfo.CumulativeLandGift uiInfo) {
        // day counts from 1, so day 1 uses tag[0].
        int index = uiInfo.day - 1;
        // After reparenting, resetting the local position and scale centres the highlight on the
        // new tab at unit size, whatever its previous parent was.
        tagEffect.parent = tag[index].transform;
        tagEffect.localPosition = Vector3.zero;
        tagEffect.localScale = Vector3.one;
        //免费
        if (uiInfo.freeActive) {
            freeUnActive.localScale = Vector3.zero;
            // A freeUnReceive of true shows the claim button, and false shows the received mark.
            if (uiInfo.freeUnReceive) {
                freeReceive.localScale = Vector3.one;
                freeReceived.localScale = Vector3.zero;
            }else{
                freeReceive.localScale = Vector3.zero;
                freeReceived.localScale = Vector3.one;
            }
        }else{
            // If the free gift is inactive, both claim states are hidden and only the inactive
            // marker is at scale one.
            freeUnActive.localScale = Vector3.one;
            freeReceive.localScale = Vector3.zero;
            freeReceived.localScale = Vector3.zero;
        }
        // The titles and the warning are written in every state, including when the gift is
        // inactive.
        freeTitle.text = uiInfo.freeTitle;
        for (int index1 = 0; index1 < freeGift.Length; index1++) {
            // uiInfo.freeGiftInfo must have at least as many entries as freeGift.
            freeGift[index1].SetInfo(uiInfo.freeGiftInfo[index1],index1,0,true);
        }
        //付费
        if (uiInfo.vipActive) {
            vipUnActive.localScale = Vector3.zero;
            if (uiInfo.vipUnReceive) {
                vipReceived.localScale = Vector3.zero;
                // Not yet received but needing a recharge shows the recharge button instead of the
                // claim button.
                if (uiInfo.vipUnRecharge) {
                    vipReceive.localScale = Vector3.zero;
                    vipRecharge.localScale = Vector3.one;
                }else{
                    vipReceive.localScale = Vector3.one;
                    vipRecharge.localScale = Vector3.zero;
                }
            }else{
                // Once the gift is received, both the claim and recharge buttons are hidden.
                vipReceived.localScale = Vector3.one;
                vipReceive.localScale = Vector3.zero;
                vipRecharge.localScale = Vector3.zero;
            }
        }else{
            // If the VIP gift is inactive, only vipUnActive stays at full scale.
            vipUnActive.localScale = Vector3.one;
            vipReceive.localScale = Vector3.zero;
            vipReceived.localScale = Vector3.zero;
            vipRecharge.localScale = Vector3.zero;
        }
        vipTitle.text = uiInfo.vipTitle;
        vipWarning.text = uiInfo.vipWarning;
        for (int index1 = 0; index1 < vipGift.Length; index1++) {
            // uiInfo.vipGiftInfo must have at least as many entries as vipGift.
            vipGift[index1].SetInfo(uiInfo.vipGiftInfo[index1],index1,0,false);
        }

    }
}
