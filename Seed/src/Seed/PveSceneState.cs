/*
 * Runs the PVE battle scene on top of BattleSceneState. It preloads the shared and mode-specific
 * prefabs, applies a PVE camera angle and field of view from config, and registers the battle
 * frames. In single-player mode it also grades the run with 0 to 3 stars. The grading state lives
 * in static fields, so every instance shares it and it persists between scenes until InitGoal
 * resets it. InitGoal must run before the first UpdateGoal: it loads the goal lists and, for maps
 * 2 to 200, fills starparmdic with the star thresholds. Update then calls UpdateGoal about every
 * 0.3 s; UpdateGoal checks the star conditions in compute_contentvalue and turns them into a star
 * count in compute_star.
 */
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;

namespace Seed
{
    class PveSceneState : BattleSceneState
    {
        /// <summary>
        /// Chooses single-player behaviour. It must be set before PreloadRes, Start and Update run,
        /// since each of them branches on it.
        /// </summary>
        public bool isSingle = false;

        public PveSceneState(string name, SceneMgr mgr) : base(name, mgr)
        {
        }

        /// <summary>
        /// Index into the comma-separated goal lists below. InitGoal sets it to 0 and SwitchGoal
        /// advances it.
        /// </summary>
        public static int goalId = 0;
        /// <summary>
        /// goalTypes, goalConditions and goalMultiLangs hold the raw comma lists from the map's pve
        /// info, and the int field beside each holds the entry at goalId. For goal "0,2" and goalId
        /// 1, goalType is 2.
        /// </summary>
        public static string goalTypes = string.Empty;
        public static int goalType = 0;

        public static string goalConditions = string.Empty;
        public static int goalCondition = 0;

        public static string goalMultiLangs = string.Empty;
        public static int goalMultiLang = 0;

        public static int star2MultiLang = 0;
        public static int star3MultiLang = 0;

        public static bool UpdateGoalFlag = false;
        /// <summary>
        /// Countdown in seconds to the next goal evaluation. It is static, so it carries over
        /// between scenes.
        /// </summary>
        public static float UpdateGoalTime = 0.3f;

        public static int monsterNumb = 0;
        public static int mosterId = 0;
        public static int athenaId = 0;

        /// <summary>
        /// Star type codes read from the map's star_type list, each paired with the star_value at
        /// the same position. The keys "1" to "4" are the ones compute_contentvalue handles.
        /// </summary>
        public static string star_type1 = "5";
        public static string star_type2 = "5";
        public static string star_type3 = "5";
        public static int star_value1 = 0;
        public static int star_value2 = 0;
        public static int star_value3 = 0;
        /// <summary>
        /// Maps each star type code to its threshold. When it is empty the map has no star rules
        /// and compute_contentvalue returns at once.
        /// </summary>
        public static Dictionary<string, int> starparmdic = new Dictionary<string, int>();
        /// <summary>
        /// Star conditions currently met; compute_star turns them into the star count.
        /// </summary>
        public static bool contentstar_value1 = false;
        public static bool contentstar_value2 = false;
        public static bool contentstar_value3 = false;
        /// <summary>
        /// Combo count checked against a threshold for star type "4". InitGoal resets it to 0.
        /// </summary>
        public static int combonumber = 0;

		public override void RegisterRes()
		{
			base.RegisterRes();
		}

		public override void UnRegisterRes()
		{
			base.UnRegisterRes();
		}

        /// <summary>
        /// The camera and GUI are set up after base.Start, and BattleSceneID is then chosen by
        /// mode.
        /// </summary>
        public override void Start()
        {
            base.Start();
            initCamera();
            initGUI();

            if (isSingle)
            {
                BattleSceneID = 1;
            }
            else
            {
                BattleSceneID = 7;
            }
        }

        public override void Update()
        {
            base.Update();
            if (isSingle) UpdateGoal();
        }

		/// <summary>
		/// Every PVE run gets the elite, boss and tangseng health bar assets and the portal effect.
		/// Single play adds the settlement and single-mode UI; otherwise the lottery prefab is
		/// added.
		/// </summary>
		protected override void PreloadRes()
		{
			base.PreloadRes();
			App.game.resMgr.Instantiate("jingying_xuetiao", true);
			App.game.resMgr.Instantiate("jingying_blood_bar.png", true);
			App.game.resMgr.Instantiate("jingying_bg.png", true);
			App.game.resMgr.Instantiate("boss_xuetiao", true);
			App.game.resMgr.Instantiate("boss_blood_bar.png", true);
			App.game.resMgr.Instantiate("boss_bg.png", true);
            App.game.resMgr.Instantiate("tangseng_xuetiao", true);
            App.game.resMgr.Instantiate("tangseng_blood.png", true);
            App.game.resMgr.Instantiate("tangseng_blood_bg.png", true);
            App.game.resMgr.Instantiate("fx_chuansongmen", true);
            
            if (isSingle)
            {
                App.game.resMgr.Instantiate("BattleAccounts", true);
                App.game.resMgr.Instantiate("pve_diyu_bg.png", true);
                App.game.resMgr.Instantiate("single_pve_knife.png", true);
                App.game.resMgr.Instantiate("single_pve_shield.png", true);
                App.game.resMgr.Instantiate("single_pve_knife2.png", true);
                App.game.resMgr.Instantiate("single_pve_shield2.png", true);
				App.game.resMgr.Instantiate("ui_jiesuan_01", true);
				App.game.resMgr.Instantiate("ui_jiesuan_02", true);
                App.game.resMgr.Instantiate("battle_shengli", true);
            }
            else
            {
                App.game.resMgr.Instantiate("Lottery", true);
            }
		}

        void initGUI()
        {
            ActorBloodFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
            App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);
            App.game.guiMgr.RegisterFrame<TeamMembersFrame>("TeamMembers");
            App.game.guiMgr.ShowFrame("TeamMembers", false);

            if(MapID != 1)
            {
                ActivityMainUIFrame.Register(true);
            }
            ComboFrame.Register(true);
            ActivityMainUIFrame.Register(true);
            App.game.guiMgr.RegisterFrame<BossShoutFrame>("BossShout");

            if (isSingle && BattleTask.Instance != null)
            {
                //如果是单人PVE的土地神和精英怪  去掉镜头的朝向角度
                if (MapID == 1 || ( ( App.game.simulationMgr.singlePveData.map_type>=6) && (App.game.simulationMgr.singlePveData.map_type <=8) ))
                {
                    // A zero scale collapses this child and all of its descendants.
                    BattleTask.Instance.transform.FindChild("Camera").transform.localScale = Vector3.zero;
                }
            }
        }

        void initCamera()
        {
            // The scene's own object named "Main Camera" is destroyed before the scene manager's
            // MainCamera is configured.
            GameObject oldCamera = GameObject.Find("Main Camera");
            
            if(oldCamera != null)
            {
                GameObject.Destroy(oldCamera);
            }
            // The config value must be three comma-separated numbers; "30,45,0" becomes Euler
            // angles (30, 45, 0). Fewer than three entries throws IndexOutOfRangeException, and a
            // non-number throws FormatException.
            string[] arr = SysDef.GetConfig("camera_rotation_pve").Split(',');

            // InvariantCulture keeps "." as the decimal mark whatever the device locale, so "12.5"
            // parses the same everywhere.
            Vector3 rotation = new Vector3(float.Parse(arr[0], CultureInfo.InvariantCulture), float.Parse(arr[1], CultureInfo.InvariantCulture), float.Parse(arr[2], CultureInfo.InvariantCulture));
            App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = rotation;
            string fieldOfViewValue = SysDef.GetConfig("camera_fieldOfView_pve");
            float fieldOfView = float.Parse(fieldOfViewValue, CultureInfo.InvariantCulture);
            App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = fieldOfView;
        }

        /// <summary>
        /// Deletes each monster object listed in groups whose state is 2. Groups in any other state
        /// are left untouched.
        /// </summary>
        public void killAllMonster()
        {
            foreach(NPCGroup  groupObj in npcGroupDic.Values)
            {
                if(groupObj.state == 2)
                {
                    foreach(int num in groupObj.playerObjects)
                    {
                        ObjectFact.DeleteMonsterObject(num);
                    }
                }
            }
        }

        /// <summary>
        /// Resets all goal and star state for mapId. Only the first entry of each comma list is
        /// read here; SwitchGoal reads the later ones. An empty text01 skips goalMultiLang, so it
        /// keeps its previous value.
        /// </summary>
        public void InitGoal(int mapId)
        {
            s_pve_info.s_pve_info_data pveInfo = s_pve_info.GetDataById(mapId);
            goalId = 0;
            goalTypes = pveInfo.goal;
            // int.Parse throws if the goal or goalcondition string is empty or not numeric at this
            // index.
            goalType = int.Parse(goalTypes.Split(',')[goalId]);

            goalConditions = pveInfo.goalcondition;
            goalCondition = int.Parse(goalConditions.Split(',')[goalId]);
            goalMultiLangs = pveInfo.text01;
            if (!string.IsNullOrEmpty(goalMultiLangs))
            {
                goalMultiLang = int.Parse(goalMultiLangs.Split(',')[goalId]);
            }

            star2MultiLang = pveInfo.text02;
            star3MultiLang = pveInfo.text03;
            monsterNumb = 0;
            mosterId = 0;
            athenaId = 0;
            combonumber = 0;
            // The dictionary is cleared before getstarvalue refills it, because Add throws on a
            // key that is already present.
            starparmdic.Clear();
            contentstar_value1 = false;
            contentstar_value2 = false;
            contentstar_value3 = false;
            // Star rules are read only for maps 2 through 200. For any other map starparmdic stays
            // empty, every flag stays false, and compute_star reports 0 stars.
            if (mapId<=200 && mapId>1)
            {
                getstarvalue(pveInfo);
            }
                
        }
        /// <summary>
        /// Reads three thresholds and three type codes and pairs them by position: star_value
        /// "70,120,30" with star_type "1,2,4" gives {"1":70, "2":120, "4":30}. Fewer than three
        /// entries throws, and a repeated type code makes Add throw ArgumentException.
        /// </summary>
        void getstarvalue(s_pve_info.s_pve_info_data data)
        {
            star_value1 = System.Convert.ToInt32(data.star_value.Split(',')[0]);
            star_value2 = System.Convert.ToInt32(data.star_value.Split(',')[1]);
            star_value3 = System.Convert.ToInt32(data.star_value.Split(',')[2]);
            star_type1 = data.star_type.Split(',')[0];
            star_type2 = data.star_type.Split(',')[1];
            star_type3 = data.star_type.Split(',')[2];
            starparmdic.Add(star_type1, star_value1);
            starparmdic.Add(star_type2, star_value2);
            starparmdic.Add(star_type3, star_value3);
        }
        /// <summary>
        /// Moves on to the next goal entry. Past the last entry the Split index throws; an empty
        /// text01 leaves the goal text as it is, as in InitGoal.
        /// </summary>
        public void SwitchGoal()
        {
            // The per-goal counters restart for each new goal.
            monsterNumb = 0;
            mosterId = 0;
            athenaId = 0;
            goalId++;
            goalType = int.Parse(goalTypes.Split(',')[goalId]);
            goalCondition = int.Parse(goalConditions.Split(',')[goalId]);
            if (!string.IsNullOrEmpty(goalMultiLangs))
            {
                goalMultiLang = int.Parse(goalMultiLangs.Split(',')[goalId]);
            }
        }

        /// <summary>
        /// The body is throttled. UpdateGoalTime counts down by each frame's deltaTime, the body
        /// runs only once it reaches zero, and the timer then rearms at 0.3 s; at 60 fps that is
        /// about every 18th frame.
        /// </summary>
        public void UpdateGoal()
        {
            if (UpdateGoalTime > 0) { UpdateGoalTime -= Time.deltaTime; return; }
            UpdateGoalTime = 0.3f;

            // Goal types 0 and 1 wait for a BattleTime instance, type 2 needs the object under
            // athenaId to exist, and any other type is evaluated at once.
            if (goalType == 0 || goalType == 1)
            {
                int goalCount = 1;
                if (goalType == 0)
                {
                    goalCount = GetNPCCount();
                }
                if (BattleTime.Instance == null) return;
                
                compute_contentvalue();
                compute_star();
            }
            else if (goalType == 2)//守护
            {
                if (ObjectContainer.GetPlayerObject(athenaId) == null)
                {
                    Debuger.LogError("ObjectContainer.GetPlayerObject(athenaId) == null");
                    return;
                }
                compute_contentvalue();
                compute_star();
            }
            else
            {
                compute_contentvalue();
                compute_star();
            }
        }

        /// <summary>
        /// Sets the star flags from the current battle state, with one branch per key in
        /// starparmdic. The flags for keys "1", "2" and "3" are cleared and recomputed on every
        /// pass, so they can turn off again. The flag set by key "4" is never cleared here and
        /// stays true until InitGoal.
        /// </summary>
        void compute_contentvalue()
        {
            if (starparmdic.Count <= 0)
            {
                return;
            }           
            foreach (string key in starparmdic.Keys)
            {
                if (key == "1")
                {
                    contentstar_value1 = false;
                    // Key "1" passes while the local player's HP percentage is strictly above the
                    // threshold. HP 450 of 600 gives 75, which passes a threshold of 70 but not
                    // one of 75.
                    PlayerObject targetObj = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
                    if (targetObj != null)
                    {
                        double curHP = System.Convert.ToDouble(targetObj.actorData.HP);
                        double maxHP = System.Convert.ToDouble(targetObj.actorData.HPMAX);

                        double perHP = curHP / maxHP;
                        if (perHP * 100 > starparmdic[key])
                        {
                            contentstar_value1 = true;
                        }
                    }
                }
                if (key == "2")
                {
                    contentstar_value2 = false;
                    // Key "2" passes while BattleTime's usedTime is at or under the threshold.
                    // With a threshold of 120 it holds at 95 and fails at 121.
                    if (BattleTime.Instance != null)
                    {
                        if (BattleTime.Instance.usedTime <= starparmdic[key])
                        {
                            contentstar_value2 = true;
                        }
                    }
                }
                if (key == "3")
                {
                    contentstar_value2 = false;
                    // Key "3" checks the object under athenaId and, unlike key "1", passes at
                    // exactly the threshold: 50 of 100 HP passes a threshold of 50.
                    PlayerObject targetObj = ObjectContainer.GetPlayerObject(athenaId);
                    if (targetObj != null)
                    {
                        float maxHP = targetObj.actorData.HPMAX;
                        float curHP = targetObj.actorData.HP;

                        float perHP = curHP / maxHP;
                        if (perHP * 100 >= starparmdic[key])
                        {
                            contentstar_value2 = true;
                        }
                    }
                }
                if (key == "4")
                {
                    if (combonumber >= star_value3)
                    {
                        contentstar_value3 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Star count equals the number of true flags.
        /// </summary>
        void compute_star()
        {
            
                // Each of the eight combinations of the three flags matches exactly one branch, so
                // Star is written once per call.
                if (contentstar_value1 == true && contentstar_value2 == true && contentstar_value3 == true)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 3;
                }                
                if (contentstar_value1 == true && contentstar_value2 == true && contentstar_value3 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 2;
                } 
                if (contentstar_value1 == true && contentstar_value3 == true && contentstar_value2 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 2;
                }
                if (contentstar_value2 == true && contentstar_value3 == true && contentstar_value1 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 2;
                } 
                if (contentstar_value1 == true && contentstar_value2 == false && contentstar_value3 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 1;
                }
                if (contentstar_value2 == true && contentstar_value1 == false && contentstar_value3 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 1;
                }
                if (contentstar_value3 == true && contentstar_value2 == false && contentstar_value1 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 1;
                }
                if (contentstar_value3 == false && contentstar_value2 == false && contentstar_value1 == false)
                {
                    App.game.simulationMgr.SinglePveDataIns.Star = 0;
                }
        }
    }
}
