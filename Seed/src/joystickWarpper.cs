/*
 * Drives the battle control panel and publishes itself through the static Instance. It keeps
 * references to the attack and skill buttons and to their cooldown covers, labels, energy badges
 * and effects. Awake fills skillbuttons from the six button fields and clears the five cooldown
 * slots. Callers then start a cooldown with SetSkillCoolTime, and Update counts it down each
 * frame, drawing the remaining whole seconds and the covered fraction. Update also pulses
 * AutoSelect's alpha once setAlpha has started it. Awake and Update index entries 0 to 4 of each
 * per-slot array, so those entries must be assigned in the inspector.
 */
using UnityEngine;

public class joystickWarpper : MonoBehaviour {

	public GameObject AttackButton;
	public GameObject SkillButton1;
	public GameObject SkillButton2;
	public GameObject SkillButton3;
	public GameObject SkillButton4;
	public GameObject SkillButton5;

	public GameObject leftJoystick;
	public GameObject attackControl;

	public Transform[] AllButtons = new Transform[5];

	public UISprite[] CoolCover = new UISprite[5];
	public SkillEffect[] skilleffects = new SkillEffect[5];
	public UILabel[] CoolLabel = new UILabel[5];

	public UILabel[] energyVal = new UILabel[5];
	public UISprite[] energyBg = new UISprite[5];

	/// <summary>
	/// Total length of each slot's current cooldown, used as the divisor for the cover's fill;
	/// CoolTime holds the seconds still remaining.
	/// </summary>
	float[] CoolTimeB = new float[5];
	float[] CoolTime = new float[5];

	public GameObject[] GuideObjects = new GameObject[2];
	public GameObject GuideEffect; 
	public GUIModel guimodel;
	public Transform Potion;
	public UILabel Guide_title;
	public UILabel Guide_left_describe;
	public UILabel Guide_right_describe;

	public Transform Medicine_Potion;
	public UISprite Medicine_Progress;
	public UISprite Medicine_Bg;
	public UILabel Medicine_Time;
	public UILabel Count;
	public JoyStickMedicineItem item;

	public GameObject MedicineObj;
	public GameObject BuffObj;

	public GameObject AutoTrans;
	public UISprite AutoSelect;
	public UILabel AUtoLabel;
	public float fTime;
	public int state;

    public static joystickWarpper Instance = null;

    void Awake()   
    {
        Instance = this;
		// skillbuttons is created by its field initializer before Awake runs, so these six writes
		// fill an existing array; slot 0 is the attack button.
		skillbuttons[0] = AttackButton;
		skillbuttons[1] = SkillButton1;
		skillbuttons[2] = SkillButton2;
		skillbuttons[3] = SkillButton3;
		skillbuttons[4] = SkillButton4;
		skillbuttons[5] = SkillButton5;
		for(int i = 0;i < 5; i++)
		{
			CoolCover[i].fillAmount = 0;
			CoolLabel[i].transform.localScale = Vector3.zero;
			skilleffects[i].unCoolEffect.transform.localScale = Vector3.zero;
			skilleffects[i].flashEffect.transform.localScale = Vector3.zero;
			skilleffects[i].bcool = true;
			CoolTime[i] = 0;
			CoolTimeB[i] = 0;
		}
    } 

	private bool isAttack = true;
	public bool controlisAttack
	{
		get{
			return isAttack;
		}
		set
		{
			isAttack = value;
			if(isAttack){
				// Shifts the attack button 200 units right and tweens it back to its old place
				// over 0.25 s with a spring ease, so it slides in; hiding it only zeroes its
				// scale.
				AllButtons[0].localPosition += new Vector3(200, 0, 0);
				AllButtons[0].localScale = new Vector3 (1, 1, 1);
				iTween.MoveTo(AllButtons[0].gameObject , iTween.Hash("position", AllButtons[0].localPosition - new Vector3(200, 0, 0), "time", 0.25f, "islocal", true, "easetype", iTween.EaseType.spring));
			}else{
				AllButtons[0].localScale = Vector3.zero;
			}
		}
	}
	private bool isSkill = true;
	public bool controlisSkill
	{
		get{
			return isSkill;
		}
		set
		{
			isSkill = value;
			if(isSkill){
				// Index 0 is the attack button, so both branches start at 1; showing covers at
				// most indices 1 to 4, while hiding covers every remaining entry.
				int count = AllButtons.Length;
				if(count > 5){
					count = 5;
				}
				for (int i = 1, imax = count; i < imax; i++) {
					AllButtons[i].localScale = new Vector3 (1, 1, 1);
				}
			}else{
				for (int i = 1, imax = AllButtons.Length; i < imax; i++) {
					AllButtons[i].localScale = Vector3.zero;
				}
			}
		}
	}

	void Start () {
		DisplayGuide(false);
	}


	void Update () {

		for(int i = 0;i < 5; i++)
		{
			if(CoolTime[i] > 0)
			{
                // Shows the remaining time rounded up, e.g. 2.3 s displays 3 and exactly 2.0
                // displays 2. The cover fills by remaining over total, so 2.3 of 5 gives 0.46. The
                // subtraction comes after drawing, and a slot that reaches zero is cleared and
                // hidden.
                int t = (CoolTime[i] - (int)CoolTime[i]) > 0 ? 1 : 0;
				CoolLabel[i].text = ((int)CoolTime[i] + t).ToString();
				CoolLabel[i].transform.localScale = new Vector3 (1, 1, 1);
				CoolCover[i].fillAmount = CoolTime[i] / CoolTimeB[i];
				CoolTime[i] -= Time.deltaTime;
				if(CoolTime[i] <= 0)
				{
					CoolTime[i] = 0;
					CoolCover[i].fillAmount = 0;
					CoolLabel[i].transform.localScale = Vector3.zero;
				}
				
			}
		}
		if(tt > 0)
		{
			tt -= Time.deltaTime;
		}
		// State 1 fades AutoSelect from 1 to 0, and state 2 raises it back to 1 and then returns
		// to state 1, giving a pulse of about two seconds; any other state leaves the alpha alone.
		if(state == 1)
		{
			if(fTime > 0)
			{
				fTime -= Time.deltaTime;
				AutoSelect.alpha = fTime;
			}else{
				state = 2;
				fTime = 0;
			}
		}
		if(state == 2)
		{
			fTime += Time.deltaTime;
			AutoSelect.alpha = fTime;
			if(fTime >= 1)
			{
				state = 1;
				fTime = 1;
			}
		}
	}
	/// <summary>
	/// bcool records the last value applied, so repeated calls with the same value return early and
	/// the flash plays only on the change to not cooling. The effect object is still shown or
	/// hidden on every call.
	/// </summary>
	public void SetSkillEffect(int index, bool Cool)
	{
		if(index < skilleffects.Length)
		{
			if(Cool == false)
			{
				skilleffects[index].gameObject.SetActive(true);
				if(skilleffects[index].bcool == Cool)
					return;
				skilleffects[index].bcool = Cool;
				skilleffects[index].flashEffect.transform.localScale = Vector3.one;
				skilleffects[index].Play();
			}else{
				skilleffects[index].gameObject.SetActive(false);
				if(skilleffects[index].bcool == Cool)
					return;
				skilleffects[index].bcool = Cool;
				skilleffects[index].flashEffect.transform.localScale = Vector3.zero;
				skilleffects[index].unCoolEffect.transform.localScale = Vector3.zero;
			}

		}
	}

	public GameObject[] skillbuttons = new GameObject[6];

	public void ResetSkillCoolTime()
	{
		for(int i = 0;i < 5; i++)
		{
			CoolCover[i].fillAmount = 0;
			CoolLabel[i].transform.localScale = Vector3.zero;
			CoolTime[i] = 0;
			CoolTimeB[i] = 0;
		}
	}

	public void SetSkillCoolTime(int skillNum, float time)
	{
		// Setting the total and the remaining time together starts the cover full; a time of 0 or
		// less leaves the slot idle in Update.
		CoolTime[skillNum] = CoolTimeB[skillNum] = time;
	}
	
	// 设定技能图标类型
	public void SetSkillTexture(int skillNum, string tex)
	{
		// 设定技能类型 
		if (null != skillbuttons[skillNum]) 
		{ 
			if (!string.IsNullOrEmpty(tex)) 
			{ 
				// A non-empty sprite name swaps the icon and shrinks the "unlock" overlay under
				// the button's parent; an empty name hides the button itself.
				skillbuttons[skillNum].GetComponent<UISprite>().spriteName = tex;
				skillbuttons[skillNum].transform.parent.FindChild("unlock").localScale = Vector3.zero;
			} else {
				skillbuttons[skillNum].transform.localScale = Vector3.zero;
			}
		} 
	}
	
	// 设定技能解锁等级 
	public void SetSkillUnlockLevel(int skillNum, string level) 
	{ 
		// 设定技能解锁等级
		if (null != skillbuttons[skillNum]) 
		{ 
			// Writes the level into the unlock/title label under the button's parent, which is the
			// same overlay SetSkillTexture shrinks.
			skillbuttons[skillNum].transform.parent.FindChild("unlock/title").GetComponent<UILabel>().text = level;
		} 
	}

	public void ResetJoystick()
	{
		UIJoystick tempJoystick = leftJoystick.GetComponent<UIJoystick>();
		if(null == tempJoystick)
			return;
		tempJoystick.ResetJoystick();
	}

	public void SetEnergyNum(int index, int energy)
	{
		// An energy of 0 hides both the number and its background rather than showing 0.
		if(energy == 0)
		{
			energyVal[index].enabled = false;
			energyBg[index].enabled = false;
		}else{
			energyVal[index].enabled = true;
			energyBg[index].enabled = true;
			energyVal[index].text = energy.ToString();
		}

	}

	public void DisplayBtn(bool v)
	{
		{
			// The buff object is both deactivated and scaled to zero, while the medicine object is
			// only toggled active.
			BuffObj.SetActive(v);
			BuffObj.transform.localScale = v? Vector3.one : Vector3.zero;
			MedicineObj.SetActive(v);
		}
	}

	public void DisplayGuide(bool display)
	{
	}
	public void setAlpha() {
		// Starts the AutoSelect pulse in Update at full alpha.
		state = 1;
		fTime = 1;
	}
	private float tt = 2;
	public void AddGuide()
	{
		GameObject prefabObj = Instantiate(GuideEffect) as GameObject;
		// RemoveGuide finds this instance by this fixed name.
		prefabObj.name = "fx_ui_xinshouzhiyin_huadong";
		// Without guimodel, the instance stays at the scene root with the prefab's transform.
		if (guimodel != null)
		{
			prefabObj.transform.parent = guimodel.gameObject.transform;
			prefabObj.transform.localPosition = Vector3.zero;
			prefabObj.transform.localRotation = GuideEffect.transform.localRotation;
			prefabObj.transform.localScale = GuideEffect.transform.localScale;
			prefabObj.SetActive (true);
			guimodel.UpCount = 0;
		}
	}

	public bool RemoveGuide()
	{
		// Removes only the first child with the guide name on each call. Destroy takes effect at
		// the end of the frame, so a second call in the same frame finds the same object and still
		// returns true.
		Transform trans = guimodel.transform.FindChild("fx_ui_xinshouzhiyin_huadong");
		if (trans != null)
		{
			Destroy(trans.gameObject);
			return true;
		}
		return false;
	}
}
