/*
 * Plays back a fight as a queue of recorded attack steps between two teams of pet slots. Slot
 * info, names and the step list are filled through the public setters and addFightInfo, then
 * startFight(true) shows the first-mover banner and sets startAttack. Update then calls
 * attackEnemy whenever attackOver is true. Each step clears that flag, finds the attacker and
 * defender by pet id and starts the attacker's animation, whose end sets attackOver again through
 * Instance. When the list runs out, startFight(false) shows the win or fail result.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One recorded attack step: which pets fight, the blood values used as their bar maximums, the
/// damage with its dodge and critical flags, the round to show, and whether my side attacks.
/// </summary>
public class FightInfo
{
    public int attack_pet_id;
    public int attack_pet_blood;
    public int defense_pet_id;
    public int defense_pet_blood;
    public int hurt;
    public bool isCritical;
    public bool isDodge;
    public int round;
    public bool myAttack;
}

public class HomelandFight : MonoBehaviour
{
	public UILabel roundLabel;
	public UILabel myName;
	public UILabel enemyName;
	
	public GameObject MyFirst;
	public GameObject EnemyFirst;
	public GameObject winObj;
	public GameObject failObj;
	public GameObject continueObj;
	public GameObject maxRoundObj;

	public bool myFirst;
	/// <summary>
	/// Set true by the attacking item when its animation finishes; it starts false, so Update
	/// begins no step until something sets it.
	/// </summary>
	public bool attackOver = false;
	public bool attackSuccess = false;
	bool startAttack;

    public List<HomelandFightItem> myPets = new List<HomelandFightItem>();
    public List<HomelandFightItem> enemyPets = new List<HomelandFightItem>();

    public List<FightInfo> fightInfoList = new List<FightInfo>();
    private FightInfo info = new FightInfo();

    /// <summary>
    /// Position of the next record in fightInfoList; advanced once per attackEnemy call.
    /// </summary>
    int index = 0;
    HomelandFightItem attackItem;
    HomelandFightItem defenseItem;

    /// <summary>
    /// Set in Awake so fight items can report the end of an attack.
    /// </summary>
    public static HomelandFight Instance;

    void Awake()
    {
        Instance = this;
    }
    
 	void Start ()
    {
        
    }

    /// <summary>
    /// Waits two seconds, then starts the fight with the banner.
    /// </summary>
    IEnumerator start()
    {
        yield return new WaitForSeconds(2);
        startFight(true);
    }

    /// <summary>
    /// no is the slot index in the chosen team's list; out-of-range indices are ignored.
    /// </summary>
    public void setPetInfo(bool isMyPet, int no, int id, string icon, string quality, string name)
    {
        if (isMyPet)
        {
            if (no >= 0 && no < myPets.Count)
            {
                myPets[no].setMyPetItemInfo(id, icon, quality, name);
            }
        }
        else
        {
            if (no >= 0 && no < enemyPets.Count)
            {
                enemyPets[no].setMyPetItemInfo(id, icon, quality, name);
            }
        }
    }

    /// <summary>
    /// A new record is built for each call, and steps play in the order they are appended.
    /// </summary>
    public void addFightInfo(int attack_id,int attack_blood,int defense_id,int defense_blood, 
                              int hurt, bool critical, bool dodge, int round, bool myAttack)
    {
        FightInfo info = new FightInfo();
        info.attack_pet_id = attack_id;
        info.attack_pet_blood = attack_blood;
        info.defense_pet_id = defense_id;
        info.defense_pet_blood = defense_blood;
        info.hurt = hurt;
        info.isCritical = critical;
        info.isDodge = dodge;
        info.round = round;
        info.myAttack = myAttack;

        fightInfoList.Add(info);

    }


    public void setMyName(string name)
    {
        myName.text = name;
    }

    public void setEnemyName(string name)
    {
        enemyName.text = name;
    }

    /// <summary>
    /// Pads single digits with a zero, e.g. 7 shows as 07 and 12 as 12.
    /// </summary>
    public void setRound(int round)
    {
        if (round < 10)
            roundLabel.text = "0"+ round;
        else
            roundLabel.text = round.ToString();
    }

    public void setMyFirst(bool my)
    {
        myFirst = my;
    }

    public void setAttackSuccess(bool success)
    {
        attackSuccess = success;
    }
    
    /// <summary>
    /// false ends playback: it stops Update from starting steps and then shows win or fail. On a
    /// loss, if the third of my slots still has blood, the max-round marker is also shown, so
    /// myPets needs at least three entries.
    /// </summary>
    public void startFight(bool start)
    {
        if (start)
        {
            StartCoroutine(showFirst());
        }
        else
        {
            startAttack = false;

            if (attackSuccess)
            {
                showWinObj();
            }
            else
            {
                showFailObj();

                if (myPets[2].bloodSlider.value > 0)
                {
                    showMaxRound();
                }
            }
        }
    }

    /// <summary>
    /// The scale tween takes 0.2s, and the fade starts after 0.2s and lasts 0.5s, so the 0.7s wait
    /// ends as the banner finishes.
    /// </summary>
    IEnumerator showFirst()
    {
        if (myFirst)
        {
            MyFirst.SetActive(true);
            iTween.ScaleTo(MyFirst,
                           iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeInOutExpo));
            MyFirst.GetComponent<TweenAlpha>().duration = 0.5f;
            MyFirst.GetComponent<TweenAlpha>().delay = 0.2f;
            MyFirst.GetComponent<TweenAlpha>().enabled = true;
        }
        else
        {
            EnemyFirst.SetActive(true);
            iTween.ScaleTo(EnemyFirst,
                           iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeInOutExpo));
            EnemyFirst.GetComponent<TweenAlpha>().duration = 0.5f;
            EnemyFirst.GetComponent<TweenAlpha>().delay = 0.2f;
            EnemyFirst.GetComponent<TweenAlpha>().enabled = true;
        }

        yield return new WaitForSeconds(0.7f);

        showFirstComplete();
    }

    void showFirstComplete()
    {
        MyFirst.SetActive(false);
        EnemyFirst.SetActive(false);
        startAttack = true;
    }

    void showWinObj()
    {
        winObj.SetActive(true);
        iTween.ScaleTo(winObj,
                       iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeInOutExpo));

        continueObj.SetActive(true);
    }

    void showFailObj()
    {
        failObj.SetActive(true);
        iTween.ScaleTo(failObj,
                       iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeInOutExpo));
        continueObj.SetActive(true);
    }

    void showMaxRound()
    {
        maxRoundObj.SetActive(true);
    }
    
    /// <summary>
    /// Reads the record at index before advancing it, so the first call plays record 0; with three
    /// records, the fourth call gets null and ends the fight.
    /// </summary>
    public void attackEnemy()
    {
        attackOver = false;
        info = getFightInfo();
        index++;

        if (info == null)
        {
            startFight(false);
        }
        else
        {
            startAttackEnemy();
        }
    }

    void startAttackEnemy()
    {
        setAttackItemAndDefenseItem();
        
        // If either pet id is not found, nothing plays and attackOver stays false, so Update
        // starts no further step.
        if (attackItem != null && defenseItem != null)
        {
            setRound(info.round);

            attackItem.setEnemyFightItem(defenseItem);
            // setMaxBlood only raises the maximum, so the largest blood value seen for a pet
            // becomes its bar maximum.
            attackItem.setMaxBlood(info.attack_pet_blood);
            defenseItem.setMaxBlood(info.defense_pet_blood);

            attackItem.startAttack(info.hurt, info.isDodge, info.isCritical);
        }  
    }

    FightInfo getFightInfo()
    {
        if (index >= fightInfoList.Count)
        {
            return null;
        }

        return fightInfoList[index];
    }

    void setAttackItemAndDefenseItem()
    {
        if (info.myAttack)
        {
            attackItem = getMyPet(info.attack_pet_id);
            defenseItem = getEnemyPet(info.defense_pet_id);
        }
        else
        {
            attackItem = getEnemyPet(info.attack_pet_id);
            defenseItem = getMyPet(info.defense_pet_id);
        }
    }

    /// <summary>
    /// Linear search by the slot's shown pet id; returns the first match or null.
    /// </summary>
    HomelandFightItem getMyPet(int petID)
    {
        foreach (HomelandFightItem item in myPets)
        {
            if (item.petItem.ItemID == petID)
            {
                return item;
            }
        }

        return null;
    }

    HomelandFightItem getEnemyPet(int petID)
    {
        foreach (HomelandFightItem item in enemyPets)
        {
            if (item.petItem.ItemID == petID)
            {
                return item;
            }
        }

        return null;
    }

    void Update()
    {
        // attackEnemy clears attackOver at once, so each finished animation starts exactly one
        // step.
        if (startAttack && attackOver == true)
        {
            attackEnemy();
        }
    }
}
