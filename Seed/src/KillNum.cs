using UnityEngine;

/// <summary>
/// The kill counter of the chaos battle overlay, hidden until it is used.
/// </summary>
public class KillNum : MonoBehaviour
{
}
