/*
 * Animates one pet slot in a fight, both as attacker and as defender. An attack runs as a chain of
 * timed steps linked by iTween oncomplete callbacks and the timeLater coroutine, which call the
 * next method by its name: rise, lunge, spawn the attack effect, hit the enemy item, recoil, drop,
 * then clean up and set HomelandFight.Instance.attackOver. As defender it shows dodge or damage
 * labels, lowers blood against the maximum from setMaxBlood, flashes red, shakes, and greys out at
 * zero blood.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class HomelandFightItem : MonoBehaviour
{
    public HomelandPetItem petItem;
    public UILabel petName;
    public UISlider bloodSlider;

    public UISprite redCustom;
    public UISprite greyCustom;
    public UILabel bloodDamage;

    public UILabel stateDodge;
    public UILabel stateCritical;

	public GameObject AttackEffect;					// 攻击的动画
	public GUIModel attackModel;						// 上移次数控制
	public GameObject DamageEffect;					// 受击的动画
	public GUIModel damageModel;						// 上移次数控制

    /// <summary>
    /// Blood bar state; setMaxBlood sets both values and setDamage lowers the current one.
    /// </summary>
    float maxBlood = 0;
    float currentBlood = 0;
    HomelandFightItem enemyFightItem;
    bool isRed = false;

    int attackDamage;
    bool isDodge;
    bool isCritical;

    GameObject attackObj;
    GameObject damageObj;

    /// <summary>
    /// Chooses move directions: my pets lunge toward +x and recoil toward -x, and enemy pets do the
    /// reverse.
    /// </summary>
    public bool isMyPet = true;

    /// <summary>
    /// Vector3.one marks the rest position as not yet captured; the first shake records the real
    /// one and later shakes return to it.
    /// </summary>
    Vector3 originalPosition = Vector3.one;

    List<GameObject> infoList = new List<GameObject>();

    public void setEnemyFightItem(HomelandFightItem enemyItem)
    {
        enemyFightItem = enemyItem;
    }

    public void startAttack(int hurt, bool dodge, bool critical)
    {
        attackDamage = hurt;
        isDodge = dodge;
        isCritical = critical;
        atackMoveUp();
    }
    
    /// <summary>
    /// Timeline from this call: the rise takes 0.2s and triggers moveUpOver, the 20-unit lunge runs
    /// from 0.5s to 0.65s, the effect appears at 0.5s, the hit and recoil come at 1.0s, and the
    /// drop starts at 1.3s and ends at 1.5s with attackOver.
    /// </summary>
    void atackMoveUp()
    {
        float endX;
        float endY = petItem.transform.localPosition.y + 100;

        if (isMyPet)
        {
            endX = petItem.transform.localPosition.x + 20;
        }
        else
        {
            endX = petItem.transform.localPosition.x - 20;
        }

        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("y", endY, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear,
                                  "oncomplete", "moveUpOver", "oncompletetarget", gameObject));
        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("x", endX, "islocal", true, "delay",0.5f, "time", 0.15f, "easetype", iTween.EaseType.easeOutCubic));
    }

    void moveUpOver()
    {
        StartCoroutine(timeLater(0.3f, "showAttackEffect"));
    }

    void showAttackEffect()
    {
        attackModel.UpCount = 0;
        // The template is cloned under its own parent with a reset transform, so it stays
        // available for the next attack; the clone is kept so attackOver can destroy it.
        attackObj = Instantiate(AttackEffect) as GameObject;
        attackObj.transform.parent = AttackEffect.transform.parent;
        attackObj.transform.localPosition = Vector3.zero;
        attackObj.transform.localRotation = Quaternion.identity;
        attackObj.transform.localScale = Vector3.one;
        attackObj.SetActive(true);

        StartCoroutine(timeLater(0.5f, "attackEffect"));
    }

    void attackEffect()
    {
        enemyFightItem.beAttack(attackDamage, isDodge, isCritical);

        // Targets come from the current x, which the lunge has already moved, so from x=0 a pet
        // lunges to 20 and this returns it to 0.
        float endX;
        
        if (isMyPet)
        {
            endX = petItem.transform.localPosition.x - 20;
        }
        else
        {
            endX = petItem.transform.localPosition.x + 20;
        }

        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("x", endX, "islocal", true, "time", 0.15f, "easetype", iTween.EaseType.easeInCubic));

        StartCoroutine(timeLater(0.3f, "atackMoveDown"));
    }

    void atackMoveDown()
    {
        float endY = petItem.transform.localPosition.y - 100;

        // The target is the current y minus 100. For example, from y=100 the
        // target is 0.
        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("y", endY, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeOutCubic,
                                  "oncomplete", "attackOver", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Runs as the drop tween's oncomplete, so the next step cannot begin until this pet is back
    /// down.
    /// </summary>
    void attackOver()
    {
        Destroy(attackObj);
        attackObj = null;
        enemyFightItem.clearDamageEffect();
        HomelandFight.Instance.attackOver = true;
    }

	public void clearDamageEffect()
	{
        Destroy(damageObj);
        damageObj = null;
	}



    /// <summary>
    /// Called on the defender by the attacker's attackEffect. On a dodge only the dodge label and
    /// the shake play; blood, the damage effect and the red flash are skipped.
    /// </summary>
    void beAttack(int hurt, bool dodge, bool critical)
    {
        if (dodge)
        {
            showFightInfo(stateDodge.gameObject);
            shakeIcon();
        }
        else
        {
            damageModel.UpCount = 0;
            damageObj = Instantiate(DamageEffect) as GameObject;
            damageObj.transform.parent = DamageEffect.transform.parent;
            damageObj.transform.localPosition = Vector3.zero;
            damageObj.transform.localRotation = Quaternion.identity;
            damageObj.transform.localScale = Vector3.one;
            damageObj.SetActive(true);

            if (critical)
            {
                showFightInfo(stateCritical.gameObject);
            }
            setDamage(hurt);

            showFightInfo(bloodDamage.gameObject);
            showRedCustom();
            shakeIcon();
            // Checked after 0.2s; greys the slot only once blood is zero.
            StartCoroutine(timeLater(0.2f, "showGreyCustom"));
        }
    }

    /// <summary>
    /// Clones the label in place and keeps the template. The clone pops to 1.5 scale and back over
    /// 0.3s, then rises 80 units and fades over 0.5s. Clones stay in infoList until
    /// destroyFightInfo removes them.
    /// </summary>
    void showFightInfo(GameObject obj)
    {
        GameObject newObj = Instantiate(obj) as GameObject;
        newObj.transform.parent = obj.transform.parent;
        newObj.transform.localScale = obj.transform.localScale;
        newObj.transform.localPosition = obj.transform.localPosition;
        newObj.transform.localRotation = obj.transform.localRotation;
        newObj.SetActive(true);
        infoList.Add(newObj);


        float endY = obj.transform.localPosition.y + 80;

        iTween.ScaleTo(newObj, iTween.Hash("x", 1.5f, "y", 1.5f, "islocal", true, "time", 0.15f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(newObj, iTween.Hash("x", 1f, "y", 1f, "islocal", true, "delay",0.15f, "time", 0.15f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(newObj, iTween.Hash("y", endY, "islocal", true, "delay", 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeOutCirc));
        newObj.GetComponent<TweenAlpha>().duration = 0.5f;
        newObj.GetComponent<TweenAlpha>().delay = 0.3f;
        newObj.GetComponent<TweenAlpha>().enabled = true;
    }
    
    /// <summary>
    /// Example: current 50 and damage 80 shows -80 and leaves 0 instead of -30.
    /// </summary>
    void setDamage(int damage)
    {
        bloodDamage.text = "-" + damage;
        currentBlood -= damage;

        if (currentBlood <= 0)
        {
            currentBlood = 0;
        }
        
        setBloodProgress(currentBlood);
    }

    /// <summary>
    /// Needs maxBlood set first; e.g. 40 of 100 gives 0.4.
    /// </summary>
    void setBloodProgress(float current)
    {
        float value = current / maxBlood;
        bloodSlider.value = value;
    }

    void showRedCustom()
    {
        TweenAlpha tween = redCustom.GetComponent<TweenAlpha>();
        tween.Reset();
        tween.duration = 0.3f;
        tween.delay = 0;
        tween.from = 0;
        tween.to = 0.5f;
        tween.enabled = true;

        isRed = true;
    }

    public void closeRedCustom()
    {
        // isRed makes closing a no-op unless showRedCustom ran, so the overlay fades from 0.5 only
        // when it is shown.
        if (!isRed)
            return;

        TweenAlpha tween = redCustom.GetComponent<TweenAlpha>();
        tween.Reset();
        tween.duration = 0.3f;
        tween.delay = 0;
        tween.from = 0.5f;
        tween.to = 0;
        tween.enabled = true;

        isRed = false;
    }

    void shakeIcon()
    {
        if (originalPosition == Vector3.one)
        {
        originalPosition = petItem.transform.localPosition;
        }

        Vector3 position = originalPosition;

        if (isMyPet)
        {
            position += new Vector3(-15, 0, 0);
        }
        else
        {
            position += new Vector3(15, 0, 0);
        }

        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("position", position, "islocal", true, "time", 0.15f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(petItem.gameObject,
                      iTween.Hash("position", originalPosition, "islocal", true, "delay", 0.15f, "time", 0.15f, "easetype", iTween.EaseType.linear));
    }

    void showGreyCustom()
    {
        if (currentBlood > 0)
            return;

        greyCustom.gameObject.SetActive(true);
    }

    public void setMyPetItemInfo(int id, string icon, string quality,string name)
    {
        petItem.SetPetId(id);
        petItem.SetPetIcon(icon);
        petItem.SetPetQuality(quality);
        petItem.SetPetStatus(-1);

        this.petName.text = name;
    }

    /// <summary>
    /// Only raises the maximum, then refills current blood; e.g. 100 sets both to 100, and a later
    /// 80 changes nothing.
    /// </summary>
    public void setMaxBlood(float max)
    {
        if (maxBlood < max)
        {
            maxBlood = max;
            currentBlood = max;
        }
    }

    /// <summary>
    /// Removes one clone per call, oldest first; does nothing when the list is empty.
    /// </summary>
    public void destroyFightInfo()
    {
        if (infoList.Count > 0)
        {
            Destroy(infoList[0]);
            infoList.RemoveAt(0);
        }
    }

    /// <summary>
    /// SendMessage finds the target by name, and DontRequireReceiver ignores a missing one, so
    /// renaming a step method silently stops the chain.
    /// </summary>
    IEnumerator timeLater(float time, string functionName)
    {
        yield return new WaitForSeconds(time);

        SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
    }
}
