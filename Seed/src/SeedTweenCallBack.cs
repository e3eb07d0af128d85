/*
 * Receives iTween's by-name completion messages and forwards each one to the delegate SeedTween
 * stored for that tween kind.
 */
using UnityEngine;

class SeedTweenCallBack : MonoBehaviour
{
    public delegate void CallBack();

    public CallBack moveToCallBack;

    public CallBack rotationToCallBack;

    public void MoveToComplete()
    {
        moveToCallBack();
    }

    public void RotationToComplete()
    {
        rotationToCallBack();
    }
}
