/*
 * One recharge row. init hides every logo and description block, loads the icon texture, then
 * shows at most one logo (discount with its text, or double) and at most one description block
 * chosen by DESCTYPE. Last, it writes the price, the name and the button tag. What num1 and num2
 * mean depends on the description type.
 */
using UnityEngine;

public class RechargeItem : MonoBehaviour {

	public UILabel nameLabel;
	public GameObject icon;
	public GameObject coinpackage_first;
	public GameObject coinpackage;
	public GameObject monthcard_leftday;
	public GameObject monthcard;
	public UILabel priceLabel;
	public GameObject discountlogo;
	public GameObject doublelogo;
	
	public void init(string tag,string name,string price,string icontexturename, LOGOTYPE logotype, string logotext, DESCTYPE desctype,int num1,int num2)
	{
		discountlogo.SetActive(false);
		doublelogo.SetActive(false);
		coinpackage.gameObject.SetActive(false);
		coinpackage_first.gameObject.SetActive(false);
		monthcard.gameObject.SetActive(false);
		monthcard_leftday.gameObject.SetActive(false);
		
		DynamicTexture dt = icon.GetComponent<DynamicTexture>();
		dt.SetTexture(icontexturename);
		if(logotype == LOGOTYPE.DISCOUNT)
		{
			discountlogo.SetActive(true);
			Transform t = discountlogo.transform.FindChild("context/num");
			t.gameObject.GetComponent<UILabel>().text =  logotext;
		}
		else if(logotype == LOGOTYPE.DOUBLE)
		{
			doublelogo.SetActive(true);
		}
		// A coin package with num1 of zero or less shows no description. Otherwise its text is
		// multi-language entry 5691 filled with num1.
		if(desctype == DESCTYPE.COINPACKAGE&&num1>0)
		{
            coinpackage.transform.GetComponent<UILabel>().text = Seed.App.game.multiLangMgr.GetText(5691, num1.ToString());
			coinpackage.SetActive(true);
		}
		else if(desctype == DESCTYPE.COINPACKAGE_FIRST)
		{
			coinpackage_first.gameObject.SetActive(true);
		}
		else if(desctype == DESCTYPE.MONTHCARD)
		{		
			Transform t = monthcard.transform.FindChild("coinnum");
			t.GetComponent<UILabel>().text = num1.ToString();
			monthcard.SetActive(true);
		}
		else if(desctype == DESCTYPE.MONTHCARD_LEFTDAY)
		{
			// For the days-left card, num1 fills "leftday" and num2 fills "coinnum"; for example
			// 20 and 300.
			Transform t1 = monthcard_leftday.transform.FindChild("leftday");
			t1.GetComponent<UILabel>().text = num1.ToString();
			
			Transform t2 = monthcard_leftday.transform.FindChild("coinnum");
			t2.GetComponent<UILabel>().text = num2.ToString();
			monthcard_leftday.SetActive(true);
		}
		priceLabel.text = price;
		nameLabel.text = name;
		// Recharge.AddItem passes the row index as the tag, so a click handler can tell rows
		// apart.
		NGUIButtonEvent ue = gameObject.GetComponent<NGUIButtonEvent>();
		ue.Tag = tag;
       
	}
}
