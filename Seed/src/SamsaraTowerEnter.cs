/*
 * Entry screen that fills its labels from string setters and sizes a strength bar through a
 * PercentToVal component found on the bar on first use and cached.
 */
using UnityEngine;

public class SamsaraTowerEnter : MonoBehaviour
{
    public static SamsaraTowerEnter Instance = null;
    public UILabel openTime;
    public UILabel towerDescripe;
    public UILabel remainTime;
    public UILabel towerLevel;
    public UISprite strengthBar;
    public GameObject buttonSingle;
    public GameObject buttonCreate;
    public GameObject buttonList;
    public GameObject chooseEffect;

    private PercentToVal strengthPercent;

    void Awake()
    {
        Instance = this;
    }

    public void setOpenTime(string time){
        openTime.text = time;
    }

    public void setTowerDescripe(string descripe){
        towerDescripe.text = descripe;
    }

    public void setRemainTime(string time){
        remainTime.text = time;
    }

    public void setTowerLevel(string level){
        towerLevel.text = level;
    }

    public void setStrengthBarProgress(int current,int max){
        if (null == strengthPercent)
        {
            strengthPercent = strengthBar.transform.GetComponent<PercentToVal>();
        }
        setProgressBarValue(strengthBar, strengthPercent, current, max);
    }

    private void setProgressBarValue(UISprite bar, PercentToVal val, int current, int max)
    {
        // The ratio is capped at 1 and mapped to a pixel width by PercentToVal; 30 of 60 asks for
        // the width at 0.5, while a current of 0 hides the bar instead of sizing it.
        float k = ((float)current) / ((float)max);
        if (k > 1)
        {
            k = 1;
        }
        if (current == 0)
        {
            bar.enabled = false;
        }
        else
        {
            bar.enabled = true;
            int i = (int)val.GetVal(k);
            bar.width = i;
        }
    }
}
