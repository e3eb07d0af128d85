/*
 * Runs the clickable dungeon doors in the world and the enter and cancel buttons that pop up over
 * a tapped door. The static `doors` list holds door data. `createDoor` turns each entry into a
 * portal effect in `doorObjects` and an info panel in `doorUIs`, and those two lists are kept
 * index-aligned. A listener installed once by `InitDoorListener` raycasts each tap against layer
 * 19. A door hit stores its ID and position and opens this frame. `LateUpdate` keeps the buttons
 * above that door. Enter sends a join request for the stored ID, and both buttons close and
 * unregister the frame.
 */
namespace Seed
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    internal class CounterpartDoorFrame : GUIFrame
    {
        /// <summary>
        /// Created once by `InitDoorListener` and never replaced afterwards.
        /// </summary>
        public static InputActionListener doorClickListener = null;
        /// <summary>
        /// Source data for the spawned doors. `createDoorInfo` and `showRole` read `names[0]` and
        /// `roles[0]`, so each entry needs at least one name and one role.
        /// </summary>
        public static List<doorInfo> doors = new List<doorInfo>();
        /// <summary>
        /// Spawned door effects, in the same order as `doorUIs`. `clearTargetDoor` and
        /// `refreshDoorUIInfo` pair the two lists by index.
        /// </summary>
        public static List<GameObject> doorObjects = new List<GameObject>();
        /// <summary>
        /// Info panels, where entry i belongs to `doorObjects[i]`.
        /// </summary>
        public static List<GameObject> doorUIs = new List<GameObject>();
        public static CounterpartDoorFrame Instance;
        public static bool leaveRoomisMatching = false;
        public static int leaveRoomId = 0;
        private GameObject buttonCancle;
        private GameObject buttonEnter;
        /// <summary>
        /// Divisor for projected screen points: 1 normally and 2 on a retina pad, set in `Start`.
        /// </summary>
        private float CountScreen = 1f;
        /// <summary>
        /// Guards `InitDoorListener` so the click listener is registered only once per run.
        /// </summary>
        private static bool hasInitListener = false;
        /// <summary>
        /// World position of the last tapped door, which `LateUpdate` uses to place the buttons.
        /// </summary>
        private static Vector3 parentPosition = Vector3.zero;
        /// <summary>
        /// Door ID of the last tapped door, sent as the room ID when enter is pressed.
        /// </summary>
        private static int roomID;
        private Vector2 ScreenBorder;
        private Vector2 ScreenSize;
        private Camera uiCamera;

        private void CounterpartDoor_cancle(string msg)
        {
            App.game.guiMgr.CloseFrame("CounterpartDoor");
            UnRegister();
        }

        private void CounterpartDoor_enter(string msg)
        {
            // Joins the room of the door last recorded by `CounterpartDoor_click`, then closes the
            // frame the same way cancel does.
            MsgCounterpart.JoinRoom(roomID);
            App.game.guiMgr.CloseFrame("CounterpartDoor");
            UnRegister();
        }

        public static void createDoor()
        {
            foreach (doorInfo info in doors)
            {
                createDoorInfo(info);
            }
            // Passing 0 as the role ID hides the first role of every entry in `doors`, not only
            // the ones just spawned.
            showRole(false, 0L);
        }

        public static void createDoorInfo(doorInfo door)
        {
            bool flag2 = false;
            titleInfo titleInfoByMapID = CounterpartMgr.Instance.getTitleInfoByMapID(door.mapID);
            // True when the map has no title record, in which case the level label comes from the
            // single-stage record instead.
            bool flag3 = (titleInfoByMapID == null) ? true : false;
            singleCustomInfo singleCustomInfoByMapID = CounterpartMgr.Instance.getSingleCustomInfoByMapID(door.mapID);
            GameObject item = App.game.resMgr.Instantiate("fx_npc_men_chuansong", false) as GameObject;
            item.transform.position = door.position;
            // Fixed yaw of 315 degrees for every spawned door.
            item.transform.eulerAngles = new Vector3(0f, 315f, 0f);
            // This component lets a raycast hit in `checkClickDoor` be resolved back to a door ID.
            item.AddComponent<doorInfo>();
            if (item.GetComponent<AnimationController>() == null)
            {
                item.AddComponent<AnimationController>();
            }
            // The animation owner is the local user, whoever owns the room.
            item.GetComponent<AnimationController>().ownerId = App.game.localUserData.UserID;
            GameObject obj3 = App.game.resMgr.Instantiate("CounterpartDoorInfo", false) as GameObject;
            CounterpartDoorInfo info = obj3.GetComponent<CounterpartDoorInfo>();
            // Ties the panel to the door object. The member count is the number of names and the
            // label shows the first name.
            info.setInfoUI(item);
            info.setRoomMember(door.names.Count);
            info.setPlayerName(door.names[0]);
            if (flag3)
            {
                if (flag2)
                {
                    info.setCustomLevel(App.game.multiLangMgr.GetText(10100024, null));
                }
                else
                {
                    info.setCustomLevel(singleCustomInfoByMapID.customLevel.ToString() + App.game.multiLangMgr.GetText(10100011, null));
                }
            }
            else if (titleInfoByMapID.pass)
            {
                info.setCustomLevel(App.game.multiLangMgr.GetText(10100024, null));
            }
            else
            {
                info.setCustomLevel(titleInfoByMapID.titleLevel.ToString() + App.game.multiLangMgr.GetText(10100011, null));
            }
            // Only the door ID and the first role are copied onto the scene component.
            // `clearTargetDoor` uses that role to show the player again.
            doorInfo info2 = item.GetComponent<doorInfo>();
            info2.doorID = door.doorID;
            info2.roles = new List<long>();
            info2.roles.Add(door.roles[0]);
            // Both lists are appended together so index i refers to the same door in each.
            doorObjects.Add(item);
            doorUIs.Add(obj3);
        }

        private static void checkClickDoor(InputAction inputAction)
        {
            // Only action id 4 is handled, because the next line casts it to
            // `InputOnePointCanceledAction`. Taps are ignored while no doors exist.
            if ((doors.Count <= 0) || (inputAction.id != 4))
            {
                return;
            }
            Vector3 zero = (inputAction as InputOnePointCanceledAction).screenPos;
            Camera mainCamera = App.game.sceneMgr.sceneCamera.MainCamera;
            Ray ray = mainCamera.ScreenPointToRay(new Vector3(zero.x, zero.y, 0f));
            // Restricts the ray to layer 19 (mask 1 << 19 = 524288).
            int layerMask = 1 << 19;
            RaycastHit hitInfo = new RaycastHit();
            // On a miss `hitInfo` stays default and its collider is null, so nothing happens.
            Physics.Raycast(ray, out hitInfo, 5000f, layerMask);
            if (hitInfo.collider != null)
            {
                doorInfo component = hitInfo.transform.gameObject.GetComponent<doorInfo>();
                if (component != null)
                {
                    // The ID and position are updated even if the frame is already open, so
                    // tapping a second door retargets both the enter action and the button
                    // position.
                    CounterpartDoor_click(component.doorID);
                    parentPosition = hitInfo.transform.position;
                }
            }
        }

        public static void clearDoors()
        {
            // Each object is destroyed before the list is emptied. `doors` is cleared as well, so
            // `ifContainTargetDoor` returns false for every ID afterwards.
            for (int i = 0; i < doorObjects.Count; i++)
            {
                UnityEngine.Object.Destroy(doorObjects[i]);
                doorObjects[i] = null;
            }
            doorObjects.Clear();
            for (int j = 0; j < doorUIs.Count; j++)
            {
                UnityEngine.Object.Destroy(doorUIs[j]);
                doorUIs[j] = null;
            }
            doorUIs.Clear();
            doors.Clear();
        }

        public static void clearTargetDoor(int doorID)
        {
            int index = -1;
            // Finds the first spawned door with this ID, shows its owner again, and destroys both
            // the door and its panel at the same index.
            for (int i = 0; i < doorObjects.Count; i++)
            {
                if (doorObjects[i] != null)
                {
                    doorInfo component = doorObjects[i].GetComponent<doorInfo>();
                    if ((component != null) && (component.doorID == doorID))
                    {
                        showRoleObject(true, component.roles[0]);
                        UnityEngine.Object.Destroy(doorObjects[i]);
                        doorObjects[i] = null;
                        UnityEngine.Object.Destroy(doorUIs[i]);
                        doorUIs[i] = null;
                        index = i;
                        break;
                    }
                }
            }
            // Removes the same index from both lists so they stay aligned. `index` is then reset
            // so it can be reused for the search in `doors`.
            if (index >= 0)
            {
                doorObjects.RemoveAt(index);
                doorUIs.RemoveAt(index);
                index = -1;
            }
            // Searches `doors` separately and removes only the first entry with this ID.
            for (int j = 0; j < doors.Count; j++)
            {
                if (doors[j].doorID == doorID)
                {
                    index = j;
                    break;
                }
            }
            if (index >= 0)
            {
                doors.RemoveAt(index);
            }
        }

        private static void CounterpartDoor_click(int doorID)
        {
            roomID = doorID;
            // `Instance` is only set while the frame is registered, so a tap while it is open does
            // not open it a second time.
            if (Instance == null)
            {
                Register();
                App.game.guiMgr.ShowFrame("CounterpartDoor", false);
            }
        }

        public override void LateUpdate()
        {
            base.LateUpdate();
            // Anchors the buttons 2 units above the door.
            Vector3 vector = parentPosition + new Vector3(0f, 2f, 0f);
            Vector3 vector2 = this.uiCamera.WorldToScreenPoint(vector);
            // Example on a retina pad with a 2048x1536 screen: `ScreenSize` is 1024x768 and
            // `CountScreen` is 2. A door projected to (1024,768) becomes (512,384), and
            // subtracting half the size gives (0,0), the UI centre. The result is then scaled by
            // `CameraSize`.
            vector2 /= this.CountScreen;
            vector2.x -= this.ScreenSize.x / 2f;
            vector2.y -= this.ScreenSize.y / 2f;
            this.buttonCancle.transform.localPosition = vector2 * App.game.guiMgr.CameraSize;
            // The enter button sits 60 units above the cancel button.
            this.buttonEnter.transform.localPosition = this.buttonCancle.transform.localPosition + new Vector3(0f, 60f, 0f);
        }

        /// <summary>
        /// Linear scan of `doors` by ID.
        /// </summary>
        public static bool ifContainTargetDoor(int doorID)
        {
            foreach (doorInfo info in doors)
            {
                if (info.doorID == doorID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The listener stays registered after the frame closes. Doors are only reacted to while
        /// `doors` is non-empty.
        /// </summary>
        public static void InitDoorListener()
        {
            if (!hasInitListener)
            {
                doorClickListener = new InputActionListener();
                doorClickListener.active = true;
                doorClickListener.callBack = new InputActionListener.InputActionCallBack(CounterpartDoorFrame.checkClickDoor);
                doorClickListener.prior = 1;
                App.game.inputMgr.actionMgr.RegisterListener(doorClickListener);
                hasInitListener = true;
            }
        }

        public override void RegisterEvents()
        {
            // Set while the frame is open and cleared in `UnRegisteEvents`.
            // `CounterpartDoor_click` checks it.
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartDoor_enter", new GUIMgr.ButtonEvent(this.CounterpartDoor_enter));
            App.game.guiMgr.RegisterEvent("CounterpartDoor_cancle", new GUIMgr.ButtonEvent(this.CounterpartDoor_cancle));
        }

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartDoorFrame>("CounterpartDoor");
        }

        /// <summary>
        /// Updates the member count on every panel whose door has this ID. It calls `GetComponent`
        /// on each entry, so the list must hold no null objects. `clearTargetDoor` removes the
        /// entries it destroys.
        /// </summary>
        public static void refreshDoorUIInfo(int doorID, int count)
        {
            for (int i = 0; i < doorObjects.Count; i++)
            {
                doorInfo component = doorObjects[i].GetComponent<doorInfo>();
                if (component.doorID == doorID)
                {
                    doorUIs[i].GetComponent<CounterpartDoorInfo>().setRoomMember(count);
                }
            }
        }

        /// <summary>
        /// A role ID of 0 means the first role of every door entry, and any other value targets
        /// that player only.
        /// </summary>
        public static void showRole(bool show, long roleID = 0)
        {
            if (roleID != 0)
            {
                showRoleObject(show, roleID);
            }
            else
            {
                foreach (doorInfo info in doors)
                {
                    showRoleObject(show, info.roles[0]);
                }
            }
        }

        public static void showRoleObject(bool show, long roleID)
        {
            // Does nothing when no player object exists for the ID.
            PlayerObject playerObject = ObjectContainer.GetPlayerObject(roleID);
            if (playerObject != null)
            {
                playerObject.ShowModel(show);
                playerObject.Display = show;
                if (playerObject.actorData.followPet != null)
                {
                    // The player's follow pet is shown or hidden along with it.
                    ObjectContainer.GetPlayerObject(playerObject.actorData.followPet.PetServerId).Display = show;
                }
                if (playerObject.actorItem != null)
                {
                    if (ActorBloodFrame.Instance != null)
                    {
                        // `ShowActorBlood` is called whether showing or hiding.
                        ActorBloodFrame.Instance.ShowActorBlood(roleID);
                    }
                    playerObject.actorItem.gameObject.SetActive(show);
                }
                if (playerObject.actorInformation != null)
                {
                    playerObject.actorInformation.gameObject.SetActive(show);
                }
            }
        }

        public override void Start()
        {
            base.Start();
            // Projection uses the scene's main camera, the same one used for tap raycasts.
            this.uiCamera = App.game.sceneMgr.sceneCamera.MainCamera;
            this.ScreenSize = new Vector2((float) Screen.width, (float) Screen.height);
            // On a retina pad the screen size is halved and `CountScreen` is set to 2, so
            // projected points in `LateUpdate` are halved to match.
            if (CommonTools.IsRetinaPad())
            {
                this.ScreenSize /= 2f;
                this.CountScreen = 2f;
            }
            this.ScreenBorder = this.ScreenSize * 0.9f;
            // The buttons belong to the `CounterpartDoor` view, which must have set its `Instance`
            // before this frame starts.
            this.buttonEnter = CounterpartDoor.Instance.buttonEnter;
            this.buttonCancle = CounterpartDoor.Instance.buttonCancle;
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartDoor_enter");
            App.game.guiMgr.UnRegisterEvent("CounterpartDoor_cancle");
            Instance = null;
            // Clears the view's static instance as well, so a later `Start` picks up the newly
            // created view.
            CounterpartDoor.Instance = null;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartDoor", false);
        }
    }
}
