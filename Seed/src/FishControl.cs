/*
 * Spawns jumping fish at random: every two seconds it picks zero to two distinct template fish and
 * clones each under the template's parent at the template's position, with its FishJumpAnimation
 * enabled. The templates themselves are shrunk to zero in Awake and only serve as sources.
 */
using UnityEngine;
using System.Collections.Generic;

public class FishControl : MonoBehaviour 
{
    public GameObject[] Fishes = new GameObject[3];
    private const float CircleB = 2f;

    private float Circle;

	// Use this for initialization
	void Awake () 
    {
        foreach(GameObject tempGameObject in Fishes)
        {
            if (tempGameObject != null)
            {
                tempGameObject.transform.localScale = Vector3.zero;
            }
        }
        // Starting at the interval makes the first Update spawn at once.
        Circle = CircleB;
	}
	
	// Update is called once per frame
	void Update () 
    {
        Circle += Time.deltaTime;
        if (Circle >= CircleB)
        {
            // Reset to zero rather than reduced by the interval, so time beyond two seconds in
            // that frame is dropped.
            Circle = 0f;
            // The int overload excludes the upper bound, so Num is 0, 1 or 2.
            int Num = Random.Range(0, 3);
            List<int> DifferentFish = new List<int>();
            int NumCount = 0;
            while (NumCount < Num)
            {
                int tempNum = Random.Range(0, Fishes.Length);
                if (!DifferentFish.Contains(tempNum))
                {
                    DifferentFish.Add(tempNum);
                }
                else
                {
                    // A repeated index skips the count increase, so the loop draws again until Num
                    // distinct indices are found.
                    continue;
                }
                NumCount++;
            }


            foreach (int tempNum in DifferentFish)
            {
                GameObject OneFish = Instantiate(Fishes[tempNum]) as GameObject;
                OneFish.GetComponent<FishJumpAnimation>().enabled = true;
                OneFish.transform.parent = Fishes[tempNum].transform.parent;
                OneFish.transform.localScale = new Vector3(1f, 1f, 1f);
                OneFish.transform.localPosition = Fishes[tempNum].transform.localPosition;
            }
        }
	}
}
