/*
 * Scrolls the content transform trans along one axis between the top and bottom limits: it follows
 * drag deltas, glides on with decaying inertia after release, and, when canRebound is set, lets
 * the content overshoot and tweens it back. OnDrag moves the content and seeds inertiaValue;
 * Update applies and decays that value each frame once no pointer is held, then starts a Rebound
 * if the content rests past a limit. Arrow transforms are scaled to zero at a limit, and
 * SetBottom, SetBottomByObjsTotalLength and LocationTransPosition set the range or place the
 * content within it. The static CanDrag is shared by every instance.
 */
using UnityEngine;

public class UIPanelController : MonoBehaviour {
	/// <summary>
	/// On the vertical axis top is the lowest allowed y and bottom the highest; on the horizontal
	/// axis bottom is the lowest x and top the highest, as the drag and inertia checks compare
	/// them.
	/// </summary>
	public float top;
	public float bottom;
	public bool isVertical = true;
	public string BorderFunction = string.Empty;

    /// <summary>
    /// A drag delta is multiplied by this to seed inertia, e.g. a delta of 10 gives 80.
    /// </summary>
    private float inertiaRatio = 8f;//惯性比率，移动惯性比率
    /// <summary>
    /// Each frame moves the content by this fraction of inertiaValue and removes the same fraction
    /// from it, so inertia decays by a factor of 0.9 per frame.
    /// </summary>
    private float inertiaSpeed = 0.1f;//惯性速度 越小速度越快 一般为0.1
    /// <summary>
    /// In vertical rebound mode, inertia may carry the content at most this far past a limit before
    /// it is stopped.
    /// </summary>
    private float boundaryValue = 100f;
    /// <summary>
    /// GetTrueInertiaValue caps the inertia magnitude at this value times its ratio: 500 normally,
    /// 300 with ratio 0.6.
    /// </summary>
    private float maxInertiavlue = 500f;//最大惯性值

    public bool canRebound = true;

	public Transform trans;
	/// <summary>
	/// Static, so turning it off blocks drags on every panel at once.
	/// </summary>
	public static bool CanDrag = true;
	public Transform Arrow_top;
	public Transform Arrow_bottom;
	/// <summary>
	/// Scales saved in Awake, which the horizontal code restores before it hides an arrow at a
	/// limit.
	/// </summary>
	private Vector3 Arrow_top_originScale;
    private Vector3 Arrow_bottom_originScale;
	/// <summary>
	/// Set by each drag and cleared when the glide fades, hits a limit or is cancelled; while it is
	/// false, Update only checks for a rebound.
	/// </summary>
	private bool inertiaFlag;
	private float inertiaValue;
	//----调整一个item的大小之后需要调整整个容器
	public delegate void FinishEvent();
	/// <summary>
	/// Called only after a horizontal rebound tween finishes, from OnMoveToComplete.
	/// </summary>
	public FinishEvent finishEventCallBack;
	void Awake()
	{
		// Hides an arrow whose limit the x position already meets at start, after saving its
		// scale.
		if (Arrow_top != null)
        {
            Arrow_top_originScale = Arrow_top.localScale;
            if (trans.localPosition.x >= top)
            {
                Arrow_top.localScale = Vector3.zero;
            }
        }
		if (Arrow_bottom != null)
        {
            Arrow_bottom_originScale = Arrow_bottom.localScale;
            if (trans.localPosition.x <= bottom)
            {
                Arrow_bottom.localScale = Vector3.zero;
            }
        }
	}
	/// <summary>
	/// Jumps to top or bottom with no tween and no change to inertia; it does nothing on a
	/// horizontal panel.
	/// </summary>
	public void ReSet(bool btop)
	{
		if(isVertical)
		{
            if (btop)
            {
                trans.localPosition = new Vector3(trans.localPosition.x, top, trans.localPosition.z);
            }
            else
            {
                trans.localPosition = new Vector3(trans.localPosition.x, bottom, trans.localPosition.z);
            }
		}
	}

	/// <summary>
	/// Moves like OnDrag but drops the inertia it seeded, so the content will not glide after this
	/// move.
	/// </summary>
	public void OnDragCantInertia(Vector2 delta)
	{
		OnDrag(delta);
		inertiaFlag = false;
	}
	
	public void OnDrag(Vector2 delta)
	{
        if(CanDrag == false)
        {
            return;
        }
        // Both limits at zero means there is no scroll range, e.g. with top 0 after
        // SetBottomByObjsTotalLength found the content no longer than the clip, so the drag is
        // ignored.
        if (top == 0f && bottom == 0f)
        {
            return;
        }

		if(isVertical)
		{
			// The content moves first, then the limits are checked against the new position.
			trans.localPosition += new Vector3(0, delta.y,0);
            inertiaFlag = true;
            // Inertia is seeded from this drag step alone: delta.y 10 gives 80, and delta.y 100
            // gives 800, which is capped to 500.
            inertiaValue = delta.y * inertiaRatio;
            inertiaValue = GetTrueInertiaValue(inertiaValue, 1f);
            // Dragging past a limit shrinks the allowed inertia to 300 when rebounding, or pins
            // the content to the limit when not.
            if (delta.y < 0)
            {
                if (trans.localPosition.y < top)
                {
                    if (canRebound)
                    {
                        inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(trans.localPosition.x, top, trans.localPosition.z);
                    }
                }
            }
            else if (delta.y > 0)
            {
                if (trans.localPosition.y > bottom)
                {
                    if (canRebound)
                    {
                        inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(trans.localPosition.x, bottom, trans.localPosition.z);
                    }
                    // Sent through guiMgr.sendEvnet on each drag step with positive delta.y that
                    // ends past bottom, so it can arrive many times in one gesture.
                    if (!string.IsNullOrEmpty(BorderFunction))
                    {
                        Seed.App.game.guiMgr.sendEvnet(BorderFunction, string.Empty);
                    }
                }
            }

            if (Arrow_bottom != null)
            {
                // Approximately also catches float positions equal to bottom; the vertical code
                // shows the arrow at scale one rather than its saved scale, and does not touch
                // Arrow_top.
                if (trans.localPosition.y > bottom || Mathf.Approximately(trans.localPosition.y,bottom))
                {
                    Arrow_bottom.localScale = Vector3.zero;
                }
                else
                {
                    Arrow_bottom.localScale = Vector3.one;
                }
            }
		}
		else
		{
			trans.localPosition += new Vector3(delta.x, 0, 0);
            inertiaFlag = true;
            inertiaValue = delta.x * inertiaRatio;
            inertiaValue = GetTrueInertiaValue(inertiaValue, 1f);
			if (delta.x < 0)
			{
                if (trans.localPosition.x < bottom)
                {
                    if (canRebound)
                    {
                        inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(bottom, trans.localPosition.y, trans.localPosition.z);
                    }
                }
			}
			else if (delta.x > 0)
			{
                if (trans.localPosition.x > top)
                {
                    if (canRebound)
                    {
                        inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(top, trans.localPosition.y, trans.localPosition.z);
                    }
                }
			}
			
			// Reset to the saved scale first, so an arrow hidden at a limit comes back once the
			// content moves off it.
			if (Arrow_top != null)
			{
				Arrow_top.localScale = Arrow_top_originScale;
				if (trans.localPosition.x >= top)
				{
					Arrow_top.localScale = Vector3.zero;
				}
			}
			
			if (Arrow_bottom != null)
			{
				Arrow_bottom.localScale = Arrow_bottom_originScale;
				if (trans.localPosition.x <= bottom)
				{
					Arrow_bottom.localScale = Vector3.zero;
				}
			}
		}
	}

    /// <summary>
    /// Shifts horizontal content with no limit check, no inertia and no arrow update; vertical
    /// panels ignore it.
    /// </summary>
    public void SetItemsPos(Vector2 delta)
    {
        if(!isVertical)
        {
            trans.localPosition += new Vector3(delta.x, 0, 0);
        }
    }

	public void SetBottom(float bt)
	{
		bottom = bt;
		// A positive bottom means there is range to scroll, so the bottom arrow is shown; zero or
		// less leaves it as it is.
		if(Arrow_bottom != null && bt > 0f)
		{
			Arrow_bottom.transform.localScale = Vector3.one;
		}
	}

    /// <summary>
    /// Clamps value to ±maxInertiavlue*ratio and keeps its sign, e.g. 800 with ratio 0.6 gives 300,
    /// and -120 stays -120.
    /// </summary>
    private float GetTrueInertiaValue(float value, float ratio = 1)
    {
        if (value > 0f)
        {
            if (value > (maxInertiavlue * ratio))
            {
                return maxInertiavlue * ratio;
            }
            else
            {
                return value;
            }
        }
        else if (value < 0f)
        {
            if (value < (-maxInertiavlue * ratio))
            {
                return -maxInertiavlue * ratio;
            }
            else
            {
                return value;
            }
        }
        else
        {
            return 0f;
        }
    }
   
	void Update()
	{

        // Nothing glides or rebounds while the left button is held or the first touch is moving,
        // so inertia takes effect only after release.
        if(Input.GetMouseButton(0))
        {
            return;
        }
        if(Input.touchCount >= 1 && Input.touches[0].phase == TouchPhase.Moved)
        {
            return;
        }

        if (canRebound)
        {
            if (inertiaFlag)
            {
                if (isVertical)
                {
                    trans.localPosition += new Vector3(0, inertiaValue * inertiaSpeed, 0);
                    if (inertiaValue <= 0)
                    {
                        if (trans.localPosition.y < top)
                        {
                            // Past top the glide keeps going with inertia capped at 300, and ends
                            // at the overscroll limit or when it fades; the rebound branch then
                            // pulls it back.
                            inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                        }

                        // top - boundaryValue is the deepest overscroll allowed; e.g. with top 0
                        // the glide stops below y -100.
                        if (trans.localPosition.y < (top - boundaryValue))
                        {
                            inertiaFlag = false;
                        }

                        else
                        {
                            // Worked case: inertia 80 moves 8 this frame and decays to 72; after
                            // 29 frames it falls to about 3.8 and the glide stops, having moved
                            // about 76 in all.
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            // The decay never reaches zero by itself, so the glide is cut off at a
                            // magnitude of 4.
                            if (inertiaValue >= -4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                    else if (inertiaValue > 0)
                    {
                        if (trans.localPosition.y > bottom)
                        {
                            inertiaValue = GetTrueInertiaValue(inertiaValue, 0.6f);
                        }

                        if (trans.localPosition.y > (bottom + boundaryValue))
                        {
                            inertiaFlag = false;
                        }
                        else
                        {
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            if (inertiaValue <= 4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                }
                else
                {
                    trans.localPosition += new Vector3(inertiaValue * inertiaSpeed, 0, 0);
                    if (inertiaValue <= 0)
                    {
                        // Horizontal glides have no overscroll allowance: they stop as soon as the
                        // content passes a limit, and the rebound branch returns it.
                        if (trans.localPosition.x < bottom)
                        {
                            inertiaFlag = false;
                        }
                        else
                        {
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            if (inertiaValue >= -4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                    else if (inertiaValue > 0)
                    {
                        if (trans.localPosition.x > top)
                        {
                            inertiaFlag = false;
                        }
                        else
                        {
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            if (inertiaValue <= 4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                    if (Arrow_top != null)
                    {
                        Arrow_top.localScale = Arrow_top_originScale;
                        if (trans.localPosition.x >= top)
                        {
                            Arrow_top.localScale = Vector3.zero;
                        }
                    }

                    if (Arrow_bottom != null)
                    {
                        Arrow_bottom.localScale = Arrow_bottom_originScale;
                        if (trans.localPosition.x <= bottom)
                        {
                            Arrow_bottom.localScale = Vector3.zero;
                        }
                    }
                }
            }
            else
            {
                if (isVertical)
                {
                    // With no glide left, content past a limit is tweened back to it; Update
                    // repeats this check every frame while the content stays outside.
                    if (trans.localPosition.y < top)
                    {
                        Rebound(new Vector3(trans.localPosition.x, top, trans.localPosition.z));
                        inertiaFlag = false;
                    }

                    if (trans.localPosition.y > bottom)
                    {
                        Rebound(new Vector3(trans.localPosition.x, bottom, trans.localPosition.z));
                        inertiaFlag = false;
                    }
                }
                else
                {
                    if (trans.localPosition.x < bottom)
                    {
                        Rebound(new Vector3(bottom, trans.localPosition.y, trans.localPosition.z));
                        inertiaFlag = false;
                    }

                    if (trans.localPosition.x > top)
                    {
                        Rebound(new Vector3(top, trans.localPosition.y, trans.localPosition.z));
                        inertiaFlag = false;
                    }
                }
            }
        }
        else
        {
            if (inertiaFlag)
            {
                if (isVertical)
                {
                    trans.localPosition += new Vector3(0, inertiaValue * inertiaSpeed, 0);

                    // Without rebound the glide stops at a limit and the content is set exactly on
                    // it.
                    if (inertiaValue <= 0)
                    {
                        if (trans.localPosition.y <= top)
                        {
                            inertiaFlag = false;
                            trans.localPosition = new Vector3(trans.localPosition.x, top, trans.localPosition.z);
                        }
                        else
                        {
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            if (inertiaValue >= -4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                    else if (inertiaValue > 0)
                    {
                        if (trans.localPosition.y >= bottom)
                        {
                            inertiaFlag = false;
                            trans.localPosition = new Vector3(trans.localPosition.x, bottom, trans.localPosition.z);
                        }
                        else
                        {
                            inertiaValue -= inertiaValue * inertiaSpeed;
                            if (inertiaValue <= 4)
                            {
                                inertiaFlag = false;
                            }
                        }
                    }
                }
                else
                {
                    trans.localPosition += new Vector3(inertiaValue * inertiaSpeed, 0, 0);
                             if (inertiaValue <= 0)
                             {
                                 if (trans.localPosition.x < bottom)
                                 {
                                     inertiaFlag = false;
                                     trans.localPosition = new Vector3(bottom, trans.localPosition.y, trans.localPosition.z);
                                 }
                                 else
                                 {
                                     inertiaValue -= inertiaValue * inertiaSpeed;
                                     if (inertiaValue >= -4)
                                     {
                                         inertiaFlag = false;
                                     }
                                 }
                             }
                             else if (inertiaValue > 0)
                             {
                                 if (trans.localPosition.x > top)
                                 {
                                     inertiaFlag = false;
                                     trans.localPosition = new Vector3(top, trans.localPosition.y, trans.localPosition.z);
                                 }
                                 else
                                 {
                                     inertiaValue -= inertiaValue * inertiaSpeed;
                                     if (inertiaValue <= 4)
                                     {
                                         inertiaFlag = false;
                                     }
                                 }
                             }
                    if (Arrow_top != null)
                    {
                        Arrow_top.localScale = Arrow_top_originScale;
                        if (trans.localPosition.x >= top)
                        {
                            Arrow_top.localScale = Vector3.zero;
                        }
                    }

                    if (Arrow_bottom != null)
                    {
                        Arrow_bottom.localScale = Arrow_bottom_originScale;
                        if (trans.localPosition.x <= bottom)
                        {
                            Arrow_bottom.localScale = Vector3.zero;
                        }
                    }
                }
            }
        }
	}
	
	private void Rebound(Vector3 pos)
	{
		// The tween moves trans, but oncompletetarget makes iTween look up the callback on this
		// GameObject; it runs over 0.3 s with easeInQuad.
		iTween.MoveTo(trans.gameObject,
            iTween.Hash("position", pos,
            "islocal", true,
            "time", 0.3f,
            "easetype", iTween.EaseType.easeInQuad, 
            "oncomplete", "OnMoveToComplete",
            "oncompletetarget", this.gameObject
            ));
	}

    public void OnMoveToComplete()
    {
        // After a vertical rebound the bottom arrow is hidden if the content landed on bottom;
        // horizontal rebounds call finishEventCallBack instead.
        if(isVertical)
        {
            if (Arrow_bottom != null)
            {
                if (Mathf.Approximately(trans.localPosition.y, bottom))
                {
                    Arrow_bottom.localScale = Vector3.zero;
                }
            }
        }
        else
        {
            if(finishEventCallBack != null)
            {
                finishEventCallBack();
            }
        }
    }
	public void LocationTransPosition(Vector3 pos)
	{
		if(isVertical)
		{
            // Clamps pos between the smaller and the larger of top and bottom, so either ordering
            // works, e.g. with top 0 and bottom 400, y 500 becomes 400 and y -20 becomes 0.
            if (top <= bottom)
            {
                if (pos.y < top)
                {
                    pos = new Vector3(pos.x, top, pos.z);
                }
                if (pos.y > bottom)
                {
                    pos = new Vector3(pos.x, bottom, pos.z);
                }
            }
            else
            {
                if (pos.y < bottom)
                {
                    pos = new Vector3(pos.x, bottom, pos.z);
                }
                if (pos.y > top)
                {
                    pos = new Vector3(pos.x, top, pos.z);
                }
            }
		}
		else
		{
            if (top <= bottom)
            {
                if (pos.x < top)
                {
                    pos = new Vector3(top, pos.y, pos.z);
                }
                if (pos.x > bottom)
                {
                    pos = new Vector3(bottom, pos.y, pos.z);
                }
            }
            else
            {
                if (pos.x < bottom)
                {
                    pos = new Vector3(bottom, pos.y, pos.z);
                }
                if (pos.x > top)
                {
                    pos = new Vector3(top, pos.y, pos.z);
                }
            }
		}
		// Only trans moves; inertia, arrows and running tweens are left as they were.
		trans.localPosition = pos;
	}

    public void SetBottomByObjsTotalLength(float totalLength)
    {
        float clipLength = 0f;
        if (isVertical)
        {
            // The NGUI clipRange holds the clip size in z (width) and w (height).
            clipLength = this.GetComponent<UIPanel>().clipRange.w;
        }
        else
        {
            clipLength = this.GetComponent<UIPanel>().clipRange.z;
        }

        // Content 1000 long in a 400 clip gives bottom 600 through SetBottom; content 300 long
        // gives bottom 0.
        if(totalLength > clipLength)
        {
            SetBottom(totalLength - clipLength);
        }
        else
        {
            // Assigned directly rather than through SetBottom, so the bottom arrow keeps its
            // current scale.
            bottom = 0;
        }
    }
}
