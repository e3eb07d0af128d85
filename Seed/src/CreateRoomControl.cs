using UnityEngine;

/// <summary>
/// Forwards horizontal drag deltas to the carousel: a leftward drag shows the next map and a
/// rightward drag shows the previous one.
/// </summary>
public class CreateRoomControl : MonoBehaviour {

    /// <summary>
    /// A zero x delta does nothing; CreateRoom.Instance must exist before any drag arrives.
    /// </summary>
    private void OnDrag(Vector2 delta) {
        if (delta.x < 0) {
            CreateRoom.Instance.MapMoveLeft();
        }else if(delta.x > 0){
            CreateRoom.Instance.MapMoveRight();
        }
    }
}
