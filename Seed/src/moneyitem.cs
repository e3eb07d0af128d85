/*
 * Once bmove is set, shows the money label and floats it upward for about one second. It then
 * hides the label, puts it back at its starting height and clears bmove.
 */
using UnityEngine;

public class moneyitem : MonoBehaviour {
	public UILabel money;
	public bool bmove;
	float fTime;
	float fy;
	void Start () {
		bmove = false;
		fTime = 0;
		fy = money.gameObject.transform.localPosition.y;
		money.gameObject.SetActive(false);
	}
	
	void Update () {
		if(bmove)
		{
			fTime += Time.deltaTime;
			if(fTime < 1)
			{
				money.gameObject.SetActive(true);

				Vector3 v = money.gameObject.transform.localPosition;
				// The label rises one unit per frame, so the distance covered depends on the frame
				// rate.
				v.y ++;
				money.gameObject.transform.localPosition = v;
			}else{
				fTime = 0;
				money.gameObject.SetActive(false);
				money.gameObject.transform.localPosition = new Vector3(money.gameObject.transform.localPosition.x, fy, money.gameObject.transform.localPosition.z);
				bmove = false;
			}
		}
	}
}
