using UnityEngine;

/// <summary>
/// The view of the "SinglePVEEnter" prefab: the stage's name, its stamina cost against the
/// player's, and the match buttons with the time waited.
/// </summary>
public class SinglePVEEnter : MonoBehaviour
{
    public static SinglePVEEnter Instance = null;

    public UILabel customName;
    public UILabel staminaNum;
    public UILabel matchTime;
    public GameObject buttonMatch;
    public GameObject buttonCancleMatch;
    public GameObject matchObj;

    void Awake()
    {
        Instance = this;
        // The prefab opens not matching: the match button shows, the cancel button and the wait time do not.
        setMatchState(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void setCustomName(string text)
    {
        customName.text = text;
    }

    public void setStaminaNum(string text)
    {
        staminaNum.text = text;
    }

    /// <summary>
    /// While matching, the cancel button and the wait time show instead of the match button.
    /// </summary>
    public void setMatchState(bool match)
    {
        buttonMatch.SetActive(!match);
        buttonCancleMatch.SetActive(match);
        matchObj.SetActive(match);
    }

    public void setMatchTime(string text)
    {
        matchTime.text = text;
    }
}
