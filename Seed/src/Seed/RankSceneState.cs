/*
 * Shows the ranking leaderboard scene. Each ranked player is built as a posed avatar model, the
 * first seven on fixed podium spots, with a health bar, name, VIP mark and rank title, and tapping
 * an avatar asks for that player's profile. The constructor prepares an input listener that Start
 * registers and UnRegisterRes removes. LoadingFinish registers the ranking and blood frames, fixes
 * the camera and ends loading. InitData takes the server's ranking list and calls CreateAvatar
 * once per entry in order, so an avatar's index in avatarlist is also its rank slot. UnRegisterRes
 * tears the avatars down through RemoveAvatar.
 */
using System.Collections.Generic;
using UnityEngine;
using ranking;

namespace Seed
{
    class RankSceneState : SceneState
    {
        public const string SceneName = "obsidian_paihangbang";
        private InputActionListener inputActionListener;
        private AudioSource soundSrc;
        /// <summary>
        /// beginSoundVolTime counts the seconds of fade-in so far; changeSoundVolTime is the 2 s
        /// fade length.
        /// </summary>
        private float beginSoundVolTime = 0f;
        private float changeSoundVolTime = 2f;
        /// <summary>
        /// Looked up once when the state is constructed, then given to every avatar's renderers in
        /// CreateAvatar.
        /// </summary>
        private Shader shader = Shader.Find("Seed/chooseCharacter");

        /// <summary>
        /// Models in creation order, which is ranking order. Right after CreateAvatar returns, the
        /// last element is the model it just built, and InitData relies on that.
        /// </summary>
        private List<Model> avatarlist = new List<Model>();

        /// <summary>
        /// Podium positions by slot. Index 0 is the centre, and the later entries are mirrored left
        /// and right pairs, each pair wider apart and lower. CreateAvatar lowers each position by a
        /// further 0.19 on y.
        /// </summary>
        Vector3[] RankPosition = new Vector3[] { new Vector3(0, 2f, -4.16f),
                                                 new Vector3(2.12f, 1.26f, -3.67f),
                                                 new Vector3(-2.13f, 1.26f, -3.67f),
                                                 new Vector3(3.73f, 0.84f, -2.06f),
                                                 new Vector3(-3.73f, 0.84f, -2.06f),
                                                 new Vector3(4.38f, 0.27f, 0.03f),
                                                 new Vector3(-4.34f, 0.27f, 0.03f)};

        public RankSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
            // The listener is active from construction, but it only receives input once Start
            // registers it.
            this.inputActionListener = new InputActionListener();
            this.inputActionListener.active = true;
            this.inputActionListener.callBack = new InputActionListener.InputActionCallBack(this.captureInputAction);
        }

        public override void Start()
        {
            base.Start();

            App.game.inputMgr.actionMgr.RegisterListener(this.inputActionListener);
        }

        public override void Update()
        {
            base.Update();

            // Fade-in: while soundSrc is set and under 2 s have passed, the volume rises linearly
            // toward one third. At 1 s it is 1 / (2 × 3) ≈ 0.167. Once the time reaches 2 s the
            // volume is set to 0.3 and this block stops running.
            if (soundSrc != null && beginSoundVolTime < changeSoundVolTime)
            { 
                beginSoundVolTime += Time.deltaTime;
                if (beginSoundVolTime < changeSoundVolTime)
                {
                    soundSrc.volume = beginSoundVolTime / (changeSoundVolTime * 3);
                }
                else
                {
                    soundSrc.volume = 0.3f;
                }
            }
        }

        /// <summary>
        /// The local player does not stand in this scene.
        /// </summary>
        public override void InitRole()
        {
        }

        /// <summary>
        /// The GUI is registered before the camera is placed. EndLoading runs last, after the scene
        /// is set up.
        /// </summary>
        public override void LoadingFinish()
        {
            base.LoadingFinish();
            initGUI();
            initCamera();

            App.game.sceneMgr.EndLoading();
        }

        public override void UnRegisterRes()
        {
            base.UnRegisterRes();

            // Removing the listener here stops taps from reaching captureInputAction after the
            // scene is left.
            App.game.inputMgr.actionMgr.UnRegisterListener(this.inputActionListener);
            RemoveAvatar();
        }

        void initGUI()
        {
            RankingUIFrame.Register(true);
            ActorBloodFrame.Register(true);
        }

        void initCamera()
        {
            // With Target cleared, the camera is placed at a fixed point. A yaw of 180 faces it
            // along negative z, toward the podium positions, all of which lie at lower z.
            App.game.sceneMgr.sceneCamera.Target = null;
            App.game.sceneMgr.sceneCamera.MainCamera.transform.position = new Vector3(0, 4.92f, 9.35f);
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = new Vector3(13.69f,180,0);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = 50;
        }


        /// <summary>
        /// Builds one ranked player's avatar, adds it to avatarlist and poses it by its slot.
        /// career 1 to 4 selects the base model and the last factory argument; any other career
        /// leaves model null, and model.baseModel then throws. A non-empty fashion chest builds a
        /// fashion model from that chest and the weapon alone, so head, ring and shoes go unused. A
        /// non-empty fashion weapon replaces the weapon item's mesh.
        /// </summary>
        private Model CreateAvatar(int career, int _head, int _chest, int _ring, int _shoes, int _necklace, int _weapon, string _fastionChest, string _fastionWeapon)
        {
            // Each id must have item data, because its mesh field is read directly.
            s_item_info.s_item_info_data headDefinition = s_item_info.GetDataById(_head);
            s_item_info.s_item_info_data chestDefinition = s_item_info.GetDataById(_chest);
            s_item_info.s_item_info_data ringDefinition = s_item_info.GetDataById(_ring);
            s_item_info.s_item_info_data shoesDefinition = s_item_info.GetDataById(_shoes);
            s_item_info.s_item_info_data weaponDefinition = s_item_info.GetDataById(_weapon);

            string head = headDefinition.mesh;
            string chest = chestDefinition.mesh;
            string ring = ringDefinition.mesh;
            string shoes = shoesDefinition.mesh;
            string weapon = weaponDefinition.mesh;

            if (!string.IsNullOrEmpty(_fastionWeapon))
            {
                weapon = _fastionWeapon;
            }

            Model model = null;
            if (career == 1)
            {
                if (string.IsNullOrEmpty(_fastionChest))
                {
                    model = ModelFact.CreateAvatarModel("ch_pc_hou_base", head, chest, ring, shoes, weapon, 2);
                }
                else
                {
                    model = ModelFact.CreateFashionAvatarModel("ch_pc_hou_base", _fastionChest, weapon, 2);
                }
            }
            else if (career == 2)
            {
                if (string.IsNullOrEmpty(_fastionChest))
                {
                    model = ModelFact.CreateAvatarModel("ch_pc_hu_base", head, chest, ring, shoes, weapon, 1);
                }
                else
                {
                    model = ModelFact.CreateFashionAvatarModel("ch_pc_hu_base", _fastionChest, weapon, 1);
                }
            }
            else if (career == 3)
            {
                if (string.IsNullOrEmpty(_fastionChest))
                {
                    model = ModelFact.CreateAvatarModel("ch_pc_tu_base", head, chest, ring, shoes, weapon, 1);
                }
                else
                {
                    model = ModelFact.CreateFashionAvatarModel("ch_pc_tu_base", _fastionChest, weapon, 1);
                }
            }
            else if (career == 4)
            {
                if (string.IsNullOrEmpty(_fastionChest))
                {
                    model = ModelFact.CreateAvatarModel("ch_pc_niu_base", head, chest, ring, shoes, weapon, 3);
                }
                else
                {
                    model = ModelFact.CreateFashionAvatarModel("ch_pc_niu_base", _fastionChest, weapon, 3);
                }
            }

            GameObject go = model.baseModel;

            // Only the first skinned mesh renderer found gets the shader, while every plain mesh
            // renderer gets it.
            SkinnedMeshRenderer skinnedMeshRenderer = go.GetComponentInChildren<SkinnedMeshRenderer>();
            if (null != skinnedMeshRenderer)
            {
                skinnedMeshRenderer.material.shader = shader;
            }

            MeshRenderer[] meshRenderers = go.GetComponentsInChildren<MeshRenderer>();

            for (int i = 0; i < meshRenderers.Length; i++)
            {
                meshRenderers[i].material.shader = shader;
            }

            // Item-based effects are added only for parts that fashion does not replace: weapon
            // effects when there is no fashion weapon, and role effects when there is no fashion
            // chest.
            if (string.IsNullOrEmpty(_fastionWeapon))
            {
                ModelFact.CreateWeaponEffect(_weapon, model, true);
            }

            if (string.IsNullOrEmpty(_fastionChest))
            {
                ModelFact.CreateRoleEffect(_necklace, _head, _weapon, _chest, _ring, _shoes, career, model, true, false);
            }

            // Every descendant, inactive ones included, is put on the "Player" layer so the
            // Player-mask raycast in moveOnscene can hit the avatar.
            int layer = LayerMask.NameToLayer("Player");
            // 解决遮挡问题
            go.layer = layer;
            Transform[] transforms = go.GetComponentsInChildren<Transform>(true);
            foreach (Transform t in transforms)
            {
                t.gameObject.layer = layer;
            }
            avatarlist.Add(model);

            // The slot is the list index of the new model. The second avatar gets slot 1, so it
            // stands at (2.12, 1.07, -3.67). From the eighth avatar on there is no slot, and the
            // model keeps the position it was created at.
            if(avatarlist.Count-1 < RankPosition.Length)
                go.transform.position = RankPosition[avatarlist.Count-1]-new Vector3(0,0.19f,0);

            go.gameObject.AddComponent<AnimationController>();
            go.gameObject.AddComponent<UnityEngine.NavMeshAgent>();

            go.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            // The top-ranked avatar plays "no1" and is moved to a career-specific spot that
            // replaces its podium position. Every other avatar plays "nox".
            if (avatarlist.Count - 1 == 0)
            {
                go.GetComponent<Animation>().CrossFade("no1");
                {
                    switch (career)
                    {
                        case 1:
                            go.transform.position = new Vector3(0, 1.48f, -4.16f);
                            break;
                        case 4:
                            go.transform.position = new Vector3(0, 1.50f, -4.19f);
                            break;
                        case 3:
                            go.transform.position = new Vector3(0, 1.39f, -4.03f);
                            break;
                        case 2:
                            go.transform.position = new Vector3(0, 1.40f, -4.16f);
                            break;
                    }
                }
            }
            else
            {
                go.GetComponent<Animation>().CrossFade("nox");
            }


            // CharacterController is a Collider, so it gives the Player-layer raycast in
            // moveOnscene something to hit.
            CharacterController cc = go.AddComponent<CharacterController>();

            return model;
        }

        /// <summary>
        /// Destroys every player object in ObjectContainer, not only the ranking ones, then each
        /// stored model, and finally empties the list.
        /// </summary>
        public void RemoveAvatar()
        {
            ObjectContainer.DestroyAllPlayers();
            for (int i = 0, t = avatarlist.Count; i < t; i++)
            {
                if (avatarlist[i] != null)
                    avatarlist[i].DestroyModel();
            }
            avatarlist.Clear();
        }
        /// <summary>
        /// Entries are handled in list order, so i is the zero-based rank and also the avatarlist
        /// index of the model built for it.
        /// </summary>
        public void InitData(ranking.RankingModelResponse dataMsg)
        {
            for (int i = 0, t = dataMsg.list.Count; i < t; i++)
            {
                ranking.RankingModelResponse.ModelInfo info = dataMsg.list[i];

                string weapon = string.Empty;
                string chest = string.Empty;

                // A fashion item with smalltype 1 supplies the weapon mesh and one with smalltype
                // 2 the chest mesh. If several items share a type, the last one wins.
                for (int j = 0, tt = info.fashions.Count; j < tt; j++)
                {
                    s_item_info.s_item_info_data _itemInfo = s_item_info.GetDataById(info.fashions[j]);
                    if (_itemInfo.smalltype == 1)
                    {
                        weapon = _itemInfo.mesh;
                    }
                    else if (_itemInfo.smalltype == 2)
                    {
                        chest = _itemInfo.mesh;
                    }
                }

                Debuger.Log(info.nickname + " , " + info.equipment.head);

               

                // The career comes from the head item's requireCareer, so the head item decides
                // the base model.
                int _career = s_item_info.GetDataById(info.equipment.head).requireCareer;
                Model model = CreateAvatar(_career, info.equipment.head, info.equipment.chest, info.equipment.ring, info.equipment.shoes, info.equipment.necklace, info.equipment.weapon, chest, weapon);

                s_wing_info.s_wing_info_data wingInfo = s_wing_info.GetDataById(info.wing_id);
                // A wing is attached only when wing_id resolves to wing data.
                if (wingInfo != null)
                {
                    ModelFact.CreateWing(wingInfo.model_id, model, _career);
                }

                PlayerObject rankPlayer = new PlayerObject(info.role_id, 0, 1, model);

                // The role id keys both the PlayerObject and the ActorCollider, which is how a tap
                // in moveOnscene maps back to a player.
                ObjectContainer.AddPlayerObject(info.role_id, rankPlayer);

                ActorCollider ac = avatarlist[avatarlist.Count - 1].baseModel.AddComponent<ActorCollider>();
                ac.server_id = info.role_id;
                if (ActorBloodFrame.Instance != null)
                {
                    int avatarIndex = avatarlist.Count - 1;
                    GameObject go = ActorBloodFrame.Instance.AddActorBlood(info.role_id, avatarlist[avatarIndex].baseModel, 10, 1.0f, 0, 2.3f);
                    ActorBloodFrame.Instance.AddActorName(info.role_id, avatarlist[avatarIndex].baseModel, info.nickname, UnityEngine.Color.white, avatarIndex, 0);

                    if (info.vip > 0)
                    {
                        // The VIP effect prefab name carries the VIP level; vip 3 loads
                        // "fx_ui_vip3".
                        GameObject vipObj = App.game.resMgr.Instantiate("fx_ui_vip" + info.vip) as GameObject;
                        ActorBloodFrame.Instance.AddVip(info.role_id, avatarlist[avatarIndex].baseModel, vipObj);
                    }
                    
                    //添加称号
                    switch (RankingUIFrame.Instance.nowType)
                    {
                        // Monster, equipment and PVE rankings pick a title by rank (i + 1), using
                        // title types 2, 3 and 4. Level and introduction rankings use type 1 with
                        // the entry's value instead. Any other ranking type gets no title.
                        case RankingType.rank_monster:
                            {
                                string titleUI = CommonTools.GetTitleUIPrefabByTypeAndCondition(2, i + 1);
                                if (titleUI != null)
                                {
                                    ActorBloodFrame.Instance.AddTitle(info.role_id, titleUI);
                                }
                            }
                            break;
                        case RankingType.rank_equipment:
                            {
                                string titleUI = CommonTools.GetTitleUIPrefabByTypeAndCondition(3, i + 1);
                                if (titleUI != null)
                                {
                                    ActorBloodFrame.Instance.AddTitle(info.role_id, titleUI);
                                }
                            }
                            break;
                        case RankingType.rank_pve:
                            {
                                string titleUI = CommonTools.GetTitleUIPrefabByTypeAndCondition(4, i + 1);
                                if (titleUI != null)
                                {
                                    ActorBloodFrame.Instance.AddTitle(info.role_id, titleUI);
                                }
                            }
                            break;
                        case RankingType.rank_level:
                        case RankingType.rank_introduction:
                            {
                                string titleUI = CommonTools.GetTitleUIPrefabByTypeAndCondition(1, info.value);
                                if (titleUI != null)
                                {
                                    ActorBloodFrame.Instance.AddTitle(info.role_id, titleUI);
                                }
                            }
                            break;
                    }
                }
            }
            // Runs after every entry has been built.
            ConnectingFrame.EndConnect();
        }


        /// <summary>
        /// Only action id 1 is handled, cast to a one-point click; other ids are ignored.
        /// </summary>
        private void captureInputAction(InputAction inputAction)
        {
            switch (inputAction.id)
            {
                case 1:
                    {
                        InputOnePointClickAction action = (InputOnePointClickAction)inputAction;

                        moveOnscene(action.screenPos);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ignores taps that land on GUI, then looks for an avatar under the tap and requests its
        /// owner's profile.
        /// </summary>
        private void moveOnscene(Vector3 screenPos)
        {
            Camera camera = App.game.guiMgr.UICamera;
            int layerMask = 1 << LayerMask.NameToLayer("GUI");
            Ray ray2 = camera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
            RaycastHit hit2 = new RaycastHit();

            // A miss leaves the default RaycastHit, whose point is Vector3.zero, so a non-zero
            // point is taken as a hit. A GUI hit within 5000 units ends the tap here.
            Physics.Raycast(ray2, out hit2, 5000f, layerMask);
            if (!hit2.point.Equals(Vector3.zero))
            {
                return;
            }

            Camera cameraToUse = App.game.sceneMgr.sceneCamera.MainCamera;
            layerMask = 1 << LayerMask.NameToLayer("Player");
            Ray ray = cameraToUse.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
            RaycastHit hit = new RaycastHit();

            Physics.Raycast(ray, out hit, 5000f, layerMask);
            if (!hit.point.Equals(Vector3.zero))
            {
                if ((hit.collider.gameObject.GetComponent<ActorCollider>() != null))
                {
                    ActorCollider ac = hit.collider.gameObject.GetComponent<ActorCollider>();

                    // Tapping the local player's own avatar sends nothing.
                    if (ac.server_id != App.game.localUserData.UserID)
                    {
                        MsgProfile.SendProfileInfo(ac.server_id);
                    }  

                }
            }
        }
        
    }
}
