/*
 * Shows a description label and, every frame, resizes its BoxCollider to the label's current size
 * so the clickable area follows the text.
 */
using UnityEngine;

public class WorldBossActivity : MonoBehaviour {

	public static WorldBossActivity Instance;
	
	public UILabel desc;
	
	private BoxCollider descBC;
	
	// Use this for initialization
	void Awake () 
	{
		Instance = this;
	}
	
	void Start () {		
		descBC = desc.gameObject.GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// The centre offset (w/2, -h/2) makes the box span x 0..w and y -h..0 in local space. The
		// halving is integer division, so a width of 101 gives 50.
		descBC.center = new Vector3(desc.width / 2, -desc.height / 2 , 0);
		descBC.size = new Vector3(desc.width ,desc.height,  1);
	}
	
	public void SetDesc(string descs)
	{
		desc.text = descs;
	}
}
