/*
 * Builds and handles the strengthen guide panel, whose rows come from the s_stronger_info table
 * read by id from 1 up to its count. Register always registers the frame. When asked to open, it
 * shows the frame only if the player's level reaches some row's requireLevel and at least one
 * activity in ct is available. Each registration refills the view through InitUI, first the tabs
 * and then the rows the player's level allows. Clicking a row looks it up again by id and opens
 * the feature named by its function string, in most cases unregistering this panel afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
	class IWantStrongerFrame : GUIFrame
	{
		public static IWantStrongerFrame Instance = null;
		public IWantStrongerFrame()
		{


		}

        /// <summary>
        /// Keys match function strings of the table; equip and dujin share one activity id, as do
        /// wing and xiaojingling. Register ignores the value under fashion and checks the role
        /// reward list instead.
        /// </summary>
        static Dictionary<string, int> ct = new Dictionary<string, int>()
        {
            {"equip",ActivityProvider.ACTIVITYID_EQUIP},
            {"dujin",ActivityProvider.ACTIVITYID_EQUIP},
          
            {"wing",ActivityProvider.ACTIVITYID_WING},
            {"fashion",ActivityProvider.ACTIVITYID_FASHION},
            {"xiaojingling",ActivityProvider.ACTIVITYID_WING},
            {"openTreasure",ActivityProvider.ACTIVITYID_OPENTREASURE},
          
        };
		
		public static void Register(bool isopen = false)
		{
			// The frame is registered even when the checks below keep it hidden.
			App.game.guiMgr.RegisterFrame<IWantStrongerFrame>("IWantStronger");
            var flag = false;
            for (int i = 0; i < s_stronger_info.GetDataCount(); i++)
            {
                var data = s_stronger_info.GetDataById(i + 1);
                // flag turns true once any row is reachable; for example, at level 20 with rows
                // needing 30 and 15 it ends true.
                flag |= App.game.localUserData.Level >= data.requireLevel ? true : false;
            }
            if (isopen && flag)
            {
                var ret = false;
                foreach (var item in ct)
                {
                    if (item.Key == "fashion")
                    {
                        var itemlist = ActivityModel.Instance.ItemRoleAchieveRewardList;
                        // Sort reorders the shared reward list in place; only its Count decides
                        // here.
                        itemlist.Sort();
                        ret |=  itemlist.Count > 0 ? true : false;
                    }
                    else
                        ret |= ActivityHelper.IsOpen(item.Value);
                }
                if(ret==true)
				    App.game.guiMgr.ShowFrame("IWantStronger");
            }
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("IWantStronger");
		}
		
		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("strengthen_clickBg", strengthen_clickBg);
			App.game.guiMgr.RegisterEvent("strengthen_close", strengthen_close);
			App.game.guiMgr.RegisterEvent("Strengthen_Item_Clicked", Strengthen_Item_Clicked);
			App.game.guiMgr.RegisterCloseEvent("IWantStronger", strengthen_close);
			
			//init List
			InitUI();
		}
		
		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("strengthen_clickBg");
			App.game.guiMgr.UnRegisterEvent("strengthen_close");
			App.game.guiMgr.UnRegisterEvent("Strengthen_Item_Clicked");
			App.game.guiMgr.UnRegisterCloseEvent("IWantStronger");
		}
		
		public override void Start()
		{
			base.Start ();
		}
		
		public override void Update()
		{
			base.Update();
		}
		
		private void InitUI()
		{
			int tabIndex = 0;
			List<StrengthenItemModel.ItemTabInfo> itemInfoList = new List<StrengthenItemModel.ItemTabInfo>();
			for (int i =0;i<s_stronger_info.GetDataCount();i++)
			{
				s_stronger_info.s_stronger_info_data data = s_stronger_info.GetDataById(i+1);
				// A tab is created only when a row's tab is exactly one past the last created one,
				// so tab numbers must first appear in ascending order without gaps. For example,
				// rows with tabs 1,1,2,2,3 give tabs 0,1,2, while rows with tabs 1,3 give only tab
				// 0, because 3 never equals 2.
				if (tabIndex+1 == data.tab)
				{
					StrengthenItemModel.ItemTabInfo tabinfo = new StrengthenItemModel.ItemTabInfo();
					// The tab id is the tab's zero-based number, under which AddItem below files its rows.
					tabinfo.id = tabIndex;
					tabinfo.tabName = App.game.multiLangMgr.GetText(data.tabName);
					tabinfo.items = new List<StrengthenItemModel.ItemInfo>();
					itemInfoList.Add(tabinfo);
					
					tabIndex ++;
				}
			}
            // Tabs are handed over before any AddItem, since rows are filed under a tab index.
            StrengthenItemModel.Instance.InitItemTabs(itemInfoList);
            for (int i = 0; i < s_stronger_info.GetDataCount(); i++)
            {
                s_stronger_info.s_stronger_info_data data = s_stronger_info.GetDataById(i + 1);
                // Rows above the player's level are left out of the list; the click handler still
                // checks the level again.
                if (App.game.localUserData.Level < data.requireLevel)
                {
                    continue;
                }

                StrengthenItemModel.ItemInfo item = new StrengthenItemModel.ItemInfo();
                // id is the row's zero-based position, while tag holds the table id; for example,
                // the row read with GetDataById(5) gets id 4 and tag "5".
                item.id = i;
                item.name = App.game.multiLangMgr.GetText(data.title);
                item.description = App.game.multiLangMgr.GetText(data.description);
                item.iconName = data.icon;
                item.tag = data.id.ToString();

                // Tab numbers are one-based in the table but zero-based in the model.
                StrengthenItemModel.Instance.AddItem(data.tab - 1, item);
            }
		}
		
		void strengthen_clickBg(string msg)
		{
			strengthen_close(msg);
		}
		
		void strengthen_close(string msg)
		{
			UnRegister();
		}

		void Strengthen_Item_Clicked (string msg)
		{
			// msg is a table id; int.Parse throws on non-numeric text, and an id with no row gives
			// null, so nothing happens.
			int id = int.Parse(msg);
			s_stronger_info.s_stronger_info_data data = s_stronger_info.GetDataById(id);
			if(data != null)
			{
				if(App.game.localUserData.Level < data.requireLevel)
				{
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(7400333, data.requireLevel.ToString()));
					return;
				}

                // A function string with no case here does nothing and leaves the panel open.
                switch (data.function) {
                    case "equip":
                        EquipMgr.Instance.mEquipType = EquipTypeE.Strength;
                        EquipMgr.Instance.mOpenEquipType = EquipRoleTypeE.Role;
                        MsgEquipment.SendFindRoleEquip(true);
                        strengthen_close(string.Empty);
                        break;

                    case "skill":
                        MsgSkill.SendSkillList();
                        strengthen_close(string.Empty);
                        break;

                    case "pet":
                        MsgPet.openPetType = MsgPet.OpenPetTypeE.Normal;
                        if (PetTapFrame.Instance == null) {
                            PetTapFrame.Register();
                            App.game.guiMgr.ShowFrame("WinTap");
                        }
                        MsgPet.SendFindPetInfo(OperatePet.FindPetType.All);
                        strengthen_close(string.Empty);
                        break;

                    case "openTreasure":
                        MsgGift.SendFindLucky(MsgGift.OpenTreasureTypeE.EquipActivity);
                        strengthen_close(string.Empty);
                        break;

                    case "fashion":
                        MsgUserInfo.FindPackageFashion();
                        MsgProfile.SendProfileInfo( -1);
                        strengthen_close(string.Empty);
                        break;

                    case "dailytask":
                        // This case opens the task screen without unregistering this panel, unlike
                        // the other cases.
                        TaskTapFrame.Register();
                        App.game.guiMgr.ShowFrame("WinTap");
                        break;
                    case "words":
                        MsgConstellation.SendFindWords();
                        strengthen_close(string.Empty);
                        break;

                    case "wing":
                        WingTapFrame.Register();
                        App.game.guiMgr.ShowFrame("WinTap");
                        strengthen_close(string.Empty);
                        break;

                    case "dujin":
                        EquipMgr.Instance.mEquipType = EquipTypeE.Gild;
                        EquipMgr.Instance.mOpenEquipType = EquipRoleTypeE.Role;
                        MsgEquipment.SendFindRoleEquip(true);
                        strengthen_close(string.Empty);
                        break;

                    case "xiaojingling":
                        WingTapFrame.Register();
                        App.game.guiMgr.ShowFrame("WinTap");
						// Same as wing, plus the WinTap_Jingling event sent after the screen is
						// shown.
						App.game.guiMgr.sendEvnet("WinTap_Jingling", string.Empty);
                        strengthen_close(string.Empty);
                        break;

                    default: 
                        break;
                }
			}
		}
	}
}
