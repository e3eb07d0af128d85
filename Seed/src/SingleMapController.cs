/*
 * Shows progress along a staged map by toggling icon and road objects. Awake publishes the
 * instance through a static field and resets every stage to dark. SetProcess resets again, then
 * lights stages up to the given one. It shows the glow and the current road on that stage and the
 * passed roads on the stages before it.
 */
using UnityEngine;

public class SingleMapController : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently woken component and is not cleared anywhere here.
    /// </summary>
    public static SingleMapController Instance = null;   

    public Transform[] Icon_Normal = new Transform[8];

    public Transform[] Icon_Dark = new Transform[8];

    public Transform[] Icon_Effect = new Transform[8];

    public Transform[] Road_Current = new Transform[8];

    public Transform[] Road_Passed = new Transform[8];
        
	void Awake () 
    {
        Instance = this;
        this.Init();
    }

    private void Init()
    {
        // The loop length comes from Icon_Normal, so the other arrays must be at least as long.
        // Icon entries must be assigned, while road entries may be null.
        for (int i = 0, j = this.Icon_Normal.Length; i < j; i++)
        {
            this.Icon_Normal[i].gameObject.SetActive(false);
            this.Icon_Dark[i].gameObject.SetActive(true);
            this.Icon_Effect[i].gameObject.SetActive(false);
            if (this.Road_Current[i] != null)
            {
                this.Road_Current[i].gameObject.SetActive(false);
            }
            if (this.Road_Passed[i] != null)
            {
                this.Road_Passed[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetProcess(int pro)
    {
        this.Init();

        // Example: pro = 2 lights icons 0 to 2, shows passed roads 0 and 1, and shows the effect
        // and current road on 2. A negative pro leaves everything reset, and a pro at or past the
        // array length throws.
        for (int i = 0; i <= pro; i++)
        {
            this.Icon_Normal[i].gameObject.SetActive(true);
            this.Icon_Dark[i].gameObject.SetActive(false);
            if (i == pro)
            {
                this.Icon_Effect[i].gameObject.SetActive(true);
                if (this.Road_Current[i] != null)
                {
                    this.Road_Current[i].gameObject.SetActive(true);
                }
            }
            else
            {
                if (this.Road_Passed[i] != null)
                {
                    this.Road_Passed[i].gameObject.SetActive(true);
                }
            }
        }
    }
}
