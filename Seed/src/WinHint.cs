/*
 * Holds title and text labels, reached through a static Instance set in Awake.
 */
using UnityEngine;

public class WinHint : MonoBehaviour 
{
    public static WinHint Instance = null;

    void Awake() 
    {
        Instance = this;
    }

    public UILabel Title;

    public UILabel Text;
}
