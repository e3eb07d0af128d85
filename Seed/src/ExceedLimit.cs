/*
 * Fills a boss challenge screen through outside calls: the player's own rank row, current and next
 * rank rewards, per-pet entries and the go button state. Each setter writes straight into parallel
 * widget arrays, so every index passed in must be valid for each array it touches. Awake publishes
 * the component as the static Instance.
 */
using UnityEngine;

public class ExceedLimit : MonoBehaviour
{
    public static ExceedLimit Instance = null;

    public ExceedLimitRankItem curRankItem;
    public UILabel bossName;
    public Transform Model;
    public UILabel[] Desc;
	public Transform[] RankAwardTran;
	public DynamicTexture[] curRankAwardIconItems;
	public UILabel[] curRankAwardItems;
	public DynamicTexture[] nextRankAwardIconItems;
    public UILabel[] nextRankAwardItems;
    public UILabel[] petNames;
    public UILabel[] petHurts;
    public UISprite[] petIconBg;
	public DynamicTexture[] petIcon;
    public UILabel times;
    public UILabel remainTime;
    public UISprite GoBg;
    public UISprite noGoBg;
    public ExceedLimitRankItems exceedLimitRankItems;
	

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    public void SetUseInfo(int _rank,string _name,long hurt)
    {
        // For anything other than 1–3, SetRank writes the number into the rank label. The "-" for
        // rank 0 must therefore come after that call, or it would be overwritten with "0".
        curRankItem.SetRank(_rank);
        curRankItem.Name = _name;
        curRankItem.Hurt = hurt.ToString();
        if (_rank == 0) 
        {
            curRankItem.Rank = "-";
        }

    }
	
	public void IsTopRank(int awardtype)
	{
		// 0 shows only the first reward block, and 1 shows only the second in the same spot. 2
		// shows both, stacked one above the other. Any other value leaves the layout unchanged.
		switch(awardtype)
		{
		case 0:
			RankAwardTran[0].localScale = Vector3.one;
			RankAwardTran[1].localScale = Vector3.zero;
			RankAwardTran[0].localPosition = new Vector3(-6.600006f,-13.1f,0f);
			break;
		case 1:
			RankAwardTran[0].localScale = Vector3.zero;
			RankAwardTran[1].localScale = Vector3.one;
			RankAwardTran[1].localPosition = new Vector3(-6.600006f,-13.1f,0f);
			break;
		case 2:
			RankAwardTran[0].localScale = Vector3.one;
			RankAwardTran[1].localScale = Vector3.one;
			RankAwardTran[0].localPosition = new Vector3(-6.600006f,-26.1f,0f);
			RankAwardTran[1].localPosition = new Vector3(-6.600006f,0f,0f);
			break;
		default:
			break;
		}
	}
	
	public void SetCurRankInfo(int index, string _icon,int _val)
    {
		// A zero or negative amount hides the slot by zero scale and a disabled label. The old
		// icon and text are left in place.
		if(_val > 0)
		{
			curRankAwardIconItems[index].transform.localScale = Vector3.one;
			curRankAwardItems[index].enabled = true;
	        curRankAwardIconItems[index].SetTexture(_icon);
	        curRankAwardItems[index].text = _val.ToString();
		}
		else
		{
			curRankAwardIconItems[index].transform.localScale = Vector3.zero;
			curRankAwardItems[index].enabled = false;
		}
    }
	
	public void SetNextRankInfo(int index, string _icon,int _val)
    {
		if(_val > 0)
		{
			nextRankAwardIconItems[index].transform.localScale = Vector3.one;
			nextRankAwardItems[index].enabled = true;
	        nextRankAwardIconItems[index].SetTexture(_icon);
	        nextRankAwardItems[index].text = _val.ToString();
		}
		else
		{
			nextRankAwardIconItems[index].transform.localScale = Vector3.zero;
			nextRankAwardItems[index].enabled = false;
		}
    }
	
	public void SetPetInfo(int index, string _name, string _icon,string _iconBg, string _hurt)
    {		
		petNames[index].text = _name;
		petHurts[index].text = _hurt;
		petIconBg[index].spriteName = _iconBg;
		petIcon[index].SetTexture(_icon);
		
    }
	
	public void SetGo(bool canGo)
	{
		// Exactly one of the two background sprites is enabled at a time.
		if(canGo)
		{
			noGoBg.enabled = false;
			GoBg.enabled = true;
		}
		else
		{
			noGoBg.enabled = true;
			GoBg.enabled = false;
		}
	}
}
