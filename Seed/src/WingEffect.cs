using UnityEngine;

/// <summary>
/// Holder for the wing effect view, with a model, a name label and an effect model.
/// </summary>
public class WingEffect : MonoBehaviour
{
	public static WingEffect Instance = null;
	
	public GUIModel model;
	public UILabel Name;
	
	public GUIModel effectModel;
	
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
