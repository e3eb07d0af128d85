using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The resource dungeon screen (the ResourceTask view): the kinds of resource dungeon across
    /// the top, the stages of the chosen kind below, the entries left today and the cooldown
    /// before the next one.
    /// </summary>
    class ResourceTaskFrame : GUIFrame
    {
        public static ResourceTaskFrame Instance = null;
        /// <summary>
        /// Set when the experience dungeon was opened from the activity list (activityID), which
        /// comes back when this screen closes.
        /// </summary>
        public static bool isExpCopy = false;
        public static int activityID = 0;

        /// <summary>
        /// Seconds before a stage may be entered again.
        /// </summary>
        public int cool_time;
        /// <summary>
        /// Entries left today.
        /// </summary>
        public int remain_time;

        private float second = 0f;

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ResourceTask_Enter", ResourceTask_Enter);
            App.game.guiMgr.RegisterEvent("ResourceTask_EnterMap", ResourceTask_EnterMap);
            App.game.guiMgr.RegisterCloseEvent("ResourceTask", ResourceTask_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ResourceTask_Enter");
            App.game.guiMgr.UnRegisterEvent("ResourceTask_EnterMap");
            App.game.guiMgr.UnRegisterCloseEvent("ResourceTask");
        }

        /// <summary>
        /// The kinds come from the resource dungeon table; a kind above the role's level shows
        /// its open level instead of its enter button.
        /// </summary>
        public override void Start()
        {
            base.Start();
            ResourceTask view = ResourceTask.Instance;
            view.MainItem.GetComponent<ResourceTaskMainItem>().Button_Enter.EventName = "ResourceTask_Enter";
            view.CopyItem.GetComponent<ResourceTaskItem>().Button_Enter.EventName = "ResourceTask_EnterMap";
            s_resource_fuben_info.LoadAllData();
            foreach (s_resource_fuben_info.s_resource_fuben_info_data data in s_resource_fuben_info.getInstance().dataMap.Values)
            {
                s_item_info.s_item_info_data drop = s_item_info.GetDataById(data.dropItem);
                view.AddResource(data.pvemap, App.game.multiLangMgr.GetText(data.name), data.icon, App.game.multiLangMgr.GetText(data.description),
                    LockText(data.level), "box" + drop.quality + "_bg", drop.icon, CommonTools.ItemIsFragment(data.dropItem), data.dropItem.ToString());
            }
        }

        private string LockText(int level)
        {
            return level > App.game.localUserData.Level ? App.game.multiLangMgr.GetText("level_open_lock", level.ToString()) : string.Empty;
        }

        /// <summary>
        /// Counts the cooldown down; at 0 its title and time are blanked.
        /// </summary>
        public override void Update()
        {
            base.Update();
            if (cool_time <= 0)
            {
                return;
            }
            second += Time.deltaTime;
            if (second >= 1f)
            {
                second -= 1f;
                cool_time--;
                ResourceTask.Instance.Label_CoolTime.text = CommonTools.FormatTime(cool_time + 1);
                if (cool_time == 0)
                {
                    ResourceTask.Instance.Label_CoolTitle.text = string.Empty;
                    ResourceTask.Instance.Label_CoolTime.text = string.Empty;
                }
            }
        }

        /// <summary>
        /// msg is the kind's maps (pve map ids, comma separated): its stages are shown, the n-th
        /// with n stars.
        /// </summary>
        public void ResourceTask_Enter(string msg)
        {
            ResourceTask.Instance.ClearItem();
            string[] maps = msg.Split(',');
            for (int i = 0; i < maps.Length; i++)
            {
                int mapId = int.Parse(maps[i]);
                s_pve_info.s_pve_info_data map = s_pve_info.GetDataById(mapId);
                ResourceTask.Instance.AddItem(i + 1, map.costStamina, LockText(map.requiredLevel), map.mapIcon, mapId);
            }
        }

        /// <summary>
        /// A stage is entered while entries are left and the cooldown is over.
        /// </summary>
        private void ResourceTask_EnterMap(string msg)
        {
            int mapId = int.Parse(msg);
            string tip = null;
            if (remain_time <= 0)
            {
                tip = "resource_no_times";
            }
            else if (cool_time > 0)
            {
                tip = "resource_cool_time";
            }
            if (tip != null)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(tip));
                return;
            }
            MsgCounterpart.isSingle = true;
            MsgCounterpart.StartSingleMatch(mapId);
        }

        public void ResourceTask_Close(string msg = null)
        {
            App.game.guiMgr.CloseFrame("ResourceTask");
            App.game.guiMgr.UnRegisterFrame("ResourceTask", false);
            if (isExpCopy)
            {
                isExpCopy = false;
                ActivityListFrame.Register(true);
            }
        }
    }
}
