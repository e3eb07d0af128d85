using UnityEngine;

/// <summary>
/// Feedback screen holding the input field and send button, reached through the static Instance.
/// </summary>
public class Feedback : MonoBehaviour
{
    public static Feedback Instance = null;
    public UIInput input;
    public NGUIButtonEvent BtnEvent;
    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
    void Start()
    {
	
	}
	
    // Update is called once per frame
    void Update()
    {
	
	}
}
