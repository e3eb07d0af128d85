/*
 * Wraps iTween's hashtable API for moving, rotating, shaking and stopping objects. When a
 * completion callback is given, MoveTo and RotationTo store it on a SeedTweenCallBack component,
 * adding one to the object if needed. They then tell iTween to call that component's method by
 * name when the tween ends.
 */
using UnityEngine;
using System.Collections;

namespace Seed
{
    class SeedTween
    {
        public class MoveType
        {
            public const int Line = 1;
        }

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="go">要移动的物体</param>
        /// <param name="targetPos">目标位置</param>
        /// <param name="speed">速度</param>
        /// <param name="moveType">移动形式(1为匀速运动)</param>
        public static void MoveTo(GameObject go, Vector3 targetPos, float speed, int moveType, SeedTweenCallBack.CallBack callBack = null)
        {
            var moveToHash = new Hashtable();
            // The delegate lives on the component, one slot per kind, so a second MoveTo with a
            // callback on the same object replaces the first delegate. Without a callback, no
            // onComplete is set.
            if (callBack != null)
            {
                var tweenCallBack = go.GetComponent<SeedTweenCallBack>();
                if (tweenCallBack == null)
                {
                    tweenCallBack = go.AddComponent<SeedTweenCallBack>();
                }
                tweenCallBack.moveToCallBack = callBack;
                // onComplete names the method and onCompleteTarget names the object that receives
                // it, which must be the object holding the component.
                moveToHash.Add("onComplete", "MoveToComplete");
                moveToHash.Add("onCompleteTarget", go);
            }
            moveToHash.Add("position", targetPos);
            // Speed is used instead of time, so the tween's length follows from the distance: 10
            // units at speed 5 take 2 seconds.
            moveToHash.Add("speed", speed);
            moveToHash.Add("looptype", iTween.LoopType.none);
            // Only MoveType.Line adds an ease. Any other value sends no easeType, so iTween's
            // default ease applies.
            switch (moveType)
            {
                case MoveType.Line:
                    moveToHash.Add("easeType", iTween.EaseType.linear);
                    break;
            }
            iTween.MoveTo(go, moveToHash);
        }

        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="go">要旋转的物体</param>
        /// <param name="rotation">目标方向</param>
        /// <param name="time">旋转时间</param>
        public static void RotationTo(GameObject go, Vector3 rotation, float time, SeedTweenCallBack.CallBack callBack = null)
        {
            var rotationHash = new Hashtable();
            if (callBack != null)
            {
                var tweenCallBack = go.GetComponent<SeedTweenCallBack>();
                if (tweenCallBack == null)
                {
                    tweenCallBack = go.AddComponent<SeedTweenCallBack>();
                }
                tweenCallBack.rotationToCallBack = callBack;
                rotationHash.Add("onComplete", "RotationToComplete");
                rotationHash.Add("onCompleteTarget", go);
            }
            rotationHash.Add("rotation", rotation);
            rotationHash.Add("time", time);
            iTween.RotateTo(go, rotationHash);
        }

        public static void Stop()
        {
            // Called with no arguments, this stops every running iTween, not just those started
            // here.
            iTween.Stop();
        }

        public static void ShakePosition(GameObject go, Vector3 shakeStrength, float time, bool isLocal)
        {
            var shakePositionHash = new Hashtable();
            shakePositionHash.Add("amount", shakeStrength);
            shakePositionHash.Add("time", time);
            shakePositionHash.Add("islocal", isLocal);
            iTween.ShakePosition(go, shakePositionHash);
        }
    }
}
