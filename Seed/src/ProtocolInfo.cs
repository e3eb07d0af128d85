/*
 * Shows one of three info panels (game, player or buy) at a time, or none, and fills a scrolling
 * text panel. Each Display method turns on its own panel and turns off the other two, skipping any
 * that are unassigned. SetPageInfo resets the scroll position, sets the text and sets the panel's
 * scroll length from the text height. When paging is given, it also shows page controls below the
 * text.
 */
using UnityEngine;

public class ProtocolInfo : MonoBehaviour {

	public GameObject GameInfo;
	public GameObject PlayerInfo;
	public GameObject BuyInfo;

	public UIPanelController infoPanelCol;

	public UILabel textLab;

	public Transform pageButtonTra;
	public UILabel pageNumbLab;
	public Transform lastButtonTra;
	public Transform nextButtonTra;

	public static ProtocolInfo Instance = null;
	void Awake()
	{
		ProtocolInfo.Instance = this;
	}

	public void DisplayGameInfo()
	{
		if( null != GameInfo )
		{
			GameInfo.SetActive( true );
		}

		if( null != PlayerInfo )
		{
			PlayerInfo.SetActive( false );
		}

		if( null != BuyInfo )
		{
			BuyInfo.SetActive( false );
		}
	}
	
	public void DisplayPlayerInfo()
	{
		if( null != GameInfo )
		{
			GameInfo.SetActive( false );
		}
		
		if( null != PlayerInfo )
		{
			PlayerInfo.SetActive( true );
		}

		if( null != BuyInfo )
		{
			BuyInfo.SetActive( false );
		}
	}

	public void DisplayBuyInfo()
	{
		if( null != GameInfo )
		{
			GameInfo.SetActive( false );
		}
		
		if( null != PlayerInfo )
		{
			PlayerInfo.SetActive( false );
		}
		
		if( null != BuyInfo )
		{
			BuyInfo.SetActive( true );
		}
	}

	public void CloseAllInfo()
	{
		if( null != GameInfo )
		{
			GameInfo.SetActive( false );
		}

		if( null != PlayerInfo )
		{
			PlayerInfo.SetActive( false );
		}
		
		if( null != BuyInfo )
		{
			BuyInfo.SetActive( false );
		}
	}

	public void SetPageInfo(string info,int pageNow=0,int pageMax=0)
	{
		infoPanelCol.trans.localPosition = Vector3.zero;

		textLab.text = info;


		
		// A pageMax of 0 or less means no paging: the page buttons are hidden and the scroll
		// length is just the text height.
		if(pageMax <= 0){
			infoPanelCol. SetBottomByObjsTotalLength(textLab.height);
			pageButtonTra.localScale = Vector3.zero;
		}else{
			pageButtonTra.localScale = Vector3.one;
			// The previous button shows from page 2 on, and the next button only while pages
			// remain. For example, page 1 of 3 shows only the next button.
			if(pageNow>1){
				lastButtonTra.localScale = Vector3.one;
			}else{
				lastButtonTra.localScale = Vector3.zero;
			}
			if(pageMax>pageNow){
				nextButtonTra.localScale = Vector3.one;
			}else{
				nextButtonTra.localScale = Vector3.zero;
			}
			pageNumbLab.text = pageNow.ToString()+"/"+pageMax.ToString();

			// The buttons sit 40 units below the text but never higher than -310. A text 200 high
			// puts them at -310, and a text 400 high puts them at -440.
			pageButtonTra.localPosition = new Vector3(0,-1*(textLab.height+40),0);

			if(pageButtonTra.localPosition.y>-310){
				pageButtonTra.localPosition = new Vector3(0,-310,0);
			}

			// The extra 90 leaves room for the page buttons in the scroll range.
			infoPanelCol. SetBottomByObjsTotalLength(textLab.height+90);
		}


	}


}
