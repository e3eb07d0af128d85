/*
 * Holds title and text labels, reached through a static Instance set in Awake.
 */
using UnityEngine;

public class WinText : MonoBehaviour 
{
    public static WinText Instance = null;

    void Awake() 
    {
        Instance = this;
    }

    public UILabel Title;

    public UILabel Text;
}
