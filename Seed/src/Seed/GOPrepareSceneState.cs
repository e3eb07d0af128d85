/*
 * Runs a prepare scene that combines town-style movement with battle setup. The constructor hooks
 * captureInputAction into an InputActionListener. RegisterRes attaches that listener and a GUI
 * receiver, which UnRegisterRes removes; it also instantiates four character prefabs and points
 * the "main" AudioSource at a borrowed clip for Update to fade in. Start configures the city
 * camera and frames, turns off auto attack and the resource pool, clears damage data and requests
 * a battle prepare summary. Touch input is resolved by raycasts: taps and drags move the player
 * over Runable ground or inspect other players and the portal NPC, while releases open NPC tasks.
 */
using System.Globalization;
using UnityEngine;

namespace Seed
{
    class GOPrepareSceneState : SceneState
    {
        /// <summary>
        /// The listener is created in the constructor and is registered with the input action
        /// manager only between RegisterRes and UnRegisterRes.
        /// </summary>
        public InputActionListener inputActionListener;
        /// <summary>
        /// When this is false, captureInputAction drops every input, so clicks, drags and releases
        /// do nothing.
        /// </summary>
        public bool EnableInput = true;

        private AudioSource soundSrc = null;

        private float changeSoundVolTime = 0.32f;

        private float beginSoundVolTime = 0;

        private float npcAniIdolInterTime = 4;
        private float curNpcAniIdolTime = 0;

        /// <summary>
        /// Holds the name passed to the constructor. Unlike in the other scene states, it is an
        /// instance field and not a static one.
        /// </summary>
        public string SceneName = string.Empty;

        public GOPrepareSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
            inputActionListener = new InputActionListener();
            inputActionListener.active = true;
            inputActionListener.callBack = captureInputAction;

            SceneName = name;
        }

        public override void RegisterRes()
        {
            base.RegisterRes();

            // Both registrations here are matched by the removals in UnRegisterRes. If either
            // removal is dropped, that callback stays attached after the scene leaves.
            App.game.guiMgr.RegisterReceiver(GUIEvent);
            App.game.inputMgr.actionMgr.RegisterListener(inputActionListener);

            {
                GameObject soundObj = App.game.resMgr.Instantiate(string.Empty, false) as GameObject;

                if (soundObj != null)
                {
                    soundObj.GetComponent<AudioSource>().enabled = false;

                    AudioClip clip = soundObj.GetComponent<AudioSource>().clip;


                    soundSrc = GameObject.Find("main").GetComponent<AudioSource>();
                    soundSrc.loop = true;
                    soundSrc.clip = clip;
                    soundSrc.volume = 0;

                    beginSoundVolTime = 0;

                    // As in the boss scene, an enabled source is toggled off and on so it resets
                    // with the new clip.
                    if (soundSrc.enabled)
                    {
                        soundSrc.enabled = false;
                        soundSrc.enabled = true;
                    }
                }

            }

            App.game.resMgr.Instantiate("ch_pc_hou_base", false);
            App.game.resMgr.Instantiate("ch_pc_hu_base", false);
            App.game.resMgr.Instantiate("ch_pc_niu_base", false);
            App.game.resMgr.Instantiate("ch_pc_tu_base", false);
        }

        public override void UnRegisterRes()
        {
            base.UnRegisterRes();

            App.game.guiMgr.UnRegisterReceiver(GUIEvent);
            App.game.inputMgr.actionMgr.UnRegisterListener(inputActionListener);
        }

        public override void Start()
        {
            // Start order: the camera and frames are set up first, then the static auto attack
            // flag, the pool switch and the damage data are reset, and the summary request is sent
            // last.
            base.Start();

            initCamera();
            initGUI();

            JoyStickFrame.isAutoAttack = false;

            App.game.resMgr.resPoolMgr.Enable = false;

            ActorData.ClearDamageData();

            MsgGuildBattle.SendBattlePrepareSummary();  
        }

        public override void LoadingFinish()
        {
            base.LoadingFinish();

            MsgScene.SendLoadingSceneSuccess();
        }

        public override void ShutDown()
        {
            base.ShutDown();
        }

        private void initGUI()
        {


            App.game.guiMgr.RegisterFrame<ActorBloodFrame>("ActorBlood");
            App.game.guiMgr.ShowFrame("ActorBlood", false);


            App.game.guiMgr.RegisterFrame<MainCityFuncFrame>("MainCityFunc");
            App.game.guiMgr.ShowFrame("MainCityFunc", false);

            // After MainCityFunc is shown, its task list container and its "Camera/Panel/TopRight"
            // child are hidden.
            MainCityFunc.Instance.mainTasksControl.transform.parent.gameObject.SetActive(false);
            MainCityFunc.Instance.transform.FindChild("Camera/Panel/TopRight").gameObject.SetActive(false);
        }

        private void GUIEvent(string eventName, string message)
        {
            // Any GUI event other than these three task events stops the local player where it
            // stands with a "breath" action and hides the navigation display.
            if (eventName != "MainCityFunc_ClickTaskItem" && eventName != "DailyTask_Go" && eventName != "Task_Ok")
            {
                PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);

                if (player != null)
                {
                    GameAction act = new GameStopMoveAction(player.Position, player.Rotation, null);
                    act.tag = "breath";
                    player.SetGameAction(act);

                    if (ActorBloodFrame.Instance != null)
                    {
                        ActorBloodFrame.Instance.HideNavigete();
                    }

                }

            }

        }

        private void initCamera()
        {
            string[] strs = SysDef.GetConfig("camera_rotation_city").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;

            string field = SysDef.GetConfig("camera_fieldOfView_city");
            float fov = float.Parse(field, CultureInfo.InvariantCulture);

            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }

        public override void Update()
        {
            base.Update();

            // This is the same fade as in the boss scene. While elapsed is under 0.32 s the volume
            // is elapsed / 2.56, for example 0.0625 at 0.16 s, and then it is set to 0.32. Unlike
            // the boss scene, the source is not toggled during the fade.
            if ((soundSrc != null) && (beginSoundVolTime< changeSoundVolTime))
            {
                beginSoundVolTime += Time.deltaTime;

                if (beginSoundVolTime< changeSoundVolTime)
                {
                    soundSrc.volume = beginSoundVolTime/(changeSoundVolTime*8);
                }
                else
                {
                    soundSrc.volume = 0.32f;
                }
            }
        }

        public void PlayerMoveTo(Vector3 pos)
        {

            ActorAction.Move(App.game.localUserData.UserID, pos, false, true);
        }

        //解析用户输入事件
        private void captureInputAction(InputAction inputAction)
        {
            if (false == EnableInput)
            {
                return;
            }

            // The ids match the casts: 1 is a single-point click, 2 a drag and 4 a release. Clicks
            // call moveOnscene with playEffect and drags call it without, so drags only move over
            // ground. Other ids are ignored.
            switch (inputAction.id)
            {
                case 1:
                    {
                        InputOnePointClickAction act = inputAction as InputOnePointClickAction;
                        moveOnscene(act.screenPos, true);
                    }
                    break;
                case 2:
                    {
                        InputOnePointDaggleAction act = inputAction as InputOnePointDaggleAction;
                        moveOnscene(act.screenPos);
                    }
                    break;
                case 4:
                    {
                        InputOnePointCanceledAction act = inputAction as InputOnePointCanceledAction;
                        KeyUp(act.screenPos);

                    }
                    break;
                default:
                    break;
            }
        }


        private void KeyUp(Vector3 screenPos)
        {
            Camera cc = App.game.sceneMgr.sceneCamera.MainCamera;
            Camera uicc = App.game.guiMgr.UICamera;

            // The UI camera ray is tested against the GUI layer first. A hit is recognised by a
            // non-zero hit point, since a miss leaves the default RaycastHit with point (0,0,0).
            Ray uiRay = uicc.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));

            RaycastHit uiHit = new RaycastHit();
            int onlyGUI = 1 << LayerMask.NameToLayer("GUI");

            Physics.Raycast(uiRay, out uiHit, 5000, onlyGUI);

            //点在UI上了
            if (uiHit.point.Equals(Vector3.zero) == false)
            {
                return;
            }


            //第三步，NPC   点到了
            Ray ray = cc.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
            // On release over an NPC, only NPCs owned by another id count. The portal NPC named by
            // maincity_map_portal is skipped here; clicks on it are handled in moveOnscene.
            int onlyNPC = 1 << LayerMask.NameToLayer("NPC");

            RaycastHit npcHit = new RaycastHit();
            Physics.Raycast(ray, out npcHit, 5000, onlyNPC);

            if (false == npcHit.point.Equals(Vector3.zero))
            {
                if (npcHit.collider.gameObject.GetComponent<AnimationController>() !=null)
                {
                    AnimationController con = npcHit.collider.gameObject.GetComponent<AnimationController>();
                    if (con.ownerId != App.game.localUserData.UserID)
                    {
                        PlayerObject target = ObjectContainer.GetPlayerObject(con.ownerId);
                        int npcid = int.Parse(SysDef.GetConfig("maincity_map_portal"));
                        // An NPC collider whose owner is not in the container is ignored.
                        if (target != null && npcid != target.actorData.clientId)
                        {
                            TaskMgr.Instance.ClickNpc(target.actorData.clientId);
                        }
                        
                    }
                }

                return;
            }
        }
        /// <summary>
        /// Resolves a click or drag at a screen point in this order: GUI block, inspecting another
        /// player, the NPC portal, then ground movement. playEffect is true only for clicks and
        /// gates the player and NPC steps and the marker effect, so a drag moves the player even
        /// when it is over an NPC.
        /// </summary>
        private void moveOnscene(Vector3 screenPos,bool playEffect = false)
        {
            Camera cc = App.game.sceneMgr.sceneCamera.MainCamera;
            Camera uicc = App.game.guiMgr.UICamera;
            Ray uiRay = uicc.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));

            RaycastHit uiHit = new RaycastHit();
            int onlyGUI = 1 << LayerMask.NameToLayer("GUI");

            Physics.Raycast(uiRay, out uiHit, 5000, onlyGUI);

            //点在UI上了
            if (uiHit.point.Equals(Vector3.zero) == false)
            {
                return;
            }
            //第一步，Runable  点到了 
            onlyGUI = 1 << LayerMask.NameToLayer("Runable");
            int onlyPlayer = 1 << LayerMask.NameToLayer("Player");

            Ray ray = cc.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));

            RaycastHit runableHit = new RaycastHit();
            Physics.Raycast(ray, out runableHit, 5000, onlyGUI);

            RaycastHit playerHit = new RaycastHit();
            Physics.Raycast(ray, out playerHit, 5000, onlyPlayer);

            if (playEffect && false == playerHit.point.Equals(Vector3.zero))
            {
                if (playerHit.collider.gameObject.GetComponent<AnimationController>() != null)
                {
                    AnimationController con = playerHit.collider.gameObject.GetComponent<AnimationController>();
                    // Both the local user id and its negation are excluded, so an owner id of
                    // either sign can refer to the local player.
                    if (con.ownerId != App.game.localUserData.UserID &&  con.ownerId != -App.game.localUserData.UserID)
                    {
                        PlayerObject target = ObjectContainer.GetPlayerObject(con.ownerId);
                        if ((target != null) && target.Display)
                        {
                            if (!App.game.localUserData.isHidePlayer)
                            {
                                if (ActorBloodFrame.Instance != null)
                                {
                                    // A negative owner id is made positive here, and the change is
                                    // written back into the AnimationController, so later hits on
                                    // it see the positive id. For example, -57 becomes 57 before
                                    // it is compared with Information_NetId.
                                    if (con.ownerId < 0)
                                    {
                                        con.ownerId *= -1;
                                    }

                                    // SetInformation runs when the target differs from the one
                                    // shown. It also runs for the same target when the panel is
                                    // not running and its check object is active.
                                    if (con.ownerId != ActorBloodFrame.Instance.Information_NetId)
                                    {
                                        ActorBloodFrame.Instance.SetInformation(con.ownerId);
                                    }
                                    if (!ActorBloodFrame.Instance.Information_Running && con.ownerId == ActorBloodFrame.Instance.Information_NetId &&  ActorBloodFrame.Instance.Information_Check.activeSelf)
                                    {
                                        ActorBloodFrame.Instance.SetInformation(con.ownerId);
                                    }
                                }
                            }

                        }

                    }
                }
            }


            //第三步，NPC   点到了
            int onlyNPC = 1 << LayerMask.NameToLayer("NPC");

            RaycastHit npcHit = new RaycastHit();
            Physics.Raycast(ray, out npcHit, 5000, onlyNPC);

            // Only a click on the portal NPC triggers FinishNavGotoOtherMap. Any click on another
            // NPC returns without moving and leaves tasks to the release handler.
            if (playEffect && false == npcHit.point.Equals(Vector3.zero))
            {
                if (npcHit.collider.gameObject.GetComponent<AnimationController>()  != null)
                {
                    AnimationController con = npcHit.collider.gameObject.GetComponent<AnimationController>();
                    if (con.ownerId != App.game.localUserData.UserID)
                    {
                        PlayerObject target = ObjectContainer.GetPlayerObject(con.ownerId);
                        int npcid = int.Parse(SysDef.GetConfig("maincity_map_portal"));
                        if (target != null && npcid == target.actorData.clientId)
                        {
                            TaskMgr.Instance.FinishNavGotoOtherMap(0,string.Empty);
                        }
                        
                    }
                }

                return;
            }


            // On a ground hit the player moves to the hit point. On a click, effect 10000 is also
            // created 0.5 above that point, so a hit at (3, 0, 7) puts the effect at (3, 0.5, 7).
            // The navigation display is hidden in both cases.
            if (false == runableHit.point.Equals(Vector3.zero))
            {
                //第四步，移动

                PlayerMoveTo(runableHit.point);


                if (playEffect)
                {
                    //第五步，放必要的特效
                    Vector3 pos = new Vector3(runableHit.point.x, runableHit.point.y + 0.5f, runableHit.point.z);

                    App.game.sceneMgr.effectManager.CreateEffect(10000, pos, null, true);
                }

                if (ActorBloodFrame.Instance != null)
                {
                    ActorBloodFrame.Instance.HideNavigete();
                }
            }
        }

    }
}
