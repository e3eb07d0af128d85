/*
 * Top-level holder of the skill screen, reached through Instance. It keeps references to its
 * sub-panels, sets the money and coin labels, and swaps the character background texture by type.
 */
using UnityEngine;

public class Skill : MonoBehaviour {

    public UILabel moneylabel;
    public UILabel coinlabel;

    public SkillGroup skillGroup;
    public SkillItems skillItems;

    public RuneItems runeItems;

    public SkillInfo skillInfo;

    public DynamicTexture CharacterBg;
    public Transform HintTran;
    public static Skill Instance = null;
    void Awake()
    {
        Instance = this;
    }
	void Start () 
    {
	    
	}

	void Update () 
    {
	
	}

    public void SetMoney(int money)
    {
        moneylabel.text = money.ToString();
    }
    public void SetCoin(int coin)
    {
        coinlabel.text = coin.ToString();
    }

    /// <summary>
    /// Types 1 to 4 each load a fixed texture; any other value leaves the current background
    /// unchanged.
    /// </summary>
    public void SetCharacterBg(int type)
    {
        switch (type)
        {
            case 1:
                CharacterBg.SetTexture("skill_hou_papercut");
                break;
            case 2:
                CharacterBg.SetTexture("skill_hu_papercut");
                break;
            case 3:
                CharacterBg.SetTexture("skill_tu_papercut");
                break;
            case 4:
                CharacterBg.SetTexture("skill_niu_papercut");
                break;
            default: break;
        }
    }
}
