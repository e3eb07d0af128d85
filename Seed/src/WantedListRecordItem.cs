/*
 * Holds the single label that shows one record line's text.
 */
using UnityEngine;

public class WantedListRecordItem : MonoBehaviour
{
    public UILabel details;
}
