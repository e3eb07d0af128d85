/*
 * Handles a stage's reward screen. Start binds four role slots, and callers fill the screen
 * through addRewardInfo and addRole before showRewards displays the list and toggles the
 * first-reward marker. Button messages carry ids as strings, which are parsed and sent through
 * MsgCounterpart or MsgFriends. The frame's button methods are named CounterpartThroughReward but
 * are registered under the SinglePVEReward event names.
 */
using UnityEngine;

namespace Seed
{
	internal class SinglePVERewardFrame : GUIFrame
	{
		public override void RegisterEvents()
		{
			SinglePVERewardFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("SinglePVEReward_get", new GUIMgr.ButtonEvent(this.CounterpartThroughReward_get));
			App.game.guiMgr.RegisterEvent("SinglePVEReward_add", new GUIMgr.ButtonEvent(this.CounterpartThroughReward_add));
			App.game.guiMgr.RegisterEvent("SinglePVEReward_select", new GUIMgr.ButtonEvent(this.CounterpartThroughReward_select));
		}

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<SinglePVERewardFrame>("SinglePVEReward");
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("SinglePVEReward_get");
			App.game.guiMgr.UnRegisterEvent("SinglePVEReward_add");
			App.game.guiMgr.UnRegisterEvent("SinglePVEReward_select");
			SinglePVERewardFrame.Instance = null;
			// Both the frame and its view instance are cleared, so neither is reached through
			// Instance after the frame goes away.
			SinglePVEReward.Instance = null;
		}

		public override void Start()
		{
			base.Start();
			// Four role slots are bound under "roles", and addRole writes into them by index.
			SinglePVEReward.Instance.roles = CommonTools.Slots<CounterpartRoleItem>(base.Root, "roles", 4);
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("SinglePVEReward", false);
		}

		private void CounterpartThroughReward_get(string msg)
		{
			// An empty message asks for reward 0; any other value must be a valid integer, or
			// int.Parse throws.
			bool flag = !string.IsNullOrEmpty(msg);
			if (flag)
			{
				MsgCounterpart.RequestGetThroughReward(int.Parse(msg));
			}
			else
			{
				MsgCounterpart.RequestGetThroughReward(0);
			}
		}

		private void CounterpartThroughReward_add(string msg)
		{
			// The message is a role id, parsed as a long; the view is updated before the friend
			// request is sent.
			SinglePVEReward.Instance.hasInviteTargetRole(long.Parse(msg));
			MsgFriends.SendAddFriend(long.Parse(msg));
		}

		private void CounterpartThroughReward_select(string msg)
		{
			SinglePVEReward.Instance.selectItem(msg);
		}

		public void close()
		{
			App.game.guiMgr.CloseFrame("SinglePVEReward");
			SinglePVERewardFrame.UnRegister();
		}

		public void addRewardInfo(int index, int ID, string Icon, string Num, string Name, bool Chip, string Bg, string Rare)
		{
			SinglePVEReward.Instance.addRewardInfo(index, ID, Icon, Num, Name, Chip, Bg, Rare);
		}

		public void addRole(int index, int roleID, string name, int career, int damage, bool friend)
		{
			// career picks the head icon and damage is turned into display text before the view
			// receives them.
			string headIcon = CommonTools.GetHeadIcon(career);
			string text = CommonTools.NumberFormat(damage);
			SinglePVEReward.Instance.addRole(index, roleID, name, headIcon, text, friend);
		}

		public void showRewards(bool isFirstReward)
		{
			SinglePVEReward.Instance.showRewards();
			SinglePVEReward.Instance.setFirstRewardActive(isFirstReward);
		}

		public static SinglePVERewardFrame Instance;
	}
}
