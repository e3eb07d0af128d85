/*
 * Tips panel that publishes itself as the static Instance and holds three description labels.
 */
using UnityEngine;

public class SamsaraTowerTips : MonoBehaviour
{
    public static SamsaraTowerTips Instance;

    public UILabel desc1;
    public UILabel desc2;
    public UILabel desc3;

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
}
