using UnityEngine;

/// <summary>
/// Simple example script of how a button can be made to activate or deactivate objects.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
    public GameObject target;
    public bool state = true;

    /// <summary>
    /// Each click sets target to state; with state false it only hides. A null target does nothing.
    /// </summary>
    void OnClick()
    {
        if (target != null) NGUITools.SetActive(target, state);
    }
}
