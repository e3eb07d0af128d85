using UnityEngine;

/// <summary>
/// The list of pet equipment a synthesis can start from, on the synthesis screen.
/// </summary>
public class PetSynthResItemsControl : MonoBehaviour
{
}
