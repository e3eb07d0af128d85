/*
 * Agreement screen with two check boxes. The agree button can be clicked only while both are
 * ticked. Each toggle flips its flag, shows or hides its check sprite, and then checks the button
 * again.
 */
using UnityEngine;

public class Protocol : MonoBehaviour {
	public UISprite GameCheck;
	public UISprite PlayerCheck;
	
	public GameObject AgreeButton;

	private bool isGameCheck;
	private bool isPlayerCheck;
	



	public static Protocol Instance = null;
	void Awake()
	{
		Protocol.Instance = this;
	}
	
	void Start ()
	{
		// Both boxes start unticked, so Start leaves the agree button disabled.
		isGameCheck = false;
		isPlayerCheck = false;

		GameCheck.gameObject.SetActive(isGameCheck);
		PlayerCheck.gameObject.SetActive(isPlayerCheck);

		ChangeAgreeButton ();
	}
	
	public void SetAgreeButtonActive(bool canbeclick)
	{
		// Without an agree button, requests to enable or disable it are ignored.
		if( null == AgreeButton )
		{
			return;
		}
		NGUIButtonEvent btnEvent = AgreeButton.GetComponent<NGUIButtonEvent>();
		btnEvent.ButtonEnable = canbeclick;
	}
	
	public void ChangeGameCheck()
	{
		// If the sprite is missing, the flag is not flipped, but the button is still checked
		// again.
		if( null != GameCheck )
		{
			isGameCheck = !isGameCheck;
			GameCheck.gameObject.SetActive( isGameCheck );
		}

		ChangeAgreeButton ();
	}

	public void ChangePlayerCheck()
	{

		if( null != PlayerCheck )
		{
			isPlayerCheck = !isPlayerCheck;
			PlayerCheck.gameObject.SetActive( isPlayerCheck );
		}

		ChangeAgreeButton ();
	}

	public void ChangeAgreeButton()
	{
		if (isGameCheck && isPlayerCheck) {
			SetAgreeButtonActive(true);
		}
		else {
			SetAgreeButtonActive(false);
		}
	}

	public bool GetisPlayerCheck(){
		return isPlayerCheck;
	}

}
