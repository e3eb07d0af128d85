/*
 * Singleton that exposes the reward list component to other scripts through Instance.
 */
using UnityEngine;

public class SinglePvpReward : MonoBehaviour {

    public SinglePvpRewardItems singlePvpRewardItems;
    public static SinglePvpReward Instance = null;
    void Awake()
    {
        Instance = this;
    }
	void Start () 
    {
	    
	}
}
