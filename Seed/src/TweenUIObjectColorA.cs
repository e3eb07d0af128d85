/*
 * Fades the alpha of every UISprite, UITexture and UILabel under this object from one value to
 * another after an optional delay. SetInfo sets the duration, delay, clamped alphas and end
 * callback, and on its first call collects the widgets and snaps them to the start alpha. Update
 * first spends the delay, then moves each widget's alpha toward the target each frame, and calls
 * the callback when the remaining time reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class TweenUIObjectColorA : MonoBehaviour
{
    /// <summary>
    /// Remaining fade time; Update does nothing once it is zero or less, so a duration of 0 never
    /// runs the fade or the callback.
    /// </summary>
    private float time;
    private float waitTime;
    private TweenEnd tweenEnd;
    /// <summary>
    /// True when fading down, chosen by fromA &gt; toA; equal values take the rising branch, which
    /// changes nothing.
    /// </summary>
    private bool abateFlag;

    private float fromA;
    private float toA;

    private List<UISprite> sprList = new List<UISprite>();
    private List<UITexture> texList = new List<UITexture>();
    private List<UILabel> labList = new List<UILabel>();

    void Update()
    {
        if (time <= 0f)
        {
            return;
        }

        // The delay runs out before any alpha changes or time decreases.
        if (waitTime > 0f)
        {
            waitTime -= Time.deltaTime;
            return;
        }

        for(int i = 0; i < sprList.Count; ++i)
        {
            if (abateFlag)
            {
                // The step is the remaining distance times deltaTime over the remaining time,
                // which gives a straight-line fade: from 1 to 0 over 0.5 s with 0.1 s frames, 1
                // drops by 0.2 to 0.8, then 0.8*0.1/0.4 = 0.2 again to 0.6.
                sprList[i].color -= new Color(0, 0, 0, (sprList[i].color.a - toA) * Time.deltaTime / time);
                // A frame longer than the remaining time would overshoot, so the alpha is pinned
                // to toA.
                if (sprList[i].color.a < toA)
                {
                    sprList[i].color = new Color(sprList[i].color.r, sprList[i].color.g, sprList[i].color.b, toA);
                }
            }
            else
            {
                sprList[i].color += new Color(0, 0, 0, (toA - sprList[i].color.a )*Time.deltaTime / time);
                if (sprList[i].color.a > toA)
                {
                    sprList[i].color = new Color(sprList[i].color.r, sprList[i].color.g, sprList[i].color.b, toA);
                }
            }
        }

        for (int i = 0; i < texList.Count; ++i)
        {
            if (abateFlag)
            {
                texList[i].color -= new Color(0, 0, 0, (texList[i].color.a - toA) * Time.deltaTime / time);
                if (texList[i].color.a < toA)
                {
                    texList[i].color = new Color(texList[i].color.r, texList[i].color.g, texList[i].color.b, toA);
                }
            }
            else
            {
                texList[i].color += new Color(0, 0, 0, (toA - texList[i].color.a)*Time.deltaTime / time);
                if (texList[i].color.a > toA)
                {
                    texList[i].color = new Color(texList[i].color.r, texList[i].color.g, texList[i].color.b, toA);
                }
            }
        }

        for (int i = 0; i < labList.Count; ++i)
        {
            if (abateFlag)
            {
                labList[i].color -= new Color(0, 0, 0, (labList[i].color.a - toA) * Time.deltaTime / time);
                if (labList[i].color.a < toA)
                {
                    labList[i].color = new Color(labList[i].color.r, labList[i].color.g, labList[i].color.b, toA);
                }
            }
            else
            {
                labList[i].color += new Color(0, 0, 0, (toA - labList[i].color.a)*Time.deltaTime / time);
                if (labList[i].color.a > toA)
                {
                    labList[i].color = new Color(labList[i].color.r, labList[i].color.g, labList[i].color.b, toA);
                }
            }
        }

        time -= Time.deltaTime;
        // Fires on the frame where time crosses zero; the next Update returns early, so the
        // callback runs once per SetInfo.
        if (time <= 0f && tweenEnd != null)
        {
            tweenEnd();
        }
    }

    public void SetInfo(float t, float wait, float fa, float ta, TweenEnd end = null)
    {
        time = t;
        waitTime = wait;
        tweenEnd = end;

        fa = Mathf.Clamp01(fa);
        ta = Mathf.Clamp01(ta);

        fromA = fa;
        toA = ta;

        if (fromA > toA)
        {
            abateFlag = true;
        }
        else
        {
            abateFlag = false;
        }

        // Widgets are gathered only while the list is empty, so later calls reuse them and do not
        // reset alpha to fa; the new fade starts from the current alpha.
        if (sprList.Count == 0)
        {
            UISprite[] sprArr = this.gameObject.GetComponentsInChildren<UISprite>();
            for(int i = 0; i < sprArr.Length; ++i)
            {
                sprArr[i].color = new Color(sprArr[i].color.r, sprArr[i].color.g, sprArr[i].color.b, fa);
                sprList.Add(sprArr[i]);
            }
        }

        if (texList.Count == 0)
        {
            UITexture[] texArr = this.gameObject.GetComponentsInChildren<UITexture>();
            for (int i = 0; i < texArr.Length; ++i)
            {
                texArr[i].color = new Color(texArr[i].color.r, texArr[i].color.g, texArr[i].color.b, fa);
                texList.Add(texArr[i]);
            }
        }

        if (labList.Count == 0)
        {
            UILabel[] labArr = this.gameObject.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < labArr.Length; ++i)
            {
                labArr[i].color = new Color(labArr[i].color.r, labArr[i].color.g, labArr[i].color.b, fa);
                labList.Add(labArr[i]);
            }
        }
    }
}
