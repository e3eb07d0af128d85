/*
 * Manages one persistent scene camera and four helper objects, all created once in initCamera and
 * kept across scene loads. Update runs every frame and first sets the field of view from the
 * current scene state type. It then places the camera according to State. In AutoFollow the camera
 * sits at the target plus a per-scene offset plus any shake offset. In Roam it copies roamObj,
 * which iTween moves through waypoints read from s_cameraRoam_info. In Dead it follows roamObj
 * while a timer runs. RoamCamera only raises a flag that the next AutoFollow Update acts on.
 * iTween completion messages go to roamCameraObj, and the public OnCompleteRoam* methods advance
 * the waypoints. roamFinishHandle is invoked when a roam or the dead timer ends.
 */
using UnityEngine;
using Seed;

namespace Seed
{
    internal class SceneCamera
    {
        /// <summary>
        /// Signature of roamFinishHandle, called with no arguments when a roam or the dead-camera
        /// timer ends.
        /// </summary>
        public delegate void RoamFinish();

        public enum State
        {
            AutoFollow, //自动跟随
            Roam,       //巡游
            Dead,       //死亡
        }
        /// <summary>
        /// Chooses which branch of Update places the camera; PlayRoamCamera, FinishRoam and
        /// DeadCamera change it, and so can CameraState.
        /// </summary>
        private State state;
        private GameObject target;  //相机观察的对象
        private Camera camera;      //主相机
        /// <summary>
        /// Its position is a shake offset around the origin, moved by iTween.ShakePosition and
        /// added to the follow position.
        /// </summary>
        private GameObject shakeObject;
        /// <summary>
        /// Holds the follow position before shake is added.
        /// </summary>
        private GameObject shakeParentObject;

        private GameObject roamObj;         //相机漫游时控制的Obj
        /// <summary>
        /// Object named in "oncompletetarget", so iTween sends it the roam completion messages.
        /// </summary>
        private GameObject roamCameraObj;

        /// <summary>
        /// FinishRoam invokes this without a null check, so it must be set before any roam starts;
        /// FinishDead checks it.
        /// </summary>
        public RoamFinish roamFinishHandle;

        /// <summary>
        /// Set by RoamCamera and cleared after PlayRoamCamera runs in the AutoFollow branch.
        /// </summary>
        private bool isRoam;
        private float curRoamTime;
        /// <summary>
        /// groupId value used to query the roam waypoint rows.
        /// </summary>
        private int roamIndex;

        /// <summary>
        /// Index in roamPointList of the waypoint currently being tweened toward; point 0 is where
        /// roamObj starts, so it starts at 1.
        /// </summary>
        private int roamObjIndex = 1;

        /// <summary>
        /// One waypoint: world position, Euler angles and the seconds taken by the leg that ends at
        /// it.
        /// </summary>
        private struct RoamPointStu
        {
            public Vector3 pos;
            public Vector3 euler;
            public float time;
        }
        private System.Collections.Generic.List<RoamPointStu> roamPointList = new System.Collections.Generic.List< RoamPointStu>();

        /// <summary>
        /// Camera rotation saved when a roam starts and restored by FinishRoam.
        /// </summary>
        private Vector3 autoFollowEuler = Vector3.zero;
        /// <summary>
        /// Point the roaming camera keeps looking at; Vector3.zero means none, and rotation then
        /// follows the waypoint angles.
        /// </summary>
        private Vector3 roamTargetPos = Vector3.zero;
        private float perRoamTime = 0.1f;

        /// <summary>
        /// Seconds counted in the Dead state; FinishDead fires when this reaches deadTime.
        /// </summary>
        private float curDeadTime;
        private float deadTime = 4f;

        /// <summary>
        /// Follow offset used for Boss and ExceedLimit scenes; it defaults to zero, which puts the
        /// camera at the target's position.
        /// </summary>
        public Vector3 boss_position = Vector3.zero;
        /// <summary>
        /// Slow-motion factor for the death view; it also scales the death tween and sound fade
        /// times.
        /// </summary>
        private float slowSpeed = 0.2f;

        public State CameraState
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        public GameObject Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }
        public Camera MainCamera
        {
            get
            {
                return camera;
            }
        }
        /// <summary>
        /// Creates the camera and helper objects only when no camera exists, then sets rotation and
        /// field of view on every call, by scene type.
        /// </summary>
        public void initCamera()
        {
            if (camera == null)
            {
                GameObject cameraObj = new GameObject();
                camera = cameraObj.AddComponent<Camera>();
                camera.name = "scene_camera";

                App.game.inputMgr.mainCamera = camera.GetComponent<Camera>();

                // A new camera renders all layers, so XOR on the GUI bit removes that layer;
                // because this only runs at creation, the bit is not toggled back on a later call.
                int guiLayer = LayerMask.NameToLayer("GUI");
                camera.gameObject.layer = guiLayer;
                camera.cullingMask ^= 1 << (guiLayer & 31);

                // DontDestroyOnLoad keeps these objects alive across scene loads; they are also
                // added to Main.UnDestoryedObjects.
                Object.DontDestroyOnLoad(camera.gameObject);
                Main.UnDestoryedObjects.Add(camera.gameObject);

                // Each helper is created only if missing, so after RemoveCamera and another
                // initCamera the old helpers are reused.
                if (null == shakeObject)
                {
                    shakeObject = new GameObject();
                    shakeObject.name = "shakeObject";
                    shakeObject.transform.position = Vector3.zero;
                    Object.DontDestroyOnLoad(shakeObject);
                    Main.UnDestoryedObjects.Add(shakeObject.gameObject);
                }
                if (null == shakeParentObject)
                {
                    shakeParentObject = new GameObject();
                    shakeParentObject.name = "shakeParentObject";
                    Object.DontDestroyOnLoad(shakeParentObject);
                    Main.UnDestoryedObjects.Add(shakeParentObject.gameObject);
                }
                if (null == roamObj)
                {
                    roamObj = new GameObject();
                    roamObj.name = "roamObj";
                    Object.DontDestroyOnLoad(roamObj);
                    Main.UnDestoryedObjects.Add(roamObj.gameObject);
                }
                if (null == roamCameraObj)
                {
                    roamCameraObj = new GameObject();
                    roamCameraObj.name = "roamCameraObj";
                    roamCameraObj.AddComponent<RoamCameraObj>();
                    Object.DontDestroyOnLoad(roamCameraObj);
                    Main.UnDestoryedObjects.Add(roamCameraObj.gameObject);
                }
            }

            // Pvp, Pve and Tournament scenes get a rotation of (33.5, 183.13, 0) and a field of
            // view of 50; every other state gets (50, 135, 0) and 45.
            if ((App.game.sceneMgr.State is PvpSceneState) ||
                (App.game.sceneMgr.State is PveSceneState)  ||
                (App.game.sceneMgr.State is TournamentSceneState))
            {
                Vector3 eulerPos = new Vector3(33.50f, 183.13f, 0f);
                Quaternion eulerRot = new Quaternion();
                eulerRot.eulerAngles = eulerPos;
                camera.transform.rotation = eulerRot;
                camera.fieldOfView = 50f;
            }
            else
            {
                Vector3 eulerPos = new Vector3(50f, 135f, 0f);
                Quaternion eulerRot = new Quaternion();
                eulerRot.eulerAngles = eulerPos;
                camera.transform.rotation = eulerRot;
                camera.fieldOfView = 45f;
            }
        }

        /// <summary>
        /// Only the camera object is destroyed; the shake and roam helpers stay.
        /// </summary>
        public void RemoveCamera()
        {
            if (camera != null)
            {
                Object.Destroy(camera.gameObject);
                camera = null;
            }
        }

        public void Start()
        {
        }

        /// <summary>
        /// Runs every frame and does nothing while there is no camera.
        /// </summary>
        public void Update()
        {
            if (camera != null)
            {
                // The field of view is rewritten on each frame, so a value set elsewhere, such as
                // by a scene state, lasts only until the next Update.
                if ((App.game.sceneMgr.State is BossSceneState) ||
                    (App.game.sceneMgr.State is ExceedLimitSceneState))
                {
                    camera.fieldOfView = 50f;
                }
                else if ((App.game.sceneMgr.State is PvpSceneState) ||
                        (App.game.sceneMgr.State is PveSceneState) ||
                        (App.game.sceneMgr.State is TournamentSceneState))
                {
                    camera.fieldOfView = 50f;
                }
                else
                {
                    camera.fieldOfView = 45f;
                }
            }
            else
            {
                return;
            }
            // Rotation is not set in AutoFollow, so it keeps whatever was last applied.
            switch (state)
            {
                case State.AutoFollow:

                    if (target != null)
                    {
                        if (App.game.sceneMgr.State is PvpSceneState ||
                            App.game.sceneMgr.State is TournamentSceneState ||
                            App.game.sceneMgr.State is WantedSceneState ||
                            App.game.sceneMgr.State is GOBattleSceneState)
                        {

                            // Example: a target at (0, 0, 0) in a Pvp scene puts the camera at
                            // (0.85, 9.56, 14.4).
                            shakeParentObject.transform.position = target.transform.position + new Vector3(0.85f, 9.56f, 14.4f);

                        }
                        else if (App.game.sceneMgr.State is NpcSceneState)
                        {
                            // These two NPC maps mirror the x offset to +6.1; the other NPC maps
                            // use -6.1.
                            if (((NpcSceneState)App.game.sceneMgr.State).SceneName == "obsidian_yingdi"
                                || ((NpcSceneState)App.game.sceneMgr.State).SceneName == "obsidian_xianjing01")
                            {
                                shakeParentObject.transform.position = target.transform.position + new Vector3(6.1f, 10f, 6f);
                            }
                            else
                            {
                                shakeParentObject.transform.position = target.transform.position + new Vector3(-6.1f, 10f, 6f);
                            }
                        }
                        else if (App.game.sceneMgr.State is BossSceneState ||
                            App.game.sceneMgr.State is ExceedLimitSceneState)
                        {
                            shakeParentObject.transform.position = target.transform.position + boss_position;
                        }
                        else
                        {
                            shakeParentObject.transform.position = target.transform.position + new Vector3(-6.1f, 10f, 6f);
                        }

                        Vector3 position = shakeParentObject.transform.position;
                        camera.transform.position = shakeParentObject.transform.position;

                        // The shake offset is added only while shakeObject is away from the
                        // origin.
                        if(shakeObject.transform.position != Vector3.zero)
                        {
                            position += shakeObject.transform.position;
                        }

                        camera.transform.position = position;

                    }
                    // A roam is started only from AutoFollow, so a RoamCamera call made in Roam or
                    // Dead waits until AutoFollow returns; it runs even when target is null.
                    if (isRoam)
                    {
                        PlayRoamCamera();
                        isRoam = false;
                    }
                    break;
                // Position and rotation are both copied from roamObj, which the iTween legs drive.
                case State.Roam:
                    camera.transform.position = roamObj.transform.position;
                    camera.transform.rotation = roamObj.transform.rotation;
                    break;
                // Only the position follows roamObj; the rotation stays as it was when DeadCamera
                // ran.
                case State.Dead:
                    camera.transform.position = roamObj.transform.position;
                    if (curDeadTime < deadTime)
                    {
                        // FinishDead fires once, on the frame curDeadTime first reaches deadTime.
                        // The state stays Dead afterwards until something else changes it.
                        curDeadTime += RealTime.deltaTime;
                        if (curDeadTime >= deadTime)
                        {
                            FinishDead();
                        }
                    }
                    break;
            }
        }

        public void ShutDown()
        {
        }
        /// <summary>
        /// 相机抖动
        /// </summary>
        /// <param name="shakeStrength">强度</param>
        /// <param name="time">时间</param>
        public void ShakeCamera(Vector3 shakeStrength, float time)
        {
            // While an iTween is still on shakeObject a shake is under way, and a new request is
            // ignored rather than restarted.
            iTween tempTween = shakeObject.GetComponent<iTween>();
            if(null != tempTween)
            {
                return;
            }
            // The offset starts from the origin so the shake is centred on the follow position.
            shakeObject.transform.position = Vector3.zero;
            iTween.ShakePosition(shakeObject, shakeStrength, time);
        }
        /// <summary>
        /// 漫游相机
        /// </summary>
        public void RoamCamera(int roamIndex)
        {
            // This only records the request; PlayRoamCamera runs on the next AutoFollow Update.
            curRoamTime = 0;
            isRoam = true;
            this.roamIndex = roamIndex;
        }

        /// <summary>
        /// Builds the waypoint list for group roamIndex and starts the first leg from point 0 to
        /// point 1. Fewer than two rows ends the roam at once.
        /// </summary>
        private void PlayRoamCamera()
        {
            autoFollowEuler = camera.transform.eulerAngles;
            state = State.Roam;

            // Rows with groupId equal to roamIndex; the begin and end flags, their times and the
            // look target are read from the first row only.
            System.Collections.Generic.List<s_cameraRoam_info.s_cameraRoam_info_data> list = s_cameraRoam_info.GetDataByQuery(new string[] { "groupId" }, new string[] { "==" }, new string[] { roamIndex.ToString() });
            if(list.Count < 2)
            {
                FinishRoam();
                return;
            }
            roamObjIndex = 1;

            roamPointList.Clear();

            // When flagged, the current camera pose becomes point 0, so the roam starts where the
            // camera is.
            if (list[0].isBeginCameraPos == 1)
            {
                RoamPointStu roamPoint = new RoamPointStu();
                roamPoint.pos = camera.transform.position;
                roamPoint.euler = camera.transform.eulerAngles;
                roamPoint.time = (float)list[0].beginCameraTime / 1000f;
                roamPointList.Add(roamPoint); 
            }

            for (int i = 0; i < list.Count; i++)
            {
                RoamPointStu roamPoint = new RoamPointStu();
                // Table values are hundredths of a unit and times are milliseconds: x = 1250 gives
                // 12.5 and time = 1500 gives 1.5 s.
                roamPoint.pos = new Vector3((float)list[i].x/100f,(float)list[i].y/100f,(float)list[i].z/100f);
                roamPoint.euler = new Vector3((float)list[i].eulerX/100f, (float)list[i].eulerY / 100f, (float)list[i].eulerZ / 100f);
                roamPoint.time = (float)list[i].time / 1000f;
                roamPointList.Add(roamPoint);
            }
            // When flagged, the current camera pose is appended, so the roam ends where it began.
            if (list[0].isEndCameraPos == 1)
            {
                RoamPointStu roamPoint = new RoamPointStu();
                roamPoint.pos = camera.transform.position;
                roamPoint.euler = camera.transform.eulerAngles;
                roamPoint.time = (float)list[0].endCameraTime / 1000f;
                roamPointList.Add(roamPoint);
            }

            roamTargetPos = new Vector3((float)list[0].targetX / 100f, (float)list[0].targetY / 100f, (float)list[0].targetZ / 100f);

            // Example: with both flags and three rows there are five points; roamObj is put at
            // point 0 and the first leg goes to point 1 over point 1's time. Point 0's time is not
            // used.
            roamObj.transform.position = roamPointList[0].pos;
            roamObj.transform.eulerAngles = roamPointList[0].euler;
            // With no look target, position and rotation are tweened separately, each with its own
            // completion callback; otherwise one MoveTo with "looktarget" turns roamObj toward
            // roamTargetPos.
            if (roamTargetPos == Vector3.zero)
            {
                iTween.MoveTo(roamObj, iTween.Hash("position", roamPointList[roamObjIndex].pos,
                    "time", roamPointList[roamObjIndex].time, "easetype", iTween.EaseType.linear,
                    "oncomplete", "OnCompleteRoamPos", "oncompletetarget", roamCameraObj));
                
                iTween.RotateTo(roamObj, iTween.Hash("rotation", roamPointList[roamObjIndex].euler,
                    "time", roamPointList[roamObjIndex].time, "easetype", iTween.EaseType.linear, 
                    "oncomplete", "OnCompleteRoamRotation", "oncompletetarget", roamCameraObj));
            }
            else
            {
                iTween.MoveTo(roamObj, iTween.Hash("position", roamPointList[roamObjIndex].pos,
                    "looktarget", roamTargetPos, "time", roamPointList[roamObjIndex].time, 
                    "easetype", iTween.EaseType.linear, "oncomplete", "OnCompleteRoamTarget",
                    "oncompletetarget", roamCameraObj));
            }
            
        }

        /// <summary>
        /// Does not advance roamObjIndex itself; it rotates toward the index that OnCompleteRoamPos
        /// advanced, and ends the roam once that index equals the point count.
        /// </summary>
        public void OnCompleteRoamRotation()
        {
            if (roamObjIndex != roamPointList.Count)
            {
                iTween.RotateTo(roamObj, iTween.Hash("rotation", roamPointList[roamObjIndex].euler,"time",
                    roamPointList[roamObjIndex].time, "easetype", iTween.EaseType.linear,"oncomplete", 
                    "OnCompleteRoamRotation", "oncompletetarget", roamCameraObj));
            }
            else
            {
                FinishRoam();
            }
        }
        /// <summary>
        /// Advances to the next waypoint; at the end it only stops, and the rotation callback
        /// finishes the roam.
        /// </summary>
        public void OnCompleteRoamPos()
        {
            roamObjIndex++;
            if (roamObjIndex != roamPointList.Count)
            {
                iTween.MoveTo(roamObj, iTween.Hash("position", roamPointList[roamObjIndex].pos,
                "time", roamPointList[roamObjIndex].time, "easetype", iTween.EaseType.linear, 
                "oncomplete", "OnCompleteRoamPos", "oncompletetarget", roamCameraObj));
            }
        }
        /// <summary>
        /// Used in look-target mode: it advances, starts the next leg, and ends the roam after the
        /// last point.
        /// </summary>
        public void OnCompleteRoamTarget()
        {
            roamObjIndex++;
            if (roamObjIndex != roamPointList.Count)
            {
                iTween.MoveTo(roamObj, iTween.Hash("position", roamPointList[roamObjIndex].pos,
                    "looktarget", roamTargetPos, "time", roamPointList[roamObjIndex].time, 
                    "easetype", iTween.EaseType.linear, "oncomplete", "OnCompleteRoamTarget",
                    "oncompletetarget", roamCameraObj));
            }
            else
            {
                FinishRoam();
            }
        }

        private void FinishRoam()
        {
            // Only the rotation is restored; AutoFollow recomputes the position on the next frame.
            camera.transform.eulerAngles = autoFollowEuler;
            state = State.AutoFollow;
            roamFinishHandle();
        }

        /// <summary>
        /// Switches to the death view: time slows, and roamObj drifts 3 units forward from the
        /// usual follow offset above the player. The UserId must resolve to a player, or obj is
        /// null and the call throws.
        /// </summary>
        public void DeadCamera(long UserId)
        {
            PlayerObject obj = ObjectContainer.GetPlayerObject(UserId);
            state = State.Dead;
            // The hold lasts as long as a "dead" clip longer than 4 s; otherwise it is 4 s.
            if (obj.aniController.animation["dead"] !=null && obj.aniController.animation["dead"].length > 4f)
            {
                deadTime = obj.aniController.animation["dead"].length;
            }
            else
            {
                deadTime = 4f;
            }
            // The slow motion is set for deadTime at 0.2 speed.
            App.game.sceneMgr.SetSlowMotion(slowSpeed, deadTime);

            curDeadTime = 0f;
            roamObj.transform.position = obj.GameObjectTransform.position + new Vector3(-6.1f, 10f, 6f);
            roamObj.transform.eulerAngles = camera.transform.eulerAngles;

            // camera.transform.forward is read before any change, so the drift follows the current
            // view direction.
            Vector3 toPosition = roamObj.transform.position + camera.transform.forward * 3f;

            // With the 4 s default the drift takes 4 × 0.2 × 0.5 = 0.4 s.
            iTween.MoveTo(roamObj, iTween.Hash("position", toPosition,
                    "time", deadTime * slowSpeed *0.5f, "easetype", iTween.EaseType.linear));

            // A battle scene's end-of-scene sound fade is shortened to deadTime × 0.2, which is
            // 0.8 s for the default.
            if (App.game.sceneMgr.State is BattleSceneState)
            {
                BattleSceneState state = (App.game.sceneMgr.State as BattleSceneState);
                state.endSoundVolTime = deadTime * slowSpeed;
                state.endChangeSoundVolTime = deadTime * slowSpeed;
            }
        }

        /// <summary>
        /// Invokes roamFinishHandle if set; it does not change the state.
        /// </summary>
        public void FinishDead()
        {
            if (roamFinishHandle != null)
            {
                roamFinishHandle();
            }
        }
    }
}
