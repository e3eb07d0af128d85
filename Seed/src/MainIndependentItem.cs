/*
 * Shows a countdown label that ticks down once per second of frame time. Setting CountDown
 * restarts the one-second cycle and redraws the label through CommonTools.FormatTime.
 */
using UnityEngine;
using Seed;

public class MainIndependentItem : MonoBehaviour
{
    public string Function;
    public UISprite Icon;
    public UILabel Title;
    public UILabel Description;
    public UILabel Countdown;

    public NGUIButtonEvent Button;

    private int countdown;
    private float timeCircle;

    public int CountDown
    {
        set
        {
            timeCircle = 1.0f;
            countdown = value;
            Countdown.text = CommonTools.FormatTime(countdown);
        }
    }

    void Update()
    {
        // A value of zero or below is shown once by the setter and then never ticks.
        if (countdown > 0)
        {
            timeCircle -= Time.deltaTime;
            if (timeCircle <= 0)
            {
                // The cycle is reset to a full second instead of carrying over the extra time, so
                // a long frame still counts as only one tick.
                timeCircle = 1.0f;
                --countdown;
                Countdown.text = CommonTools.FormatTime(countdown);
            }
        }
    }
}
