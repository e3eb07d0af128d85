/// <summary>
/// State the NGUI widgets share.
/// </summary>
public class NGUICommonTools
{
    /// <summary>
    /// A list item's touch before this time (Time.realtimeSinceStartup) is taken as a repeat and
    /// dropped.
    /// </summary>
    public static float sNextClickTime = 0f;
}
