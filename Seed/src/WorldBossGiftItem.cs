/*
 * A component that holds only an integer type value set on its object.
 */
using UnityEngine;

public class WorldBossGiftItem : MonoBehaviour
{
    public int type;
}
