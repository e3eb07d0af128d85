using UnityEngine;

/// <summary>
/// Marks a model that can be touched: server_id is the role the model stands for.
/// </summary>
public class ActorCollider : MonoBehaviour
{
    public long server_id;
}
