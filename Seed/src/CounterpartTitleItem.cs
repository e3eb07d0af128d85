/*
 * Drives one title row: the setters write label text and the button tag, and setTitleState records
 * the state and switches which child objects are visible. Switching state changes visibility only,
 * never text, so the labels keep whatever the setters last wrote.
 */
using UnityEngine;

public class CounterpartTitleItem : MonoBehaviour
{
    public CounterpartState titleState;

    public UILabel titleNo;
    public UILabel titleName;
    public UILabel titleLevel;
    public UILabel titleProgress;
    public GameObject unlockObj;
    public GameObject rewardObj;
    public GameObject rewardLock;
    public GameObject rewardEffect;
    public GameObject overObj;
    public NGUIButtonEvent button;

    public int index = 0;



    /// <summary>
    /// Always 0, whatever the state or index.
    /// </summary>
    public int layer
    {
        get { return 0; }
    }

    public void setTitleNo(string text)
    {
        titleNo.text = text;
    }

    public void setTitleName(string text)
    {
        titleName.text = text;
    }

    public void setTitleLevel(string text)
    {
        titleLevel.text = text;
    }

    /// <summary>
    /// Shown red while current is below max, white once it is reached, e.g. 3/5 is red and 5/5 is
    /// white.
    /// </summary>
    public void setTitleProgress(int current, int max)
    {
        if (current < max)
        {
            titleProgress.color = Color.red;
        }
        else
        {
            titleProgress.color = Color.white;
        }
        // For example, current 3 and max 5 give "3/5". Nothing is clamped, so 7 of 5 is shown as
        // "7/5" in white.
        string temp = current+"/"+max;
        titleProgress.text = temp;
    }

    public void setEventTag(string tag)
    {
        button.Tag = tag;
    }

    /// <summary>
    /// Each state sets every child it shows or hides; Lock and Over leave rewardLock and
    /// rewardEffect untouched because rewardObj is hidden in both.
    /// </summary>
    public void setTitleState(CounterpartState state)
    {
        titleState = state;
        // A value outside these four cases leaves every child as it was, though titleState still
        // records it.
        switch(titleState)
        {
            // Lock hides the name and progress and shows the level label with the lock overlay.
            case CounterpartState.Lock:
                unlockObj.SetActive(true);
                titleName.gameObject.SetActive(false);
                titleProgress.gameObject.SetActive(false);
                titleLevel.gameObject.SetActive(true);
                rewardObj.SetActive(false);
                overObj.SetActive(false);
                break;
            // Fight shows the reward with its lock on and its effect off.
            case CounterpartState.Fight:
                unlockObj.SetActive(false);
                titleName.gameObject.SetActive(true);
                titleProgress.gameObject.SetActive(true);
                titleLevel.gameObject.SetActive(false);
                rewardObj.SetActive(true);
                rewardLock.SetActive(true);
                rewardEffect.SetActive(false);
                overObj.SetActive(false);
                break;
            // Reward keeps the reward visible but swaps the lock for the effect.
            case CounterpartState.Reward:
                unlockObj.SetActive(false);
                titleName.gameObject.SetActive(true);
                titleProgress.gameObject.SetActive(true);
                titleLevel.gameObject.SetActive(false);
                rewardObj.SetActive(true);
                rewardLock.SetActive(false);
                rewardEffect.SetActive(true);
                overObj.SetActive(false);
                break;
            // Over hides the reward entirely and shows the finished marker.
            case CounterpartState.Over:
                unlockObj.SetActive(false);
                titleName.gameObject.SetActive(true);
                titleProgress.gameObject.SetActive(true);
                titleLevel.gameObject.SetActive(false);
                rewardObj.SetActive(false);
                overObj.SetActive(true);
                break;
        }
    }

}
