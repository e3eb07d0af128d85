using UnityEngine;

/// <summary>
/// The blood bar of an actor's world-space label (ActorItem).
/// </summary>
public class BloodItem : MonoBehaviour
{
}
