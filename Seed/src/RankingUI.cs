/*
 * Singleton that lays out the ranking screen on wake: the rank buttons sit 177 units apart
 * starting at x -255, and the background is stretched to match the screen width.
 */
using UnityEngine;

public class RankingUI : MonoBehaviour {


	public UIRoot root;
	public UISprite RankBg;

	public Transform[] RankButtons=new Transform[6];
	public UITapGroup uiTapGroup;
	
	public static RankingUI Instance=null;
	
	void Awake () {
		Instance=this;

		// Converts the screen width into UI units using the root's active height. For example,
		// 1920x1080 with activeHeight 640 gives about 1137.8; after subtracting 250 and adding
		// 200, the background width is 1087.
		float width=Screen.width*((float)root.activeHeight/(float)Screen.height);
		float height=(float)root.activeHeight;
		width-=250;

		float left=-255;
		float buttonWidth=177;
		for(int i=0,count=RankButtons.Length;i<count;i++){
			RankButtons[i].localPosition=new Vector3(left+buttonWidth*i,0,0);
		}
		RankBg.width=(int)(width+200);

	}
	
}
