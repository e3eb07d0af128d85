/*
 * Plays a stage-clear rating sequence. Play_assessUI stores three met or unmet flags, then chained
 * Invoke calls reveal an effect, a clear banner and the star panel one second apart. Each met star
 * is scaled from 3 down to 1 with iTween and shows its paired effect 0.3 seconds after starting.
 * The iTween completion calls AnimationEnd, which starts the next met star until all are played,
 * and two seconds after the last one a reward_result event is sent. The static instance is set in
 * Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class assessview : MonoBehaviour
{

    public static assessview instance;
    public GameObject effectobj;
    public GameObject questclearobj;
    public GameObject starobj;
    public GameObject borderobj;
    public List<GameObject> Starobjlist = new List<GameObject>();

    public GameObject fx_light;

    public List<GameObject> Starfxlist = new List<GameObject>();
    private Dictionary<GameObject, GameObject> stardic = new Dictionary<GameObject, GameObject>();
    public List<UILabel> stardesclist = new List<UILabel>();
    private int alreadyplayStarnum = 0;
    private int needStarnum = 0;
    private int nowplaystar = 0;
    private List<bool> contentstar = new List<bool>();
    private GameObject nowstrobj;

    private bool contentstat1, contentstat2, contentstat3 = false;

    public int lasttimeplaystarListID = 3;
    public List<int> alreadyplayStarIDlist = new List<int>();
    // Use this for initialization
    void Awake()
    {
        instance = this;
        // Both lists need at least three entries, and star i is paired with effect i so Playfx can
        // find the effect for the star now animating.
        stardic.Add(Starobjlist[0], Starfxlist[0]);
        stardic.Add(Starobjlist[1], Starfxlist[1]);
        stardic.Add(Starobjlist[2], Starfxlist[2]);
    }
    void Start()
    {

    }
    public void Play_assessUI(bool contentstat1, bool contentstat2, bool contentstat3)
    {
        this.contentstat1 = contentstat1;
        this.contentstat2 = contentstat2;
        this.contentstat3 = contentstat3;
        // contentstar is appended to and never cleared, and only indexes 0–2 are read later.
        contentstar.Add(this.contentstat1);
        contentstar.Add(this.contentstat2);
        contentstar.Add(this.contentstat3);
        Invoke("DelayShoweffect", 1f);
    }

    public void setStarDesc(string[] desc)
    {
        // Any array that does not hold exactly three strings is ignored.
        if (desc.Length != 3)
            return;
        for (int i = 0; i < 3;i++ )
        {
            stardesclist[i].text = desc[i];
        }
    }

    void DelayShoweffect()
    {

        effectobj.SetActive(true);
        Invoke("DelayShowquestclear", 1f);
    }
    void DelayShowquestclear()
    {

        questclearobj.SetActive(true);
        Invoke("DelayShowother", 1f);
    }

    void DelayShowother()
    {
        starobj.SetActive(true);
        borderobj.SetActive(true);
        // needStarnum counts the met flags; true, false, true gives 2.
        for (int i = 0; i < 3; i++)
        {
            if (contentstar[i])
            {
                needStarnum++;
            }
        }
       
        // This starts only the first met star and returns. The reward event is scheduled here only
        // when no star is met.
        for (int j = 0; j < 3; j++)
        {
            if (contentstar[j])
            {
                starchangescale(Starobjlist[j]);
                alreadyplayStarIDlist.Add(j);
                lasttimeplaystarListID = j;
                return;
            }
        }
        Invoke("reward_result",2);
    }

    void DelayAnimation()
    {
        starchangescale(Starobjlist[0]);
    }

    void AnimationEnd(GameObject starobj)
    {
        // A star_sound event is sent once for each finished star.
        Seed.App.game.guiMgr.sendEvnet("star_sound", string.Empty);
        alreadyplayStarnum++;
        nowplaystar++;
        // Once the count of played stars equals the count of met stars, the reward follows after
        // two seconds.
        if (alreadyplayStarnum == needStarnum)
        {
            Invoke("reward_result", 2);
        }
        else
        {
             
            // With all three met, the stars play in index order, because nowplaystar counts the
            // stars already played.
            if (needStarnum == 3)
            {                
                starchangescale(Starobjlist[nowplaystar]);
            }
            else
            {
                // Otherwise the next met star other than the last one played is chosen. For true,
                // false, true, star 0 plays first, then star 2, and then the counts match.
                for (int i = 0; i < 3; i++)
                {                    
                    if (contentstar[i])
                    {
                        if (lasttimeplaystarListID == i)
                        {
                            continue;
                        }
                        starchangescale(Starobjlist[i]);
                        alreadyplayStarIDlist.Add(i);
                        lasttimeplaystarListID = i;
                        return;
                    }
                }
            }
        }
    }

    void starchangescale(GameObject starobj)
    {
        starobj.SetActive(true);
        // Each star starts at three times its size and eases back to unit scale over 0.5 s after a
        // 0.1 s delay.
        starobj.transform.localScale = new Vector3(3, 3, 3);
        nowstrobj = starobj;
        Hashtable option = new Hashtable();
        option.Add("easeType",iTween.EaseType.easeInQuad);
        option.Add("scale", Vector3.one);
        option.Add("time", 0.5f);
        option.Add("delay", 0.1f);       
        option.Add("oncomplete", "AnimationEnd");
        option.Add("oncompleteparams", starobj);
        // The completion callback is sent to this object, which receives the star as its
        // parameter.
        option.Add("oncompletetarget", gameObject);
        iTween.ScaleTo(starobj, option);
        // Playfx reads nowstrobj, so it shows the effect of the most recently started star.
        Invoke("Playfx",0.3f);
        
    }

    void Playfx()
    {
        stardic[nowstrobj].SetActive(true);
    }

    void reward_result()
    {
        Seed.App.game.guiMgr.sendEvnet("reward_result", string.Empty);
    }
}
