using UnityEngine;

/// <summary>
/// Holds the daily task control for other scripts through the static Instance.
/// </summary>
public class DailyTask : MonoBehaviour {
    public static DailyTask Instance = null;
    void Awake()
    {
        Instance = this;
    }


    public TasksDailyControl DailyTasks;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
