/*
 * Plays an elastic pop-in: Start remembers the object's current local scale, snaps it to begin,
 * and tweens back to the remembered scale with iTween.
 */
using UnityEngine;

/// <summary>
/// 还原缩放
/// </summary>
public class ScaleToHere : MonoBehaviour
{

    /// <summary>
    /// 移动时间（秒）
    /// </summary>
    public const float timeB = 1.5f;
    /// <summary>
    /// 延迟时间（秒）
    /// </summary>
    public const float delayB = 0f;
    /// <summary>
    /// 改变值,还原的值
    /// </summary>
    public Vector3 begin;
    /// <summary>
    /// 移动时间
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

    void Start()
    {
        
        // The target must be captured before begin overwrites the scale.
        distance = transform.localScale;
        transform.localScale = begin;
        _time = time;
        _delay = delay;
        // A time of zero or less falls back to 1.5 seconds, and a delay of zero or less to none.
        if (time <= 0)
            _time = timeB;
        if (delay <= 0)
            _delay = delayB;

        ScaleTo();
    }

    void Update()
    {
    }

    void ScaleTo()
    {
        iTween.ScaleTo(gameObject, iTween.Hash(
        "scale", distance,
        "time", _time,
            "islocal", true,
        "easetype", iTween.EaseType.easeInOutElastic,
        "delay", _delay
        ));
    }
}
