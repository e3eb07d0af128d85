/*
 * Singleton holder of the two match time labels, reached through Instance.
 */
using UnityEngine;

public class SinglePvpMatch : MonoBehaviour {
    public UILabel AverageTime;
    public UILabel MatchTime;
    public static SinglePvpMatch Instance = null;
    void Awake()
    {
        Instance = this;
    }
}
