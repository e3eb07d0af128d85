using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Points the player at the monsters of a fight: each monster added is guided to until it is gone.
/// </summary>
public class MonsterGuide : MonoBehaviour
{
    public static MonsterGuide Instance = null;

    public List<GameObject> monsters = new List<GameObject>();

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
        monsters.RemoveAll(m => m == null);
    }

    public void AddMonsterGuide(GameObject monster)
    {
        if (!monsters.Contains(monster))
        {
            monsters.Add(monster);
        }
    }
}
