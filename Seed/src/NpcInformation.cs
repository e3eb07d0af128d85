using UnityEngine;

/// <summary>
/// Marks where a map places an NPC: the s_npc_info id, at this object's place, facing and scale.
/// </summary>
public class NpcInformation : MonoBehaviour
{
    public int ID;
}
