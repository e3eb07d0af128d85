/*
 * Plays a one-second fade of a flash sprite, then shows the uncool sprite.
 */
using UnityEngine;

public class SkillEffect : MonoBehaviour {
    public UISprite unCoolEffect;
    public UISprite flashEffect;

    public float time;
    public int state = 0;//0初始， 1播放光效， 2播放完成
    public bool bcool;
	void Start () 
    {
	}
	
	/// <summary>
	/// While bcool is true the fade is paused. Otherwise alpha follows the remaining time, so 0.4 s
	/// left gives an alpha of 0.4. Reaching 0 sets state 2 and shows unCoolEffect through
	/// OnCompleteHide.
	/// </summary>
	void Update () 
    {
        if (state == 1 && !bcool)
        {
            if (time > 0)
            {
                time = time - Time.deltaTime;
                flashEffect.alpha = time;
            }
            else
            {
                state = 2;
                time = 0;
                OnCompleteHide();
            }
        }
	}

    /// <summary>
    /// Restarts the fade from full alpha, even if a fade is already running.
    /// </summary>
    public void Play()
    {
        time = 1;
        state = 1;
    }

    public void OnCompleteHide()
    {
        unCoolEffect.transform.localScale = Vector3.one;
    }
}
