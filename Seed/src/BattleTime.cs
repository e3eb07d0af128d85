using UnityEngine;

/// <summary>
/// The view of the "BattleTime" prefab: the time a dungeon fight has run, counted while it shows.
/// </summary>
public class BattleTime : MonoBehaviour
{
    public static BattleTime Instance = null;

    public UILabel timeLabel;

    /// <summary>
    /// Seconds the fight has run.
    /// </summary>
    public float BattleTimer = 0f;

    /// <summary>
    /// Whole seconds the fight has run.
    /// </summary>
    public int usedTime
    {
        get { return (int)BattleTimer; }
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    void Update()
    {
        BattleTimer += Time.deltaTime;
        timeLabel.text = string.Format("{0:00}:{1:00}", usedTime / 60, usedTime % 60);
    }
}
