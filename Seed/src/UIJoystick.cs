using UnityEngine;
using Seed;

/// <summary>
/// The on-screen stick: pressed and dragged, its thumb leaves the centre (at most radius) and the
/// local player runs that way, seen from the scene camera; let go, the thumb springs back and
/// the player stops.
/// </summary>
public class UIJoystick : MonoBehaviour
{
    public static UIJoystick Instance = null;
    public Transform thumb;
    public float radius = 80f;

    private Vector2 offset = Vector2.zero;
    private bool pressed = false;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void OnPress(bool isPressed)
    {
        pressed = isPressed;
        if (!isPressed)
        {
            Stop();
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (!pressed)
        {
            return;
        }
        offset += delta;
        if (offset.magnitude > radius)
        {
            offset = offset.normalized * radius;
        }
        thumb.localPosition = new Vector3(offset.x, offset.y, 0);
    }

    void Update()
    {
        if (!pressed || offset == Vector2.zero || App.game.sceneMgr.sceneCamera.MainCamera == null)
        {
            return;
        }
        PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
        if (player == null)
        {
            return;
        }
        Transform cam = App.game.sceneMgr.sceneCamera.MainCamera.transform;
        Vector3 forward = cam.forward;
        forward.y = 0;
        Vector3 right = cam.right;
        right.y = 0;
        Vector3 dir = (forward.normalized * offset.y + right.normalized * offset.x).normalized;
        // Aims a little further than one frame's run, so the player keeps running while held.
        ActorAction.Move(player.actorData.serverId, player.Position + dir * GameMoveAction.Speed, false, false);
    }

    /// <summary>
    /// The thumb back in the centre, nothing held.
    /// </summary>
    public void ResetJoystick()
    {
        pressed = false;
        offset = Vector2.zero;
        thumb.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Lets go of the stick and stands the player where it is.
    /// </summary>
    public void Stop()
    {
        ResetJoystick();
        PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
        if (player != null && player.CurrentAction is GameMoveAction)
        {
            ActorAction.StopMove(player.actorData.serverId, player.Position, player.Rotation);
        }
    }
}
