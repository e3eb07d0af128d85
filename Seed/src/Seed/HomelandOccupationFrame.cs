/*
 * Drives the home occupation screen: data from outside arrives through the public setters and add
 * methods, which localize, look up icons and qualities, and push it into the HomelandOccupation
 * view. The view's button events come back as string messages to the handlers registered in
 * RegisterEvents. The player fills up to three pet slots. fightStart then reads the filled slots
 * back from the view and sends their ids with the target id and the isOccupy mode that
 * setOccupationState set earlier. Own pet rows are buffered in allPets, and setMyPetListItem must
 * run after the addPetInfo calls to sort them and fill the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using homeland;

namespace Seed
{
	class HomelandOccupationFrame : GUIFrame
	{
		/// <summary>
		/// Set in RegisterEvents and cleared in UnRegisteEvents, so it is null whenever the frame
		/// is not registered.
		/// </summary>
		public static HomelandOccupationFrame Instance;
		/// <summary>
		/// Rows gathered by addPetInfo; setMyPetListItem reorders this list in place before showing
		/// it.
		/// </summary>
		private	List<HomelandPetInfo> allPets = new List<HomelandPetInfo>();
		/// <summary>
		/// Mode chosen by setOccupationState; it picks the button label and is sent with every
		/// fight request.
		/// </summary>
		private bool isOccupy = false;
		/// <summary>
		/// Kept in a field so the confirmation callback can send the same target that fightStart
		/// parsed.
		/// </summary>
		private long targetID;

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<HomelandOccupationFrame>("HomelandOccupation");
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("HomelandOccupation");
		}

		public override void RegisterEvents()
		{
			Instance = this;

			App.game.guiMgr.RegisterEvent("HomelandOccupation_selectpet", selectPet);
			App.game.guiMgr.RegisterEvent("HomelandOccupation_cancleselectpet", cancleSelectPet);
			App.game.guiMgr.RegisterEvent("HomelandOccupation_fightstart", fightStart);
			App.game.guiMgr.RegisterEvent("HomelandOccupation_close", occupationClose);
		}

		public override void UnRegisteEvents()
		{
			Instance = null;

			App.game.guiMgr.UnRegisterEvent("HomelandOccupation_selectpet");
			App.game.guiMgr.UnRegisterEvent("HomelandOccupation_cancleselectpet");
			App.game.guiMgr.UnRegisterEvent("HomelandOccupation_fightstart");
			App.game.guiMgr.UnRegisterEvent("HomelandOccupation_close");
		}

		void selectPet(string msg)
		{
			List<int> ids = getSelectPetID(HomelandOccupation.Instance.myPets);
			// This limit check runs before the toggle below, so with three slots filled a tap on
			// an already selected pet shows the tip rather than removing it.
			if(ids.Count >= 3)
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000082));
				return;
			}

			// msg is the pet id as decimal text; int.Parse throws on anything else.
			int petId = int.Parse(msg);
			// A pet that is not free is ignored without any tip.
			if(!HomelandOccupation.Instance.ifTargetPetFree(petId))
			{
				return;
			}

			// A pet already in a slot is taken out again; any other free pet is put into a slot.
			if(HomelandOccupation.Instance.ifContainTargetItem(petId))
			{
				cancleSelectPet(msg);
			}
			else
			{
				HomelandOccupation.Instance.selectItem(petId);
			}
		}

		void cancleSelectPet(string msg)
		{
			// An empty message is ignored before parsing.
			if(string.IsNullOrEmpty(msg))
			{
				return;
			}

			int id = int.Parse(msg);
			HomelandOccupation.Instance.cancleSelectItem(id);
		}

		void fightStart(string msg)
		{
			// Stored before the slot check so that fightStartConfirm can reuse it later.
			targetID = long.Parse(msg);

			List<int> ids = getSelectPetID(HomelandOccupation.Instance.myPets);
			// All three slots must be filled; for example, two filled slots give ids.Count 2, so
			// the tip shows and nothing is sent.
			if(ids.Count < 3)
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000057));
				return;
			}

			if(isOccupy)
			{
				string content = string.Empty;
				if(string.IsNullOrEmpty(content))
				{
					// Only the first three slot ids are sent, followed by closeFrame, which closes
					// and unregisters this screen.
					MsgHomeland.HomelandFightStart(targetID, ids[0], ids[1], ids[2], isOccupy);
					closeFrame();
				}
				else
				{
					SelectDialogFrame.SelectDisplay(content, "", App.game.multiLangMgr.GetText("cancel"), App.game.multiLangMgr.GetText("sure"), fightStartConfirm);
				}
			}
			else
			{
				MsgHomeland.HomelandFightStart(long.Parse(msg), ids[0], ids[1], ids[2], isOccupy);
				closeFrame();
			}
		}

		/// <summary>
		/// Callback of the selection dialog. Choices 1 and 2 both close and unregister the dialog,
		/// only choice 2 sends the fight, and any other value does nothing.
		/// </summary>
		void fightStartConfirm(int choice)
		{
			if(choice == 1)
			{
				App.game.guiMgr.CloseFrame("SelectDialog");
				App.game.guiMgr.UnRegisterFrame("SelectDialog");
			}
			else if(choice == 2)
			{
				App.game.guiMgr.CloseFrame("SelectDialog");
				App.game.guiMgr.UnRegisterFrame("SelectDialog");
				// The slots are read again here, so the request uses what the view holds at
				// confirmation time.
				List<int> ids = getSelectPetID(HomelandOccupation.Instance.myPets);
				MsgHomeland.HomelandFightStart(targetID, ids[0], ids[1], ids[2], isOccupy);
				closeFrame();
			}
		}

		/// <summary>
		/// Slots with an ItemID of zero or below count as empty (the guard screen's slots too).
		/// </summary>
		public static List<int>  getSelectPetID(List<HomelandPetItem> slots)
		{
			List<int> ids = new List<int>();
			foreach (HomelandPetItem item in slots) 
			{
				if(item.ItemID > 0)
				{
					ids.Add (item.ItemID);
				}
			}
			return ids;
		}

		void occupationClose(string msg)
		{
			closeFrame();
		}

		void closeFrame()
		{
            // The frame is closed first and then unregistered.
            App.game.guiMgr.CloseFrame("HomelandOccupation");
			UnRegister();
		}

		public void setOccupationState(bool occupy)
		{
			isOccupy = occupy;
			// Label text ids: 10000032 when occupying; otherwise 10000096 at the player's own home
			// and 10000034 elsewhere.
			if(isOccupy)
			{
				HomelandOccupation.Instance.setButtonName(App.game.multiLangMgr.GetText(10000032));
			}
			else
			{
				if(HomelandFrame.Instance.isMyHome())
				{
					HomelandOccupation.Instance.setButtonName(App.game.multiLangMgr.GetText(10000096));
				}
				else
				{
					HomelandOccupation.Instance.setButtonName(App.game.multiLangMgr.GetText(10000034));
				}
			}
		}

		public void setEnemyName(string name)
		{
			// The enemy name is inserted into localized text 10000040 before display.
			string text = App.game.multiLangMgr.GetText(10000040, name);
			HomelandOccupation.Instance.setEnemyName(text);
		}

		public void setOccupationID(int id)
		{
			HomelandOccupation.Instance.setOccupationEventId(id);
		}

		public void addPetInfo(int id, int quality, int combat, HomePetStatus state)
		{
			// Only buffered here; nothing reaches the view until setMyPetListItem.
			allPets.Add(createPetInfo(id, quality, combat, state));
		}

		/// <summary>
		/// A pet of the list as the home screens show it (the guard screen's too).
		/// </summary>
		public static HomelandPetInfo createPetInfo(int id, int quality, int combat, HomePetStatus state)
		{
			HomelandPetInfo info = new HomelandPetInfo();
			info.id = id;
			info.icon = CommonTools.getPetIcon(id);
			info.quality = CommonTools.getPetQuality(id, quality);
			info.combat = combat;
			info.state = getHomePetState(state);
			return info;
		}

		public void setMyPetListItem()
		{
			// Sorting rewrites allPets itself; each remaining row is then added to the scroll view
			// in that order.
			sortPetList(allPets);
			foreach (HomelandPetInfo petInfo in allPets)
			{
				HomelandOccupation.Instance.addItemToScrollView(petInfo.id, petInfo.icon, petInfo.quality, petInfo.combat, petInfo.state);
			}
		}

		/// <summary>
		/// Reorders the list as free, then at home, then occupying. Pets with state -1 from an
		/// unknown status are dropped from allPets (the guard screen's list too).
		/// </summary>
		public static void sortPetList(List<HomelandPetInfo> allPets)
		{
			List<HomelandPetInfo> free = new List<HomelandPetInfo>();
			List<HomelandPetInfo> atHome = new List<HomelandPetInfo>();
			List<HomelandPetInfo> atAction = new List<HomelandPetInfo>();

			foreach(HomelandPetInfo info in allPets)
			{
				// A state matches at most one of these checks, and each bucket keeps input order;
				// for example, states [2,0,3,0] end up as [0,0,3,2].
				if(info.state == 0)
				{
					free.Add(info);
				}
				if(info.state == 3)
				{
					atHome.Add(info);
				}
				if(info.state == 2) 
				{
					atAction.Add(info);
				}
			}

			// The list is cleared only after the buckets hold references to every kept row.
			allPets.Clear();
			foreach (HomelandPetInfo info in free) {
				allPets.Add(info);
			}
            foreach (HomelandPetInfo info in atHome) {
				allPets.Add(info);
			}
			foreach (HomelandPetInfo info in atAction) {
				allPets.Add(info);
			}

		}

		public void addEnemyPetItem(int id, int quality, int combat)
		{
			// Enemy pets are not buffered or sorted; each goes straight into the enemy list.
			HomelandOccupation.Instance.addItemToEnemyPetList(id, CommonTools.getPetIcon(id), CommonTools.getPetQuality(id, quality), combat);
		}

		public static int getHomePetState(HomePetStatus state)
		{
			// These numbers are the states that sortPetList buckets: free 0, occupation 2, home 3.
			switch(state)
			{
			case HomePetStatus.HPS_Free:
				return 0;
			case HomePetStatus.HPS_Occupation:
				return 2;
			case HomePetStatus.HPS_Home:
				return 3;
			default:
				return -1;
			}
		}

	}
}
