using UnityEngine;

/// <summary>
/// The view of the "CounterpartDoor" prefab: the enter and cancel buttons shown over a tapped
/// team room door.
/// </summary>
public class CounterpartDoor : MonoBehaviour
{
    public static CounterpartDoor Instance = null;

    public GameObject buttonEnter;
    public GameObject buttonCancle;

    void Awake()
    {
        Instance = this;
    }
}
