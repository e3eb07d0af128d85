/*
 * Controller for the partner screen, published through a static Instance. At start it turns on the
 * click animation of the partner list. It passes each partner's icon, background, name and stars
 * to PartnerObjsController by index, and it writes the money and coin labels.
 */
using UnityEngine;

public class ProtectPartner : MonoBehaviour {

	public GameObject CurObj;
	public GameObject PropObj;
	public UILabel moneylabel;
	public UILabel coinlabel;
	public Prop prop;
	public PartnerObjsController PartnerObjsController;
	public NGUIButtonEvent PowerEvt;
	public PartnerItem CurPartnerItem;
	public NGUIButtonEvent FlyEvt;
	public NGUIButtonEvent ChangeEvt;


	public static ProtectPartner Instance = null;
	void Awake() {
		ProtectPartner.Instance = this;
	}
	
	void Start ()
	{
		PartnerObjsController.clickItemEffect.bAnim = true;
	}

	public void UpdatePartner(int index, string icon, string iconBg, string name, string iconStar, int starcount, int lvl, int value)
	{
		// The whole partner update is skipped when no controller is assigned.
		if(PartnerObjsController != null)
		{
			PartnerObjsController.SetItemIcon(index, icon);
			PartnerObjsController.SetItemBgIcon(index, iconBg);
			PartnerObjsController.SetName(index, name);
			PartnerObjsController.SetItemStar(index, starcount, iconStar);
		}
	}

	public void SetMoney(int money){
		moneylabel.text = money.ToString();
	}

	public void SetCoin(int coin){
		coinlabel.text = coin.ToString();
	}
	void Update ()
	{
	}
}
