using UnityEngine;

/// <summary>
/// The view of the "SingleMatch" prefab: the wait clock, the player's league and score, and the
/// badges of this league and the next with the progress between them.
/// </summary>
public class SingleMatch : MonoBehaviour
{
    public static SingleMatch Instance = null;

    public UILabel MatchTime;
    public UILabel LeagueLevel;
    public UILabel LeagueScore;
    public Transform League1;
    public Transform League2;
    public UISprite LeagueProcess;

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
}
