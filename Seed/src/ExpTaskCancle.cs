using UnityEngine;

/// <summary>
/// Holds only a static Instance so other scripts can find the cancel panel once it has woken.
/// </summary>
public class ExpTaskCancle : MonoBehaviour {

    public static ExpTaskCancle Instance = null;

    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
