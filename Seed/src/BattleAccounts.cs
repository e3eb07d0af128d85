using UnityEngine;

/// <summary>
/// The view of the "BattleAccounts" prefab: the won or the lost banner.
/// </summary>
public class BattleAccounts : MonoBehaviour
{
    public static BattleAccounts Instance = null;

    public GameObject winObj;
    public GameObject loseObj;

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

    public void SetResult(bool win)
    {
        winObj.SetActive(win);
        loseObj.SetActive(!win);
    }
}
