using UnityEngine;

/// <summary>
/// Ranking screen. It is a holder of label references, reached through the static Instance.
/// </summary>
public class WantedRanking : MonoBehaviour
{
    public static WantedRanking Instance = null;

    void Awake()
    {
        Instance = this;
    }

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    public WantedRankingItem item1;

    public UILabel label1;
	
	public UILabel label2;
	
	public UILabel uplabel;
	
}
