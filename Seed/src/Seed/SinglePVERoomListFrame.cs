/*
 * Lists the open rooms of the current single stage in pages and shows the local player's role
 * model beside them. Start reads the page size from config, builds the model from the local user's
 * career and equipment, and hooks up ModelControl so dragging rotates the model. addRooms filters
 * CounterpartMgr's rooms by SinglePVEEnterFrame.mapID and fills the first page. The arrow buttons
 * call pageNext and pageFront, which refill the same slots from an offset worked out from
 * currentPageNo. Create, join and refresh go through MsgCounterpart, while hideRoom is toggled
 * locally and passed along when a room is created.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
	internal class SinglePVERoomListFrame : GUIFrame
	{
		public override void RegisterEvents()
		{
			SinglePVERoomListFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_createRoom", new GUIMgr.ButtonEvent(this.SinglePVERoomList_createRoom));
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_enterRoom", new GUIMgr.ButtonEvent(this.SinglePVERoomList_enterRoom));
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_refreshRoom", new GUIMgr.ButtonEvent(this.SinglePVERoomList_refreshRoom));
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_hideRoom", new GUIMgr.ButtonEvent(this.SinglePVERoomList_hideRoom));
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_arrow", new GUIMgr.ButtonEvent(this.SinglePVERoomList_arrow));
			App.game.guiMgr.RegisterEvent("SinglePVERoomList_close", new GUIMgr.ButtonEvent(this.SinglePVERoomList_close));
		}

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<SinglePVERoomListFrame>("SinglePVERoomList");
			App.game.guiMgr.ShowFrame("SinglePVERoomList", false);
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_createRoom");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_enterRoom");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_refreshRoom");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_hideRoom");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_arrow");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoomList_close");
			SinglePVERoomListFrame.Instance = null;
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("SinglePVERoomList", false);
		}

		public override void Start()
		{
			// The page size is read from the config row named pve_room_list_num before base.Start
			// runs. When no row matches, roomPageCount keeps its current static value, which is 20
			// at first.
			List<s_config_info.s_config_info_data> dataByQuery = s_config_info.GetDataByQuery(new string[]
			{
				"name"
			}, new string[]
			{
				"=="
			}, new string[]
			{
				"pve_room_list_num"
			});
			bool flag = dataByQuery.Count > 0;
			if (flag)
			{
				SinglePVERoomListFrame.roomPageCount = int.Parse(dataByQuery[0].number);
			}
			base.Start();
			MsgCounterpart.isSingle = true;
			this.InitUI();
			// Points the shared ProfileModelControl at this frame's rotation handler, replacing
			// whatever delegate it held.
			ProfileModelControl.Instance.ModelControl = new delModelControl(this.ModelControl);
		}

		private void SinglePVERoomList_createRoom(string msg)
		{
			MsgCounterpart.CreateRoom(SinglePVEEnterFrame.mapID, this.hideRoom);
		}

		private void SinglePVERoomList_enterRoom(string msg)
		{
			// An empty message means no room was chosen, so tip 21000015 is shown instead of
			// joining. Otherwise the id must parse as an int.
			if (string.IsNullOrEmpty(msg))
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000015, null));
			}
			else
			{
				MsgCounterpart.JoinRoom(int.Parse(msg));
			}
		}

		private void SinglePVERoomList_refreshRoom(string msg)
		{
			// Refresh returns to page 1 and empties the slots before asking the server for a new
			// list.
			this.currentPageNo = 1;
			this.clearRooms();
			MsgCounterpart.RequestRoomList();
		}

		private void SinglePVERoomList_hideRoom(string msg)
		{
			this.hideRoom = !this.hideRoom;
			SinglePVERoomList.Instance.setChooseEffectActive(this.hideRoom);
		}

		private void SinglePVERoomList_arrow(string msg)
		{
			// The view's page moves first, then this frame refills the slots and updates
			// currentPageNo. A message other than "right" or "left" does nothing.
			if (msg == "right")
			{
				SinglePVERoomList.Instance.pageNext();
				this.pageNext();
			}
			if (msg == "left")
			{
				SinglePVERoomList.Instance.pageFront();
				this.pageFront();
			}
		}

		private void SinglePVERoomList_close(string msg)
		{
			this.close();
		}

		public void close()
		{
			bool flag = SinglePveMap.Instance != null;
			if (flag)
			{
				SinglePveMap.Instance.moveFlag = false;
			}
			App.game.guiMgr.CloseFrame("SinglePVERoomList");
			SinglePVERoomListFrame.UnRegister();
		}

		private void ModelControl(Vector2 delta)
		{
			bool flag = this.model != null;
			if (flag)
			{
				// Only the yaw changes: a horizontal drag of delta.x = 5 lowers the y angle by 5
				// degrees, and pitch and roll are set back to 0.
				float y = this.model.baseModel.transform.eulerAngles.y - delta.x;
				this.model.baseModel.transform.eulerAngles = new Vector3(0f, y, 0f);
			}
		}

		public void InitUI()
		{
			SinglePVERoomList.Instance.setRoleName(App.game.localUserData.Nickname);
			SinglePVERoomList.Instance.setRoleLevel(App.game.localUserData.Level.ToString());
			string animation = string.Empty;
			int animationType = 0;
			int career = App.game.localUserData.Career;
			// Careers 1 to 4 each pick a base animation and an animation type; any other career
			// leaves an empty animation name and type 0.
			if (career != 4)
			{
				switch (career)
				{
				case 1:
					animation = "ch_pc_hou_base";
					animationType = 2;
					break;
				case 2:
					animation = "ch_pc_hu_base";
					animationType = 1;
					break;
				case 3:
					animation = "ch_pc_tu_base";
					animationType = 1;
					break;
				}
			}
			else
			{
				animation = "ch_pc_niu_base";
				animationType = 3;
			}
			int fashionChest = App.game.localUserData.fashionChest;
			int fashionWeapon = App.game.localUserData.fashionWeapon;
			int career2 = App.game.localUserData.Career;
			string strAnimation = animation;
			int head = App.game.localUserData.head;
			int chest = App.game.localUserData.chest;
			int ring = App.game.localUserData.ring;
			int shoes = App.game.localUserData.shoes;
			int necklace = App.game.localUserData.necklace;
			int weapon = App.game.localUserData.weapon;
			int animationType2 = animationType;
			int wingLv = App.game.localUserData.wingLv;
			this.model = CommonTools.createRoleModel(fashionChest, fashionWeapon, career2, strAnimation, head, chest, ring, shoes, necklace, weapon, animationType2, wingLv);
			GUIModel component = SinglePVERoomList.Instance.Model.GetComponent<GUIModel>();
			bool flag = null != component;
			if (flag)
			{
				component.UpCount = 0;
			}
			// Position and scale are local to the view's Model transform, while the 170 degree
			// rotation is set in world space through eulerAngles.
			this.model.baseModel.transform.parent = SinglePVERoomList.Instance.Model;
			this.model.baseModel.transform.localPosition = new Vector3(-10f, -130f, 380f);
			this.model.baseModel.transform.localScale = new Vector3(110f, 110f, 110f);
			this.model.baseModel.transform.eulerAngles = new Vector3(0f, 170f, 0f);
			// roomTitle is the stage name stored by SinglePVEEnterFrame.setCustomInfo.
			this.setTitle(SinglePVERoomListFrame.roomTitle);
		}

		public void setTitle(string title)
		{
			SinglePVERoomList.Instance.setTitle(title);
		}

		public void addRooms()
		{
			CounterpartMgr.Instance.selectSingleRoom(SinglePVEEnterFrame.mapID);
			int count = CounterpartMgr.Instance.selectRooms.Count;
			// The page count rounds up and is at least 1: 45 rooms at 20 per page gives 3, and 0
			// rooms gives 1.
			int num = Mathf.CeilToInt((float)count * 1f / (float)SinglePVERoomListFrame.roomPageCount);
			bool flag = num < 1;
			if (flag)
			{
				num = 1;
			}
			SinglePVERoomList.Instance.setRoomNum(num);
			// Exactly roomPageCount slots are added; slots past the room count get id 0, empty
			// text and roomVisible false.
			for (int i = 0; i < SinglePVERoomListFrame.roomPageCount; i++)
			{
				long num2 = 0L;
				string strHeadPath = string.Empty;
				string roomMasterName = string.Empty;
				string roomMasterLevel = string.Empty;
				int roomRoleCount = 0;
				bool roomCanEnter = false;
				bool roomVisible = false;
				bool flag3 = i < count;
				if (flag3)
				{
					num2 = CounterpartMgr.Instance.selectRooms[i].roomID;
					// The first entry in roles is shown as the room master, and a room accepts
					// entry only while it holds fewer than 4 roles.
					strHeadPath = CounterpartMgr.Instance.selectRooms[i].roles[0].icon;
					roomMasterName = CounterpartMgr.Instance.selectRooms[i].roles[0].name;
					roomMasterLevel = CounterpartMgr.Instance.selectRooms[i].roles[0].level;
					roomRoleCount = CounterpartMgr.Instance.selectRooms[i].roles.Count;
					roomCanEnter = (roomRoleCount < 4);
					roomVisible = true;
				}
				SinglePVERoomList.Instance.addRoomItem(num2, strHeadPath, roomMasterName, roomMasterLevel, roomRoleCount, 4, roomCanEnter, roomVisible);
			}
		}

		public void pageNext()
		{
			int count = CounterpartMgr.Instance.selectRooms.Count;
			for (int i = 0; i < SinglePVERoomListFrame.roomPageCount; i++)
			{
				long num = 0L;
				string strHeadPath = string.Empty;
				string roomMasterName = string.Empty;
				string roomMasterLevel = string.Empty;
				int roomRoleCount = 0;
				bool roomCanEnter = false;
				bool roomVisible = false;
				// currentPageNo is the 1-based page on screen, so roomPageCount * currentPageNo is
				// the first index of the next page. On page 1 with 20 per page, the slots take
				// rooms 20 to 39, then currentPageNo becomes 2.
				bool flag2 = i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo < count;
				if (flag2)
				{
					num = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo].roomID;
					strHeadPath = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo].roles[0].icon;
					roomMasterName = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo].roles[0].name;
					roomMasterLevel = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo].roles[0].level;
					roomRoleCount = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * this.currentPageNo].roles.Count;
					roomCanEnter = (roomRoleCount < 4);
					roomVisible = true;
				}
				// Existing slots are rewritten by index with resetRoomItem, unlike addRooms, which
				// adds them.
				SinglePVERoomList.Instance.resetRoomItem(i, num, strHeadPath, roomMasterName, roomMasterLevel, roomRoleCount, 4, roomCanEnter, roomVisible);
			}
			this.currentPageNo++;
		}

		public void pageFront()
		{
			int count = CounterpartMgr.Instance.selectRooms.Count;
			for (int i = 0; i < SinglePVERoomListFrame.roomPageCount; i++)
			{
				long num = 0L;
				string strHeadPath = string.Empty;
				string roomMasterName = string.Empty;
				string roomMasterLevel = string.Empty;
				int roomRoleCount = 0;
				bool roomCanEnter = false;
				bool roomVisible = false;
				// Going back subtracts 2 from the current page to reach the previous page's
				// 0-based number. On page 3 with 20 per page, the slots take rooms 20 to 39 and
				// currentPageNo becomes 2.
				bool flag2 = i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2) < count;
				if (flag2)
				{
					num = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2)].roomID;
					strHeadPath = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2)].roles[0].icon;
					roomMasterName = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2)].roles[0].name;
					roomMasterLevel = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2)].roles[0].level;
					roomRoleCount = CounterpartMgr.Instance.selectRooms[i + SinglePVERoomListFrame.roomPageCount * (this.currentPageNo - 2)].roles.Count;
					roomCanEnter = (roomRoleCount < 4);
					roomVisible = true;
				}
				SinglePVERoomList.Instance.resetRoomItem(i, num, strHeadPath, roomMasterName, roomMasterLevel, roomRoleCount, 4, roomCanEnter, roomVisible);
			}
			this.currentPageNo--;
		}

		public void clearRooms()
		{
			SinglePVERoomList.Instance.clearRooms();
		}

		private const int roomMemberMaxCount = 4;

		public static SinglePVERoomListFrame Instance;

		/// <summary>
		/// Static, so a value read from config in Start carries over to later openings of the
		/// frame.
		/// </summary>
		private static int roomPageCount = 20;

		public static string roomTitle = string.Empty;

		/// <summary>
		/// The 1-based number of the page currently shown; refresh resets it to 1.
		/// </summary>
		private int currentPageNo = 1;

		private Model model;

		/// <summary>
		/// Public and flipped by the hide button; its value is passed to CreateRoom.
		/// </summary>
		public bool hideRoom;
	}
}
