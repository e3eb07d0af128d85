using UnityEngine;

/// <summary>
/// Exposes two button events through a static instance.
/// </summary>
public class TaskGuide : MonoBehaviour {
	
	public NGUIButtonEvent evt1;
	public NGUIButtonEvent evt2;
	
	
	public static TaskGuide Instance = null;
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
