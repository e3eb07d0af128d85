using UnityEngine;

public class ProfileInformation : MonoBehaviour {

	public UISprite bg_top;
	public UISprite bg_bottom;
	public UISprite bg_main;
	
	// Use this for initialization
	void Start () {

			SetSize (350,500);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The bottom strip is moved down by the full height, so it stays on the lower edge of the main
	/// background.
	/// </summary>
	public void SetSize(int width,int height){

		bg_main.width = width;
		bg_main.height = height;

		bg_top.width = width;
		bg_bottom.width = width;
		bg_bottom.transform.localPosition = new UnityEngine.Vector3 (0, -height, 0);
	}
}
