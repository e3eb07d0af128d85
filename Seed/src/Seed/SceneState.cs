/*
 * Drives a scene through two loading phases and then through its grouped preload queue. enterScene
 * first loads an empty scene. Update then waits until Unity is no longer loading a level and calls
 * enterRealScene, which registers resources, loads the named scene and runs Start. On the next
 * idle frame, Update calls LoadingFinish and then InitRole. LoadingFinish gathers preload groups
 * through the PreloadRes hook and spawns the map's NPCs. It then walks the groups in
 * resourceLoadOrder, advancing currentLoadIndex from instantiate callbacks until
 * OnAllResourcesLoaded ends the loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    class SceneState
    {
        SceneMgr sceneMgr;
        /// <summary>
        /// Phase of the two-step load driven by Update: 0 until the real scene has been requested,
        /// 1 afterwards. It is never reset, so the sequence runs once per instance.
        /// </summary>
        private int step;
        protected string sceneName = string.Empty;
        /// <summary>
        /// While true, Update polls Application.isLoadingLevel. It stays false once LoadingFinish
        /// has been reached, so later Update calls do nothing.
        /// </summary>
        public bool checkasync = true;

        //地图上的传送点大小，该数据应该在编辑地图的时候预设的
        private Vector3 mapPortalSize = new Vector3(4f, 4f, 4f);

        //地图上的npc
        public List<PlayerObject> NpcObjectList = new List<PlayerObject>();

        //地图预加载资源，初始化为空
        private Dictionary<string, List<string>> preloadResourceMap = new Dictionary<string, List<string>>();

        //预加载资源顺序
        private ArrayList resourceLoadOrder = new ArrayList();

        /// <summary>
        /// Position in resourceLoadOrder of the group whose instantiate callbacks are being
        /// awaited. It starts at 0 and only grows.
        /// </summary>
        private int currentLoadIndex;

        /// <summary>
        /// -1 outside battle. Start resets it, and battle subclasses assign their own value after
        /// calling base.Start.
        /// </summary>
        public int BattleSceneID = -1;

        public SceneState(string name, SceneMgr mgr)
        {
            this.sceneName = name;
            this.sceneMgr = mgr;
        }

        public virtual void ShutDown()
        {
            this.UnRegisterRes();
        }

        public virtual void Start()
        {
            BattleSceneID = -1;
        }

        public virtual void LoadingFinish()
        {
            this.PreloadRes();
            this.initBaseNpcOnMap();

            //开始加载第一组资源
            this.LoadFirstResourceGroup();

            FoxPlugin.sendStartSession();
        }
        public virtual void FixedUpdate()
        {

        }

        public virtual void Update()
        {
            // Each phase waits for a frame in which no level is loading. At step 0 checkasync is
            // set true again, so the freshly requested real scene is waited on too. At step 1 it
            // stays false, so LoadingFinish and InitRole run once.
            if (checkasync)
            {
                if (!Application.isLoadingLevel)
                {
                    checkasync = false;
                    if (step == 0)
                    {
                        step++;
                        checkasync = true;
                        this.enterRealScene();
                    }
                    else if (step == 1)
                    {
                        //到这里是进入真正的场景
                        this.LoadingFinish();
                        // Once all is set up the local player comes in.
                        this.InitRole();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the local player in the scene, on the ground at the map's start, and lets the
        /// camera follow it.
        /// </summary>
        public virtual void InitRole()
        {
            LocalUserData user = App.game.localUserData;
            PlayerObject player = ObjectFact.CreatePlayer(user.UserID, user.Career, user.Nickname);
            player.FindGround();
            GameAction act = new GameStopMoveAction(player.Position, player.Rotation);
            act.tag = "breath";
            player.SetGameAction(act);
            player.AddInfomation();
            App.game.sceneMgr.sceneCamera.Target = player.GameObjectEntity;
        }

        public virtual void RegisterRes()
        {

        }

        /// <summary>
        /// 当场景切换前调用
        /// </summary>
        public virtual void UnRegisterRes()
        {
            this.NpcObjectList.Clear();
        }

        /// <summary>
        /// 当场景跳转时，先加载一个空的场景，然后开始读取相关场景资源。
        /// </summary>
        public virtual void enterScene()
        {
            // Update's step 0 later replaces this empty scene with sceneName.
            App.game.resMgr.LoadScene("obsidian_empty");
        }

        /// <summary>
        /// 当场景离开时调用
        /// </summary>
        public virtual void leaveScene()
        {
            // ShutDown calls UnRegisterRes again, so overrides run twice per leave and have to
            // tolerate a repeated call.
            this.UnRegisterRes();
            this.ShutDown();

            if (this is BattleSceneState)
            {
                BattleSceneState state = this as BattleSceneState;
                // Battle scenes file the FPS data gathered since enterRealScene's ResetFps under
                // their DuplicateId.
                Log.Instance.AddFpsRecord(state.DuplicateId);
            }
        }

        /// <summary>
        /// 该函数中应该调用AddPreloadResource添加预加载资源。
        /// </summary>
        protected virtual void PreloadRes() { }

        /// <summary>
        /// 添加预加载资源,如果有想做资源加载进度，这必须在重载的PreloadRes()函数中调完。
        /// </summary>
        /// <param name="group">资源组名</param>
        /// <param name="resourceList">资源名列表</param>
        public void AddPreloadResource(string group,List<string> resourceList)
        {
            // Merges into any list already stored for the group through a HashSet, so duplicates
            // collapse and repeated calls accumulate. The rebuilt list follows set enumeration,
            // not call order. For example, a stored [a, b] plus [b, c] leaves a, b and c once
            // each. A null resourceList throws from UnionWith.
            List<string> currentResourceList = new List<string>();
            if(!this.preloadResourceMap.ContainsKey(group))
            {
                this.preloadResourceMap.Add(group,new List<string>());
            }
            currentResourceList = preloadResourceMap[group];   
            HashSet<string> set = new HashSet<string>(currentResourceList);

            set.UnionWith(resourceList);

            this.preloadResourceMap[group] = new List<string>(set);
        }

        /// <summary>
        /// 设置预加载顺序，如果要使用资源加载进度条，该函数必须被调用
        /// </summary>
        public void SetPreloadOrder(List<string> order)
        {
            // Appends rather than replaces, so a second call extends the order. Every name in it
            // needs a group added through AddPreloadResource, or the dictionary lookups during
            // loading throw KeyNotFoundException.
            for(int i = 0;i < order.Count;i++)
            {
                this.resourceLoadOrder.Add(order[i]);
            }
        }

        public ArrayList GetPreloadOrder()
        {
            // Returns the live list, so a caller's changes alter the load sequence.
            return this.resourceLoadOrder;
        }

        /// <summary>
        /// 预加载资源加载完成一组总额
        /// </summary>
        /// <param name="group">完成加载的资源组名</param>
        protected virtual void OnResourceLoaded(string group)
        {

        }

        /// <summary>
        /// 预加载资源组全部加载完成
        /// </summary>
        protected virtual void OnAllResourcesLoaded()
        {
            // An override that skips this base call has to end the loading itself.
            App.game.sceneMgr.EndLoading();
        }

        /// <summary>
        /// Falls back to the map's key order when no order was set. The first group is issued with
        /// the flag overload and reported right away, without waiting for callbacks; later groups
        /// advance through InstantiateCallBack. Example with order [A, B, C], where A holds two
        /// names, B none and C one: A is issued and reported. B's empty list triggers an immediate
        /// callback that reports B and moves to C. C's single callback then reports C and finally
        /// all groups.
        /// </summary>
        private void LoadFirstResourceGroup()
        {
            //如果没有加载顺序，用默认的加载顺序预加载资源
            if(resourceLoadOrder.Count == 0)
            {
                this.resourceLoadOrder.AddRange(this.preloadResourceMap.Keys);
            }
            if(resourceLoadOrder.Count == 0)
            {
                // With no order and no resources, one empty group name is reported so subclasses
                // still get both callbacks once.
                this.resourceLoadOrder.Add(string.Empty);
                this.OnResourceLoaded((string)this.resourceLoadOrder[0]);
                this.OnAllResourcesLoaded();
                return;
            }

            //预加载第一组资源
            foreach (string res in this.preloadResourceMap[(string)resourceLoadOrder[0]])
            {
                App.game.resMgr.Instantiate(res,true);
            }

            //开始加载下一组资源
            this.OnResourceLoaded((string)this.resourceLoadOrder[0]);

            //没有下一组资源时调用加载完成函数
            if(this.resourceLoadOrder.Count == 1)
            {
                this.OnAllResourcesLoaded();
                return;
            }

            //开始预加载下一组资源
            List<string> currentResource = this.preloadResourceMap[(string)this.resourceLoadOrder[1]];

            // The index now points at the second group, whose callbacks follow.
            this.currentLoadIndex++;

            if(currentResource.Count == 0)
            {
                // An empty group produces no callbacks, so one is raised here with an empty name.
                // Remove finds nothing, the count is already 0, and the chain moves on.
                this.InstantiateCallBack(string.Empty,null,string.Empty);
            }

            //加载回调函数
            foreach(string res in currentResource)
            {
                App.game.resMgr.Instantiate(res,new InstantiateCallBack(this.InstantiateCallBack),"preload");
            }

        }

        /// <summary>
        /// Removes each finished name from the group's stored list, so the preload map is used up
        /// as loading proceeds. A name that is not in the list changes nothing.
        /// </summary>
        private void InstantiateCallBack(string resName,UnityEngine.Object gameObject,string tag)
        {
            List<string> currentResourceList = this.preloadResourceMap[(string)this.resourceLoadOrder[currentLoadIndex]];

            currentResourceList.Remove(resName);

            //当当前组加载结束时，开始下一组加载。
            if(currentResourceList.Count == 0)
            {
                this.OnResourceLoaded((string)this.resourceLoadOrder[currentLoadIndex]);

                //全部加载结束，触发加载完成回调函数
                if (this.currentLoadIndex == this.resourceLoadOrder.Count - 1)
                {
                    this.OnAllResourcesLoaded();
                    return;
                }

                //应为当前组已经加载完成，索引进行递增
                this.currentLoadIndex++;

                currentResourceList = this.preloadResourceMap[(string)this.resourceLoadOrder[currentLoadIndex]];

                // This is the same empty-group step as before, recursing until it reaches a
                // non-empty group or the end of the order.
                if (currentResourceList.Count == 0)
                {
                    this.InstantiateCallBack(string.Empty, null, string.Empty);
                }

                foreach (string res in currentResourceList)
                {
                    App.game.resMgr.Instantiate(res, new InstantiateCallBack(this.InstantiateCallBack), "preload");
                }
            }
        }

        private void enterRealScene()
        {
            //这里开始注册资源，之前注册的资源做了释放处理，不会影响现在的场景中的资源
            this.RegisterRes();

            //加载场景
            App.game.resMgr.LoadScene(sceneName);

            // Start runs right after LoadScene is requested and before Update's next phase. It
            // clears BattleSceneID for subclasses to set.
            this.Start();

            Log.Instance.ResetFps();
        }

        private void initBaseNpcOnMap()
        {
            // The marker object holding the NpcInformation children is found by name. Only an
            // NpcSceneState spawns NPCs from it; other states just destroy it.
            GameObject npcsOnMap = GameObject.Find("AddNpcToScene");
            if (this is NpcSceneState)
            {
                this.NpcObjectList.Clear();

                if (npcsOnMap != null)
                {
                    // int.Parse throws if the config value is missing or not numeric.
                    int maincity_map_portal = int.Parse(SysDef.GetConfig("maincity_map_portal"));
                    NpcInformation[] npcs = npcsOnMap.transform.GetComponentsInChildren<NpcInformation>();
                    foreach (var npc in npcs)
                    {
                        int teminalId = npc.ID;

                        PlayerObject CurrentObj = ObjectFact.CreateNpc(teminalId);
                        // A failed creation returns at once, leaving later entries unspawned and
                        // the marker object in place.
                        if (CurrentObj == null)
                        {
                            return;
                        }
                        CurrentObj.Position = npc.transform.position;
                        CurrentObj.EulerAngles = npc.transform.eulerAngles;
                        CurrentObj.LocalScale = npc.transform.localScale;

                        Vector3 thisPos = CurrentObj.Position;
                        Quaternion thisEulerAngles = CurrentObj.Rotation;


                        // The NPC matching the configured portal ID gets a wider controller radius
                        // of 1.5. It is not given the idle action or added to NpcObjectList.
                        if (maincity_map_portal == teminalId)
                        {
                            CharacterController cc = CurrentObj.GameObjectEntity.GetComponent<CharacterController>();
                            cc.radius = 1.5f;
                        }
                        else
                        {
                            GameStopMoveAction GSMAction = new GameStopMoveAction(thisPos, thisEulerAngles);
                            GSMAction.tag = "breath";
                            CurrentObj.SetGameAction(GSMAction);

                            this.NpcObjectList.Add(CurrentObj);
                            CurrentObj.AddInfomation();
                           }
                        
                    }

                    GameObject.DestroyImmediate(npcsOnMap);
                }
                else
                {
                    Debuger.Log("this map doesn't contains npc infomation");
                }
            }
            else if (npcsOnMap != null)
            {
                GameObject.DestroyImmediate(npcsOnMap);
            }
        }


        public string GetSceneName()
        {
            return sceneName;
        }
    }
}
