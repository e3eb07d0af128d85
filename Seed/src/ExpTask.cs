/*
 * Exposes an experience-task panel through a static Instance set in Awake, so other code can write
 * its counters and refresh time through set-only string properties that go straight to the labels,
 * and switch between the refresh and free-refresh buttons.
 */
using UnityEngine;

public class ExpTask : MonoBehaviour 
{
    
    public TasksExpControl ExpTasks;
    public UILabel receiveNum;
    public UILabel stanimaNum;
    public UILabel refreshTime;
    public UILabel freeRefreshCount;
    public Transform RefreshBtn;
    public Transform FreeRefreshBtn;
    public static ExpTask Instance = null;

    public string ReceiveNum
    {
        set { receiveNum.text = value; }
    }
    public string StanimaNum
    {
        set { stanimaNum.text = value; }
    }
    public string RefreshTime
    {
        set{refreshTime.text = value;}
    }
    public string FreeRefreshCount
    {
        set { freeRefreshCount.text = value; }
    }
    void Awake()
    {
        Instance = this;
    }
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    /// <summary>
    /// Shows exactly one of the two buttons by scaling it to one and the other to zero; the hidden
    /// button stays active.
    /// </summary>
    public void SetFreeRefresh(bool isFree)
    {
        if (isFree)
        {
            FreeRefreshBtn.transform.localScale = Vector3.one;
            RefreshBtn.transform.localScale = Vector3.zero;
        }
        else
        {
            FreeRefreshBtn.transform.localScale = Vector3.zero;
            RefreshBtn.transform.localScale = Vector3.one;
        }
    }
}
