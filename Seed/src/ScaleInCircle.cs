/*
 * Makes an object pulse by ping-ponging its local scale with iTween, without end, between the
 * starting scale and that scale plus end.
 */
using UnityEngine;

/// <summary>
/// 文本闪动
/// </summary>
public class ScaleInCircle : MonoBehaviour
{

    /// <summary>
    /// 闪动时间（秒）
    /// </summary>
    public const float timeB = 1f;
    /// <summary>
    /// 延迟时间（秒）
    /// </summary>
    public const float delayB = 0f;
    /// <summary>
    /// 缩放结束值
    /// </summary>
    public Vector3 end;
    /// <summary>
    /// 闪动时间
    /// </summary>
    public float time;
    /// <summary>
    /// 延迟时间
    /// </summary>
    public float delay;

    /// <summary>
    /// 改变值
    /// </summary>
    private Vector3 distance;

    private float _time;

    private float _delay;

    private bool isStart;

    void Start()
    {

        // end is an offset, not a target: scale (1,1,1) with end (0.2,0.2,0) pulses up to
        // (1.2,1.2,1).
        distance = transform.localScale + end;
        isStart = true;
        _time = time;
        _delay = delay;
        if (time <= 0)
            _time = timeB;
        if (delay <= 0)
            _delay = delayB;
        init();
    }

    void init()
    {
        // OnEnable runs before Start, so the first enable does nothing here and Start launches the
        // tween; later re-enables start it again.
        if (!isStart)
        {
            return;
        }
        iTween.ScaleTo(gameObject, iTween.Hash(
            "scale", distance,
            "time", _time,
            "islocal", true,
            "delay", _delay,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.pingPong
            ));

    }

    void OnEnable()
    {
        init();
    } 
}
