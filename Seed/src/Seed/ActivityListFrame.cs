/*
 * Lists the available activities and routes the attend button to the request that opens each one.
 * Its static fields are shared state. mapIDs holds resource map ids loaded once from
 * s_resource_fuben_info. activityInfo maps activity ids to type numbers for ActivityFrame, and
 * activityType records the last type opened. BattleActivity_Attend splits the button tag into a
 * kind and an id; for the numbered recharge kinds it also stores the id in the frame that shows
 * the result before sending the show request. Some kinds unregister this list, while others leave
 * it registered.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

/*
this frame is used to show all activities information (like PVE Activity, PVP Activity and other)
*/
namespace Seed
{
    //activity
    internal class ActivityListFrame : GUIFrame
    {
        /// <summary>
        /// Set by attend cases 17 to 21 to the type just requested.
        /// </summary>
        public static gift.ActivityType activityType;
        /// <summary>
        /// Filled once by InitMapIDs; the keys are s_resource_fuben_info row ids and the values are
        /// their pvemap strings.
        /// </summary>
        public static Dictionary<int, string> mapIDs = new Dictionary<int, string>();
        /// <summary>
        /// Read by ActivityFrame, which casts the values back to gift.ActivityType for its
        /// requests.
        /// </summary>
        public static Dictionary<int, int> activityInfo = new Dictionary<int, int>();

        public ActivityListFrame()
        {
        
        }

        public static ActivityListFrame Instance = null;

        /// <summary>
        /// Static, so the map table is loaded only once for every instance of the frame.
        /// </summary>
        private static bool hasInit = false;

        /*********************
         * Register and UnRegister
         * ********************/
        public static void Register(bool isopen = false)
        {
            App.game.guiMgr.RegisterFrame<ActivityListFrame>("ActivityList");
            if (isopen)
            {
                App.game.guiMgr.ShowFrame("ActivityList", false);
            }
        }


        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ActivityList", false);
        }



        /**********************
         *  Frame status
         *  ********************/
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ActivityList_close", new GUIMgr.ButtonEvent(BattleActivity_Close));
            App.game.guiMgr.RegisterEvent("ActivityList_attend", new GUIMgr.ButtonEvent(BattleActivity_Attend));
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ActivityList_close");
            App.game.guiMgr.UnRegisterEvent("ActivityList_attend");
        }

        public override void Start()
        {
            InitMapIDs();
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        private void BattleActivity_Close(string msg)
        {
            close();
        }

        private void BattleActivity_Attend(string msg)
        {
            if (msg == null)
            {
                return;
            }
            // msg has the form "kind,id"; for example, "19,305" gives kind 19 and id 305. A tag
            // with fewer than two parts ends the handler here.
            var arr = msg.Split(',');
            if (arr.Length < 2)
            {
                return;
            }

            string t = arr[0];
            string id = arr[1];
            Debuger.LogError("attend: " + msg);
            // Only the numbered recharge cases fill this subject.
            gift.ActivitySubject subject = new gift.ActivitySubject();
            switch (t)
            {
                case "pve":
                    MsgCounterpart.RequestTitlePage();
                    // The pve, wanted, samsara, pass and 21 cases unregister the list after
                    // sending; the other cases keep it registered.
                    UnRegister();
                    break;
                case "pvp":
                    MsgPVP.SendSinglePvp();
                    break;
                case "wanted":
                    MsgWanted.SendWantedListInfo();
                    UnRegister();
                    break;
                case "samsara":
                    MsgSamsara.SendGetSamsara();
                    UnRegister();
                    break;
                case "dig":
                    MsgDig.SendFindDig();
                    break;
                case "pass":
                    MsgPass.SendFindCrossGate();
                    UnRegister();
                    break;
                case "guild_challenge":
                    MsgGuildBattle.SendChallengeJoin();
                    break;
                case "guild_pvp":
                    MsgGuildBattle.SendBattleEnter();
                    break;
                case "pvp_biwu":
                    MsgTournament.SendContestShow();
                    break;
                case "boss_one":
                    int pk_limit = int.Parse(SysDef.GetConfig("boss_oneplayer_ui_paihang_renshu"));
                    MsgExceedLimit.SendEnterLimit(pk_limit, 3);
                    break;
                case "pvp_chaos":
                    MsgPVP.SendChaosPage();
                    break;
                case "12":
                    // Cases 12 to 14 read mapIDs keys 1, 2 and 3, which must have been loaded, or
                    // the indexer throws.
                    string pveId = mapIDs[1];
                    MsgTask.SendEnterResource(pveId);
                    break;
                case "13":
                    string coinId = mapIDs[2];
                    MsgTask.SendEnterResource(coinId);
                    break;
                case "14":
					// The exp case also flags ResourceTaskFrame and gives it the parsed id.
					ResourceTaskFrame.isExpCopy = true;
                    string expId = mapIDs[3];
                    MsgTask.SendEnterResource(expId);
					ResourceTaskFrame.activityID = System.Int32.Parse(id);
                    break;
                case "15":
                    MsgGift.SendFindLucky(MsgGift.OpenTreasureTypeE.EquipActivity);
                    break;
                case "16":
                    MsgGift.SendFindLucky(MsgGift.OpenTreasureTypeE.PetActivity);
                    break;
                case "17":
                    // The kind string doubles as the activity type number.
                    subject.type = (gift.ActivityType)(int.Parse(t));
                    subject.activity_id = int.Parse(id);
                    activityType = subject.type;
                    NewPackageFrame.activityID = subject.activity_id;
                    MsgRechargeActivity.SendActivityShow(subject);
                    // Cases 17 and 18 store the literal type number in ActivityFrame.activityID,
                    // while cases 19 and 20 store the parsed id.
                    ActivityFrame.activityID = 17;
                    break;
                case "18":
                    subject.type = (gift.ActivityType)(int.Parse(t));
                    subject.activity_id = int.Parse(id);
                    activityType = subject.type;
                    ActivityRewardInstructionFrame.activityID = subject.activity_id;
                    MsgRechargeActivity.SendActivityShow(subject);
					ActivityFrame.activityID = 18;
                    break;
				case "19":
					subject.type = (gift.ActivityType)(int.Parse(t));
					subject.activity_id = int.Parse(id);
					activityType = subject.type;
					ActivityFrame.activityID = subject.activity_id;
					MsgRechargeActivity.SendActivityShow(subject);
				
					break;
				case "20":
					subject.type = (gift.ActivityType)(int.Parse(t));
					subject.activity_id = int.Parse(id);
					activityType = subject.type;
					ActivityFrame.activityID = subject.activity_id;
					MsgRechargeActivity.SendActivityShow(subject);
				
					break;
				case "21":
					MsgBoss.SendWorldBossPage();
					UnRegister();
					// The type is recorded after the request is sent and the list is unregistered.
					activityType = (gift.ActivityType)(int.Parse(t));
					break;


                default:
                    break;
            }
        }


        public void close()
        {
            App.game.guiMgr.CloseFrame("ActivityList");
            UnRegister();
        }

        public void showFrame(bool show)
        {
            if (show)
            {
                // showFrame(false) closes the frame without unregistering, so ActivityFrame's
                // closeFrame can later bring the list back with showFrame(true).
                App.game.guiMgr.ShowFrame("ActivityList", false);
            }
            else
            {
                App.game.guiMgr.CloseFrame("ActivityList");
            }
        }

        public void InitMapIDs()
        {
            // The guard is static and is set before loading. Dictionary.Add throws on a repeated
            // key, so loading a second time would fail on the first id already present.
            if (hasInit)
            {
                return;
            }
            hasInit = true;
            s_resource_fuben_info.LoadAllData();
            foreach (var d in s_resource_fuben_info.getInstance().dataMap.Values)
            {
                mapIDs.Add(d.id, d.pvemap);
            }
        }

    }


}
