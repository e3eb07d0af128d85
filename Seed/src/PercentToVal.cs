using UnityEngine;

/// <summary>
/// Maps a share (0 to 1) onto a bar's range, e.g. a width from minVal to maxVal, and back.
/// </summary>
public class PercentToVal : MonoBehaviour
{
    public float minVal = 0f;
    public float maxVal = 1f;

    public float GetVal(float percent)
    {
        return minVal + (maxVal - minVal) * percent;
    }

    public float GetPercent(float val)
    {
        return (val - minVal) / (maxVal - minVal);
    }
}
