/*
 * Reward popup published as a static Instance, holding two labels, leave and next buttons and a
 * fixed group of reward slots that callers fetch by index and can hide all at once.
 */
using UnityEngine;

public class SamsaraTowerReward : MonoBehaviour
{
    public static SamsaraTowerReward Instance;

    public GameObject obj;

    public UILabel label;
    public UILabel label2;

    public Transform leavebutton;
    public Transform nextbutton;

    public SamsaraRewardItem[] SamsaraRewardGroup = new SamsaraRewardItem[2];

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public SamsaraRewardItem GetItemByIndex(int index) {
        // An index past the end returns null rather than throwing.
        if (index >= SamsaraRewardGroup.Length) {
            return null;
        } else {
            return SamsaraRewardGroup[index];
        }
    }

    public void ResetItems() {
        for (int i = 0; i < SamsaraRewardGroup.Length; i++) {
            SamsaraRewardItem item = SamsaraRewardGroup[i];
            item.gameObject.SetActive(false);
        }

    }

}
