using System.Globalization;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A town (NPC map): the player walks where the screen is tapped, talks to the NPCs the map
    /// places, takes the portal NPC to other towns, and the main screen (functions, player info,
    /// names over heads) shows. MapId is the map's s_scene_list id.
    /// </summary>
    class NpcSceneState : SceneState
    {
        public int MapId;
        public string SceneName = string.Empty;

        private InputActionListener inputActionListener;

        public NpcSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
            SceneName = name;
            inputActionListener = new InputActionListener();
            inputActionListener.active = true;
            inputActionListener.callBack = captureInputAction;
        }

        /// <summary>
        /// The state of town mapId of s_scene_list.
        /// </summary>
        public static NpcSceneState Create(int mapId)
        {
            NpcSceneState state = new NpcSceneState(s_scene_list.GetDataById(mapId).scene, App.game.sceneMgr);
            state.MapId = mapId;
            return state;
        }

        /// <summary>
        /// A town has no fight controls or fight screens: those of the scene left behind go.
        /// </summary>
        public override void RegisterRes()
        {
            base.RegisterRes();
            App.game.inputMgr.actionMgr.RegisterListener(inputActionListener);
            App.game.guiMgr.UnRegisterFrame("BattlePlayerInfo", false);
            App.game.guiMgr.UnRegisterFrame("joystick", false);
            App.game.guiMgr.UnRegisterFrame("Combo", false);
            App.game.guiMgr.UnRegisterFrame("Revive", false);
            App.game.guiMgr.UnRegisterFrame("TeamMembers", false);
            App.game.guiMgr.UnRegisterFrame("Battle_PVP_Score", false);
            App.game.guiMgr.UnRegisterFrame("ActivityMainUI", false);
            App.game.guiMgr.UnRegisterFrame("BattleName", false);
            App.game.guiMgr.UnRegisterFrame("SamsaraTowerReward", false);
            App.game.guiMgr.UnRegisterFrame("BossBattle", false);
            App.game.guiMgr.UnRegisterFrame("WorldBossFinish", false);
        }

        /// <summary>
        /// The town's screens are closed, not destroyed, so the function menu stays built for the
        /// next town; the activity list, the guild screen, the stage entry and the resource
        /// dungeons, opened from it, go.
        /// </summary>
        public override void UnRegisterRes()
        {
            base.UnRegisterRes();
            App.game.inputMgr.actionMgr.UnRegisterListener(inputActionListener);
            App.game.guiMgr.CloseFrame("MainCityFunc");
            App.game.guiMgr.CloseFrame("MainPlayerInfo");
            App.game.guiMgr.CloseFrame("MainPetTip");
            MapPortalFrame.UnRegister();
            ActivityListFrame.UnRegister();
            App.game.guiMgr.UnRegisterFrame("MyGuild", false);
            SinglePVEEnterFrame.UnRegister();
            App.game.guiMgr.UnRegisterFrame("ResourceTask", false);
        }

        public override void LoadingFinish()
        {
            // The names over the NPCs' heads that the base places need the screens first.
            initGUI();
            base.LoadingFinish();
            initCamera();
            MsgScene.SendLoadingSceneSuccess();
        }

        private void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<MainCityFuncFrame>("MainCityFunc");
            App.game.guiMgr.ShowFrame("MainCityFunc", false);
            MainPlayerInfoFrame.Register(true);
            // The tip of a new pet or pet soul (PetTipLogic shows them on it).
            App.game.guiMgr.RegisterFrame<GUIFrame>("MainPetTip");
            App.game.guiMgr.ShowFrame("MainPetTip", false);
        }

        private void initCamera()
        {
            string[] strs = SysDef.GetConfig("camera_rotation_city").Split(',');
            Vector3 dir = new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = dir;
            float fov = float.Parse(SysDef.GetConfig("camera_fieldOfView_city"), CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fov;
        }

        /// <summary>
        /// After a level-up in town the player shows the level-up effect ("levelup_effect", an
        /// s_effect_info id; none when it is not set).
        /// </summary>
        public static void InitLevelup()
        {
            PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            string effect = SysDef.GetConfig("levelup_effect");
            if (player != null && effect != string.Empty)
            {
                App.game.sceneMgr.effectManager.CreateEffect(int.Parse(effect), Vector3.zero, player, true);
            }
        }

        /// <summary>
        /// The towns the portal offers open by level, so an open portal list is shown anew.
        /// </summary>
        public void ReloadCityProtal()
        {
            if (MapPortalFrame.Instance != null)
            {
                MapPortalFrame.Instance.Refresh();
            }
        }

        private void captureInputAction(InputAction inputAction)
        {
            if (inputAction.id == 1)
            {
                moveOnscene((inputAction as InputOnePointClickAction).screenPos);
            }
        }

        /// <summary>
        /// A tap on the screens does nothing here; on the portal NPC it opens the town list, on
        /// another NPC it talks to it, on the ground the player walks there.
        /// </summary>
        private void moveOnscene(Vector3 screenPos)
        {
            RaycastHit hit;
            Ray uiRay = App.game.guiMgr.UICamera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
            if (Physics.Raycast(uiRay, out hit, 5000, 1 << LayerMask.NameToLayer("GUI")))
            {
                return;
            }
            Ray ray = App.game.sceneMgr.sceneCamera.MainCamera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
            if (Physics.Raycast(ray, out hit, 5000, 1 << LayerMask.NameToLayer("NPC")))
            {
                AnimationController con = hit.collider.gameObject.GetComponent<AnimationController>();
                PlayerObject npc = con != null ? ObjectContainer.GetPlayerObject(con.ownerId) : null;
                if (npc != null)
                {
                    if (npc.actorData.clientId == int.Parse(SysDef.GetConfig("maincity_map_portal")))
                    {
                        MapPortalFrame.Register(true);
                    }
                    else if (TaskMgr.Instance != null)
                    {
                        TaskMgr.Instance.ClickNpc(npc.actorData.clientId);
                    }
                }
                return;
            }
            if (Physics.Raycast(ray, out hit, 5000, 1 << LayerMask.NameToLayer("Runable")))
            {
                ActorAction.Move(App.game.localUserData.UserID, hit.point, false, true);
                App.game.sceneMgr.effectManager.CreateEffect(ClickEffectId, hit.point + new Vector3(0, 0.5f, 0), null, true);
                if (ActorBloodFrame.Instance != null)
                {
                    ActorBloodFrame.Instance.HideNavigete();
                }
            }
        }

        /// <summary>
        /// The mark left on the ground where the player was sent (as in the guild's town).
        /// </summary>
        private const int ClickEffectId = 10000;
    }
}
