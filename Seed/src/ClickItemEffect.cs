using UnityEngine;

/// <summary>
/// The highlight over the item picked last; bAnim lets it pulse.
/// </summary>
public class ClickItemEffect : MonoBehaviour
{
    public bool bAnim = false;

    public void SetPos(Vector3 pos)
    {
        transform.position = pos;
    }
}
