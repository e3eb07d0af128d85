/*
 * Card on a scrolling carousel that moves a timestamp toward a target along its parent
 * ScrollCard's position and scale curves and hands the sampled values to the virtual Update(pos,
 * scale) that subclasses override.
 */
using UnityEngine;

public class ScrollCardItem
{
    public int index;
    //移动的方向+1，向右滚动;-1，向左滚动
    public int moveDir
    {
        get
        {
            if (Mathf.Abs(targetTimestamp - originTimestamp) < 0.0001f)
                return 0;
            if (originTimestamp > targetTimestamp)
                return -1;
            return 1;
        }
    }

    private float originTimestamp; //[0, 1]
    public float OriginTimeStamp { get { return originTimestamp; } set { originTimestamp = value; } }

    private float targetTimestamp;
    public float TargetTimeStamp { get { return targetTimestamp; } set { targetTimestamp = value; } }

    /// <summary>
    /// 当转变到两端的时候，动画速度变得很慢.
    /// 通过动画曲线，让两端变化也较为流畅
    /// </summary>
    /// <returns></returns>
    public int Update(float delta)
    {
        int orignal_dir = moveDir;
        if (orignal_dir == 0)
            return 0;
        // Dividing by the scale sample speeds cards up where they are small: origin 0.2, target
        // 0.5, delta 0.05 and scale 0.5 move to 0.3; an overshoot flips the direction, so it snaps
        // to the target and reports 0.
        originTimestamp += delta * moveDir / parent.ScaleCurve.Evaluate(originTimestamp);
        if (moveDir != orignal_dir)
        {
            originTimestamp = targetTimestamp;
        }
        Update(parent.PositionCurve.Evaluate(originTimestamp), parent.ScaleCurve.Evaluate(originTimestamp));
        return moveDir;
    }

    public void Refresh()
    {
        Update(parent.PositionCurve.Evaluate(originTimestamp), parent.ScaleCurve.Evaluate(originTimestamp));
    }

    public Transform trans;
    public ScrollCard parent;
    public void MoveToCenter()
    {
 
    }

    public virtual void Update(float pos, float scale) { }

}
