using UnityEngine;

/// <summary>
/// The view of the "TournamentAccounts" prefab: the result of a tournament fight, both heads, the
/// opponent and the score won, the total and the place.
/// </summary>
public class TournamentAccounts : MonoBehaviour
{
    public static TournamentAccounts Instance = null;

    public GameObject winTrans;
    public GameObject loseTrans;
    public UISprite myHead;
    public UISprite enemyHead;
    public UILabel enemyNameLab;
    public UILabel enemyLevelLab;
    public UILabel enemyServerLab;
    public UILabel scoreLab;
    public UILabel allScoreLab;
    public UILabel rankingLab;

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

    public void SetInfo(bool win, string myIcon, string enemyIcon, string enemyName, string enemyLevel, string enemyServer, int score, int allScore, int ranking)
    {
        winTrans.SetActive(win);
        loseTrans.SetActive(!win);
        myHead.spriteName = myIcon;
        enemyHead.spriteName = enemyIcon;
        enemyNameLab.text = enemyName;
        enemyLevelLab.text = enemyLevel;
        enemyServerLab.text = enemyServer;
        scoreLab.text = score.ToString();
        allScoreLab.text = allScore.ToString();
        rankingLab.text = ranking.ToString();
    }
}
