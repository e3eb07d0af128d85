/*
 * Exposes the reward list through a static Instance that Awake sets.
 */
using UnityEngine;

public class ExceedLimitReward : MonoBehaviour
{
    public static ExceedLimitReward Instance = null;
    void Awake()
    {
        Instance = this;
    }
    public ExceedLimitRewardItems exceedLimitRewardItems;

	// Use this for initialization
	void Start ()
	{
	
	}
	
}
