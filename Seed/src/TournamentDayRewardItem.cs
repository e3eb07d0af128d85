using UnityEngine;

/// <summary>
/// One daily reward of the tournament screen: its name and whether it can be taken, was taken or
/// is not won yet.
/// </summary>
public class TournamentDayRewardItem : MonoBehaviour
{
    public UILabel nameLab;
    public GameObject getBtn;
    public GameObject getedTrans;
    public GameObject cantGetTrans;

    public void SetInfo(int index, TournamentUIInfo.DayReward info)
    {
        nameLab.text = info.name;
        NGUIButtonEvent btnEvent = getBtn.GetComponent<NGUIButtonEvent>();
        btnEvent.EventName = "Tournament_GetDayReward";
        btnEvent.Tag = index.ToString();
        UpdateState(info.type);
    }

    public void UpdateState(TournamentUIInfo.DayReward.Type type)
    {
        getBtn.SetActive(type == TournamentUIInfo.DayReward.Type.canGet);
        getedTrans.SetActive(type == TournamentUIInfo.DayReward.Type.geted);
        cantGetTrans.SetActive(type == TournamentUIInfo.DayReward.Type.cantGet);
    }
}
