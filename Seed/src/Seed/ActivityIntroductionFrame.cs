/*
 * Shows an activity's description and the rewards it drops. It closes on a background click, on
 * the close button, or on the GUI manager's close event for the frame. Start resets the shared
 * ActivityIntroduction item slots, SetActivityInfo fills the text, and AddItems fills the slots
 * from a drop-packet row chosen by the player's career. Each filled slot stores "itemid,type" in
 * its button tag, and the tooltip handler reads that tag back to open item tips.
 */
using System;

using ProtoBuf.Meta;


namespace Seed
{
    //activity
    internal class ActivityIntroductionFrame : GUIFrame
    {
        public ActivityIntroductionFrame()
        {
        
        }

        public static ActivityIntroductionFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ActivityIntroductionFrame>("ActivityIntroduction");
            // Registering always shows the frame at once.
            App.game.guiMgr.ShowFrame("ActivityIntroduction", false);


        }


        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ActivityIntroduction", false);
        }


        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ActivityIntroduction_ClickBg", new GUIMgr.ButtonEvent(ActivityIntroduction_ClickBg));
            App.game.guiMgr.RegisterEvent("ActivityIntroduction_Close", new GUIMgr.ButtonEvent(ActivityIntroduction_Close));
            App.game.guiMgr.RegisterEvent("ActivityIntroduction_Tooltips", new GUIMgr.ButtonEvent(ActivityIntroduction_Tooltips));
            // Close requests that the GUI manager routes to this frame use the same handler as the
            // close button; UnRegisteEvents removes it by the frame name.
            App.game.guiMgr.RegisterCloseEvent("ActivityIntroduction", new GUIMgr.ButtonEvent(ActivityIntroduction_Close));


        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("ActivityIntroduction_ClickBg");
            App.game.guiMgr.UnRegisterEvent("ActivityIntroduction_Close");
            App.game.guiMgr.UnRegisterEvent("ActivityIntroduction_Tooltips");
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("ActivityIntroduction");


        }

        void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("ActivityIntroduction");
            UnRegister();
        }


        public override void Start()
        {
            base.Start();
            // Slots are reset on start, so a later AddItems begins from reset slots.
            ActivityIntroduction.instance.ResetItems();
        }


        public override void Update()
        {
            base.Update();
		}

        public void SetActivityInfo(string str)
        {
            ActivityIntroduction.instance.desc.text = str;
        }

        public void AddItems(int id)
        {
            // An unknown id gives null, and nothing is added.
            s_drop_packet_info.s_drop_packet_info_data data = s_drop_packet_info.GetDataById(id);
            if (data != null)
            {
                string package = string.Empty;
                // Careers 1 to 4 each pick their own drop string; any other career keeps the empty
                // string.
                switch (App.game.localUserData.Career)
                {
                    case 1: package = data.hzdropout;
                        break;
                    case 2: package = data.hldropout;
                        break;
                    case 4: package = data.kndropout;
                        break;
                    case 3: package = data.tzdropout;
                        break;
                    default:break;
                }
                // Strings shorter than two characters, including the empty one, fall back to the
                // row's shared packet field.
                if (package.Length < 2)
                {
                    package = data.packet;
                }
                // Entries are split by ';' and fields by ','. Entries with fewer than three fields
                // are skipped but still use up a slot index; for example, "5,1001,1;bad;3,0,50"
                // fills slots 0 and 2 and leaves slot 1 as reset.
                string[] strs = package.Split(';');
                for (int i = 0; i < strs.Length; i++)
                {
                    string str = strs[i];
                    string[] s = str.Split(',');
                    if (s.Length > 2)
                    {
                        int type = Convert.ToInt32(s[0]);
                        int itemid = Convert.ToInt32(s[1]);
                        // When no slot comes back for this index, the entry is skipped.
                        ActivityInfoItem item = ActivityIntroduction.instance.GetItemByIndex(i);
                        if (item != null)
                        {
                            item.gameObject.SetActive(true);
                            NGUIButtonEvent itemEvent = item.GetComponent<NGUIButtonEvent>();
                            // The tag uses the "itemid,type" order that
                            // ActivityIntroduction_Tooltips parses back.
                            itemEvent.Tag = itemid.ToString() + "," + type.ToString();
                            string icon = string.Empty;
                            // Types 5 and 13 get the item's own icon, quality and matching effect
                            // from s_item_info, but only if the item row exists. Every other type
                            // gets a generic icon for its type, with quality and effect set to 0.
                            if (type == 5 || type == 13)
                            {

                                s_item_info.s_item_info_data itemData = s_item_info.GetDataById(itemid);
                                if (itemData != null)
                                {
                                    icon = CommonTools.GetPackageResIconName(type, itemid);
                                    item.icon.SetTexture(icon);
                                    item.SetQuality(itemData.quality);
                                    item.SetEffect(GetEffectIndex(itemData.quality));
                                }
                            }
                            else {
                                icon = CommonTools.GetPackageResIconName(type, 0);
                                item.icon.SetTexture(icon);
                                item.SetQuality(0);
                                item.SetEffect(0);
                            }
                        }
                    }
                }
            }
        }


        #region 按钮事件处理
        private void ActivityIntroduction_ClickBg(string msg)
        {
            App.game.guiMgr.CloseFrame("ActivityIntroduction");
            UnRegister();
        }

        private void ActivityIntroduction_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("ActivityIntroduction");
            UnRegister();
        }
        private void ActivityIntroduction_Tooltips(string msg)
        {
            int id = int.Parse(msg.Split(',')[0]);
            int type = int.Parse(msg.Split(',')[1]);
            // Tags whose item id is 0 or less open no tips.
            if (id > 0)
            {
                ToolTipsMgr.Instance.CreateItemTips(id, type);
            }
        }


        #endregion

        /// <summary>
        /// Maps a quality value to an effect index: blue gives 4, purple 3, orange 2 and yellow 1,
        /// while normal, green and any unlisted value give 0.
        /// </summary>
        public int GetEffectIndex(int quality)
        {
            int ef = 0;
            switch ((EquipmentCommon.EquipQuality_E)quality)
            {
                case EquipmentCommon.EquipQuality_E.normal:
                    ef = 0;
                    break;
                case EquipmentCommon.EquipQuality_E.green:
                    ef = 0;
                    break;
                case EquipmentCommon.EquipQuality_E.blue:
                    ef = 4;
                    break;
                case EquipmentCommon.EquipQuality_E.purple:
                    ef = 3;
                    break;
                case EquipmentCommon.EquipQuality_E.orange:
                    ef = 2;
                    break;
                case EquipmentCommon.EquipQuality_E.yellow:
                    ef = 1;
                    break;
                default:
                    break;
            }
            return ef;
        }
    }


}
