/*
 * Singleton purchase dialog with three box variants selected by RechageBox. ShowBox closes all
 * three first, so only the chosen box is visible afterward, then writes the two texts into that
 * box's labels. CloseBox hides them all.
 */
using UnityEngine;

public class RechargeBuy : MonoBehaviour {

	public GameObject Obj0;
	public UILabel Obj0_1;
	public UILabel Obj0_2;
	public GameObject Obj0_instructionEx;
	public UILabel Obj0_instructionEx_rmbEx;
	
	public GameObject Obj1;
	public UILabel Obj1_1;
	public UILabel Obj1_2;
	
	public GameObject Obj2;
	public UILabel Obj2_1;
	public UILabel Obj2_2;
	
	public enum RechageBox
	{
		YUANBAOLIBAO = 0,
		YUEKALIBAO_1 = 1,
		YUEKALIBAO_2 = 2
	}
	
	public static RechargeBuy Instance = null;
	void Awake () {
		Instance = this;
	}

	public void ShowBox(RechageBox boxtype , string text1 , string text2 , string text3 = null )
	{
		CloseBox();
		// text1 and text2 must not be null, because ToString is called on them.
		if(boxtype==RechageBox.YUANBAOLIBAO)
		{
			Obj0.SetActive(true);
			Obj0_1.text = text1.ToString();
			Obj0_2.text = text2.ToString();
		}
		else if(boxtype==RechageBox.YUEKALIBAO_1)
		{
			Obj1.SetActive(true);
			Obj1_1.text = text1.ToString();
			Obj1_2.text = text2.ToString();
		}
		else if(boxtype==RechageBox.YUEKALIBAO_2)
		{
			Obj2.SetActive(true);
			Obj2_1.text = text1.ToString();
			Obj2_2.text = text2.ToString();
		}
	}
	
	public void CloseBox()
	{
		Obj0.SetActive(false);
		Obj1.SetActive(false);
		Obj2.SetActive(false);
	}
}
