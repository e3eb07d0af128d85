/*
 * Holds the bag window's tip, object controller and tab group, reachable through the static
 * Instance set in Awake.
 */
using System.Xml.Serialization;
using UnityEngine;

public class Bag : MonoBehaviour
{
    public static Bag Instance = null;
    public BagTip bagTip;

    public BagObjsController bagObjsController;

    public UITapGroup tapGroup;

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
