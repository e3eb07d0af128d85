/*
 * Shows the ranking reward list for the activity in the static activityID: Start reads the type-18
 * activity config, adds one gift row per rank_map tier and one reward icon per package entry. Each
 * icon carries a tips string of item id, type, tier index and entry index, which
 * ActivityRewardInstruction_Tooltips parses back to place an item tooltip. activityID has to be
 * set before Register, because Start reads it straight away.
 */
using System;
using Boomlagoon.JSON;
using lib;
using UnityEngine;

namespace Seed
{
	internal class ActivityRewardInstructionFrame : GUIFrame
	{
		public static int activityID;

		public static ActivityRewardInstructionFrame Instance;

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<ActivityRewardInstructionFrame>("ActivityRewardInstruction");
			App.game.guiMgr.ShowFrame("ActivityRewardInstruction", false);
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("ActivityRewardInstruction", false);
		}

		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("ActivityRewardInstruction_Tooltips", new GUIMgr.ButtonEvent(ActivityRewardInstruction_Tooltips));
			App.game.guiMgr.RegisterEvent("ActivityRewardInstruction_Close", new GUIMgr.ButtonEvent(ActivityRewardInstruction_Close));
		}

		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("ActivityRewardInstruction_Tooltips");
			App.game.guiMgr.UnRegisterEvent("ActivityRewardInstruction_Close");
		}

		public override void Start()
		{
			base.Start();
			setReward();
		}

		public override void Update()
		{
			base.Update();
		}

		private void ActivityRewardInstruction_Tooltips(string msg)
		{
			// msg has the form built in setReward: item id, type, row, column.
			string[] array = msg.Split(',');
			int itemId = int.Parse(array[0]);
			int type = int.Parse(array[1]);
			int row = int.Parse(array[2]);
			int column = int.Parse(array[3]);
			// A zero vector means no position was found for that row and column, so no tooltip is
			// shown.
			Vector3 itemTipsPosition = ActivityRewardInstruction.Instance.getItemTipsPosition(row, column);
			if (itemTipsPosition != Vector3.zero)
			{
				ToolTipsMgr.Instance.CreateItemTips(itemId, itemTipsPosition, type);
			}
		}

		private void ActivityRewardInstruction_Close(string msg)
		{
			App.game.guiMgr.CloseFrame("ActivityRewardInstruction");
			// Closes the frame and then unregisters it, which also clears Instance through
			// UnRegisteEvents.
			UnRegister();
		}

		private void setReward()
		{
			JSONArray array = JSONObject.Parse(MsgActivities.getJasonAryByType(18, activityID)).GetArray("rank_map");
			for (int i = 0; i < array.Length; i++)
			{
				JSONArray array2 = JSONObject.Parse(array[i].ToString()).GetArray("rank");
				string str = array2[0].Str;
				string str2 = array2[1].Str;
				// Equal rank bounds use the single-rank text 21000069; otherwise both bounds fill
				// text 21000070, for example "4" and "10".
				string str3 = (!(str == str2)) ? App.game.multiLangMgr.GetText(21000070, str, str2) : App.game.multiLangMgr.GetText(21000069);
				ActivityRewardInstruction.Instance.AddGiftItem(str3);
				JSONArray array3 = JSONObject.Parse(array[i].ToString()).GetArray("package");
				for (int j = 0; j < array3.Length; j++)
				{
					// Each package entry is a type, item id, count array whose values are parsed
					// from strings; a non-numeric value throws.
					JSONArray array4 = JSONArray.Parse(array3[j].ToString());
					int type = int.Parse(array4[0].Str);
					int itemId = int.Parse(array4[1].Str);
					int count = int.Parse(array4[2].Str);
					string qualityBg = CommonTools.GetPackageQualityBg(itemId, type);
					string packageResIconName = CommonTools.GetPackageResIconName(type, itemId);
					string packageResName = CommonTools.GetPackageResName(type, itemId);
					// Row is the tier index i and column the entry index j, which is what
					// getItemTipsPosition receives when the icon is tapped.
					string tipsInput = itemId + "," + type + "," + i + "," + j;
					ActivityRewardInstruction.Instance.addRewardItemOfFirstGift(i, qualityBg, packageResIconName, packageResName, count, tipsInput);
				}
			}
		}
	}
}
