/*
 * Lets the player donate gold, blue diamonds or a configured token item to their guild, and
 * previews what each donation returns. Start loads, for each currency, a list of allowed amounts
 * and three exchange factors from config, then fills the labels of the MyGuildContribute view. The
 * add and cut events step an index through each amount list and refresh the preview, while the
 * contribute event records the chosen type and amount and sends the request. ContributeResponse
 * must come after that send, because it recomputes the rewards from the recorded values, applies
 * them to MyGuildMgr and refreshes the labels. Resource labels follow user sync and bag updates
 * while events are registered.
 */
using UnityEngine;
using System;

namespace Seed
{
	class MyGuildContributeFrame : GUIFrame
	{
        /// <summary>
        /// The values 1, 2 and 3 match the numeric msg strings of the add, cut and contribute
        /// events and the values stored in ContributeType.
        /// </summary>
        public enum PayType : int
        {
            gold = 1,
            diamond = 2,
            token = 3,
        };

		#region Public
		
		static public MyGuildContributeFrame Instance = null;


		static public void Register()
		{
			App.game.guiMgr.RegisterFrame<MyGuildContributeFrame>("MyGuildContribute");
            App.game.guiMgr.ShowFrame("MyGuildContribute");
		}

		static public void UnRegister()
		{
            App.game.guiMgr.CloseFrame("MyGuildContribute");
            App.game.guiMgr.UnRegisterFrame("MyGuildContribute");
		}

		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent ("MyGUIldContribute_Close", MyGUIldContribute_Close);
			App.game.guiMgr.RegisterEvent ("MyGUIldContribute_Add", MyGUIldContribute_Add);
			App.game.guiMgr.RegisterEvent ("MyGUIldContribute_Cuts", MyGUIldContribute_Cuts);
			App.game.guiMgr.RegisterEvent ("MyGUIldContribute_Contribute", MyGUIldContribute_Contribute);
            // The frame's own close action goes to the same handler as the close button event, so
            // both paths unregister the frame.
            App.game.guiMgr.RegisterCloseEvent("MyGuildContribute", MyGUIldContribute_Close);

            // These listeners are added here and removed in UnRegisteEvents; they keep the owned
            // gold, diamond and token labels in step with sync and bag updates.
            App.game.localUserData.RegisterSyncLab(UpdateResLab);
            BagMgr.Instance.RegisterUpdateItem(UpdateResItemLab);
		}

		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent ("MyGUIldContribute_Close");
			App.game.guiMgr.UnRegisterEvent ("MyGUIldContribute_Add");
			App.game.guiMgr.UnRegisterEvent ("MyGUIldContribute_Cuts");
			App.game.guiMgr.UnRegisterEvent ("MyGUIldContribute_Contribute");
            App.game.guiMgr.UnRegisterCloseEvent("MyGuildContribute");

            App.game.localUserData.UnRegisterSyncLab(UpdateResLab);
            BagMgr.Instance.UnRegisterUpdateItem(UpdateResItemLab);
		}

        //点击关闭button
        public void CloseDialog()
        {
            UnRegister();
        }
        #endregion
		#region Private

        /// <summary>
        /// Each currency keeps a bracket of allowed donation amounts, a level that indexes into it,
        /// a divisor that turns an amount into whole units, and guild money and contribution
        /// multipliers.
        /// </summary>
        int[] goldBracket;
        int goldLevel;
        int goldExchangeBase;
        int goldExchangeGuildMoneyBase;
        int goldExchangeGuildContributeBase;

        int[] diamondBracket;
        int diamondLevel;
        int diamondExchangeBase;
        int diamondExchangeGuildMoneyBase;
        int diamondExchangeGuildContributeBase;

        /// <summary>
        /// Id of the bag item counted as the token currency; UpdateResItemLab reacts only to this
        /// id.
        /// </summary>
        int tokenItemId;
        int[] tokenBracket;
        int tokenLevel;
        int tokenExchangeBase;
        int tokenExchangeGuildMoneyBase;
        int tokenExchangeGuildContributeBase;

        /// <summary>
        /// The contribute event sets these and ContributeResponse reads them. They hold the last
        /// requested type (1 to 3) and amount, so the reply is priced from the amount actually sent
        /// even if the level changes in the meantime.
        /// </summary>
        int ContributeType;//贡献类型
        int ContributeNumber;

        public override void Start()
		{
            base.Start();
            tokenItemId = int.Parse(SysDef.GetConfig("guild_contribute_token_itemid"));

            MyGuildContribute.Instance.goldLab.text = App.game.localUserData.Coin.ToString();
            MyGuildContribute.Instance.diamondLab.text = App.game.localUserData.Diaminds_Blue.ToString();
            MyGuildContribute.Instance.tokenLab.text = BagMgr.Instance.GetItemNumById(tokenItemId).ToString();
            // Shows contributionTime against contributionTimeMax from MyGuildMgr;
            // ContributeResponse refreshes this after each donation.
            MyGuildContribute.Instance.SetTime(MyGuildMgr.Instance.contributionTime, MyGuildMgr.Instance.contributionTimeMax);
            // A bracket string such as "100,500,1000" becomes {100, 500, 1000}. Any non-integer
            // part makes int.Parse throw, and the bracket needs at least one entry because level 0
            // is used as an index straight away.
            goldBracket = Array.ConvertAll(SysDef.GetConfig("guild_contribute_gold_bracket").Split(','), (string s) => { return int.Parse(s); });
            goldLevel = 0;
            MyGuildContribute.Instance.goldNumbLab.text = goldBracket[goldLevel].ToString();
            // The exchange config holds three comma-separated parts in the order divisor, guild
            // money multiplier, contribution multiplier; it is looked up and split once for each
            // part.
            goldExchangeBase = int.Parse(SysDef.GetConfig("guild_contribute_gold_exchange").Split(',')[0]);
            goldExchangeGuildMoneyBase = int.Parse(SysDef.GetConfig("guild_contribute_gold_exchange").Split(',')[1]);
            goldExchangeGuildContributeBase = int.Parse(SysDef.GetConfig("guild_contribute_gold_exchange").Split(',')[2]);
            MyGuildContribute.Instance.getContByGoldLab.text = (ExchangeContribute(goldBracket[goldLevel], PayType.gold)).ToString();

            diamondBracket = Array.ConvertAll(SysDef.GetConfig("guild_contribute_diamond_bracket").Split(','), (string s) => { return int.Parse(s); });
            diamondLevel = 0;
            MyGuildContribute.Instance.diamondNumbLab.text = diamondBracket[diamondLevel].ToString();
            diamondExchangeBase = int.Parse(SysDef.GetConfig("guild_contribute_diamond_exchange").Split(',')[0]);
            diamondExchangeGuildMoneyBase = int.Parse(SysDef.GetConfig("guild_contribute_diamond_exchange").Split(',')[1]);
            diamondExchangeGuildContributeBase = int.Parse(SysDef.GetConfig("guild_contribute_diamond_exchange").Split(',')[2]);
            MyGuildContribute.Instance.getContByDiamondLab.text = (ExchangeContribute(diamondBracket[diamondLevel], PayType.diamond)).ToString();

            tokenBracket = Array.ConvertAll(SysDef.GetConfig("guild_contribute_token_bracket").Split(','), (string s) => { return int.Parse(s); });
            tokenLevel = 0;
            MyGuildContribute.Instance.tokenNumbLab.text = tokenBracket[tokenLevel].ToString();
            tokenExchangeBase = int.Parse(SysDef.GetConfig("guild_contribute_token_exchange").Split(',')[0]);
            tokenExchangeGuildMoneyBase = int.Parse(SysDef.GetConfig("guild_contribute_token_exchange").Split(',')[1]);
            tokenExchangeGuildContributeBase = int.Parse(SysDef.GetConfig("guild_contribute_token_exchange").Split(',')[2]);
            MyGuildContribute.Instance.getContByTokenLab.text = (ExchangeContribute(tokenBracket[tokenLevel], PayType.token)).ToString();

            MyGuildContribute.Instance.guildLevel.text = MyGuildMgr.Instance.MyGuildLevel.ToString();
            MyGuildContribute.Instance.guildMoney.text = MyGuildMgr.Instance.GuildMoney.ToString();
            MyGuildContribute.Instance.contributeLab.text = MyGuildMgr.Instance.MyContribution.ToString();
            MyGuildContribute.Instance.contributesLab.text = MyGuildMgr.Instance.MyContributions.ToString();

        }
        /// <summary>
        /// Prices a donation in contribution points. The amount is integer-divided by the
        /// currency's divisor to get whole units, so 150 with divisor 100 gives 1. The unit count,
        /// capped at the row count of s_sociaty_contribution_info, picks the row whose gold, money
        /// or token rate applies, while the uncapped count is the multiplier. Example: 1000 gold,
        /// divisor 100, multiplier 2 and a 5-row table give temp 10, row 5, and a result of 2 × 10
        /// × row 5's gold rate. The decimal-then-int conversion drops any fraction, and an unknown
        /// type yields 0.
        /// </summary>
        private int ExchangeContribute(int resValue, PayType type)
        {
            if (type == PayType.gold)
            {
                // A divisor of 0 from config throws DivideByZeroException here.
                int temp = resValue / goldExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(goldExchangeGuildContributeBase * temp * s_sociaty_contribution_info.GetDataById(count).gold);
            }
            else if (type == PayType.diamond)
            {
                int temp = resValue / diamondExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(diamondExchangeGuildContributeBase * temp * s_sociaty_contribution_info.GetDataById(count).money);
            }
            else if (type == PayType.token)
            {
                int temp = resValue / tokenExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(tokenExchangeGuildContributeBase * temp * s_sociaty_contribution_info.GetDataById(count).token);
            }
            return 0;
        }

        /// <summary>
        /// Uses the same pricing as ExchangeContribute but with the guild money multiplier, so for
        /// a given amount both rewards share the unit count and the table row.
        /// </summary>
        private int ExchangeGuildMoney(int resValue, PayType type)

        {
            if (type == PayType.gold)
            {
                int temp = resValue / goldExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(goldExchangeGuildMoneyBase * temp * s_sociaty_contribution_info.GetDataById(count).gold);
            }
            else if (type == PayType.diamond)
            {
                int temp = resValue / diamondExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(diamondExchangeGuildMoneyBase * temp * s_sociaty_contribution_info.GetDataById(count).money);
            }
            else if (type == PayType.token)
            {
                int temp = resValue / tokenExchangeBase;
                int count = temp;
                if (count > s_sociaty_contribution_info.GetDataCount())
                {
                    count = s_sociaty_contribution_info.GetDataCount();
                }
                return (int)(decimal)(tokenExchangeGuildMoneyBase * temp * s_sociaty_contribution_info.GetDataById(count).token);
            }
            return 0;
        }
 
		public override void Update ()
		{
			base.Update ();
		}
		private void MyGUIldContribute_Close (string msg)
		{
            CloseDialog();
		}

		/// <summary>
		/// msg selects the currency (1 gold, 2 diamond, 3 token) and moves its level one step up
		/// the bracket. At the top, the level is clamped back and the method returns before
		/// touching the labels, which already show the top amount. For example, with a 3-entry
		/// bracket, level 2 becomes 3, is reset to 2, and nothing redraws. Other numbers do
		/// nothing, and a non-numeric msg makes int.Parse throw.
		/// </summary>
		private void MyGUIldContribute_Add (string msg)
		{
            int type = int.Parse(msg);
            if (type == 1)
            {
                goldLevel++;
                if (goldLevel >= goldBracket.Length)
                {
                    goldLevel = goldBracket.Length - 1;
                    return;
                }
                MyGuildContribute.Instance.goldNumbLab.text = goldBracket[goldLevel].ToString();
                MyGuildContribute.Instance.getContByGoldLab.text = (ExchangeContribute(goldBracket[goldLevel], PayType.gold)).ToString();
            }
            else if (type == 2)
            {
                diamondLevel++;
                if (diamondLevel >= diamondBracket.Length)
                {
                    diamondLevel = diamondBracket.Length - 1;
                    return;
                }
                MyGuildContribute.Instance.diamondNumbLab.text = diamondBracket[diamondLevel].ToString();
                MyGuildContribute.Instance.getContByDiamondLab.text = (ExchangeContribute(diamondBracket[diamondLevel], PayType.diamond)).ToString();
            }
            else if (type == 3)
            {
                tokenLevel++;
                if (tokenLevel >= tokenBracket.Length)
                {
                    tokenLevel = tokenBracket.Length - 1;
                    return;
                }
                MyGuildContribute.Instance.tokenNumbLab.text = tokenBracket[tokenLevel].ToString();
                MyGuildContribute.Instance.getContByTokenLab.text = (ExchangeContribute(tokenBracket[tokenLevel], PayType.token)).ToString();
            }
		}

		/// <summary>
		/// Mirrors the add handler: it steps the level down, and at 0 it restores the level and
		/// returns without redrawing.
		/// </summary>
		private void MyGUIldContribute_Cuts (string msg)
		{
            int type = int.Parse(msg);
            if (type == 1)
            {

                goldLevel--;
                if (goldLevel < 0)
                {
                    goldLevel = 0;
                    return;
                }
                MyGuildContribute.Instance.goldNumbLab.text = goldBracket[goldLevel].ToString();
                MyGuildContribute.Instance.getContByGoldLab.text = (ExchangeContribute(goldBracket[goldLevel], PayType.gold)).ToString();
            }
            else if (type == 2)
            {
                diamondLevel--;
                if (diamondLevel < 0)
                {
                    diamondLevel = 0;
                    return;
                }
                MyGuildContribute.Instance.diamondNumbLab.text = diamondBracket[diamondLevel].ToString();
                MyGuildContribute.Instance.getContByDiamondLab.text = (ExchangeContribute(diamondBracket[diamondLevel], PayType.diamond)).ToString();
            }
            else if (type == 3)
            {
                tokenLevel--;
                if (tokenLevel < 0)
                {
                    tokenLevel = 0;
                    return;
                }
                MyGuildContribute.Instance.tokenNumbLab.text = tokenBracket[tokenLevel].ToString();
                MyGuildContribute.Instance.getContByTokenLab.text = (ExchangeContribute(tokenBracket[tokenLevel], PayType.token)).ToString();
            }
		}

		/// <summary>
		/// Records the type and the currently selected bracket amount, then sends the request with
		/// the matching item type; rewards are applied only when ContributeResponse runs. A number
		/// outside 1 to 3 still overwrites ContributeType but sends nothing and leaves
		/// ContributeNumber unchanged.
		/// </summary>
		private void MyGUIldContribute_Contribute (string msg)
		{
            int temp = int.Parse(msg);
            ContributeType = temp;
            if (temp == 1)
            {
                ContributeNumber = goldBracket[goldLevel];
                MsgMyGuild.SendContribute(lib.ItemType.coin, goldBracket[goldLevel]);
            }
            else if (temp == 2)
            {
                ContributeNumber = diamondBracket[diamondLevel];
                MsgMyGuild.SendContribute(lib.ItemType.diamond1, diamondBracket[diamondLevel]);
            }
            else if (temp == 3)
            {
                ContributeNumber = tokenBracket[tokenLevel];
                MsgMyGuild.SendContribute(lib.ItemType.item, tokenBracket[tokenLevel]);
            }
		}
        /// <summary>
        /// Only coin and blue diamond syncs refresh labels, and the value is reread from
        /// localUserData rather than taken from the callback arguments.
        /// </summary>
        void UpdateResLab(profile.Sync.SyncType type, int item)
        {
            if (type == profile.Sync.SyncType.Coin)
            {
                MyGuildContribute.Instance.goldLab.text = App.game.localUserData.Coin.ToString();
            }
            else if (type == profile.Sync.SyncType.DiamondBlue)
            {
                MyGuildContribute.Instance.diamondLab.text = App.game.localUserData.Diaminds_Blue.ToString();
            }
        }
        /// <summary>
        /// Bag updates for other items are ignored; num is shown as the new token count.
        /// </summary>
        void UpdateResItemLab(int itemId, int num,int addNum, bool bHide)
        {
            if (itemId == tokenItemId)
            {
                MyGuildContribute.Instance.tokenLab.text = num.ToString();
            }
        }
        /// <summary>
        /// Handles the server reply to the last contribution by pricing ContributeNumber again with
        /// both exchange methods, so the shown rewards follow the same rules as the preview.
        /// MyGuildMgr is updated before the labels are rewritten from it. If ContributeType is
        /// still 0, as it is before any send, both rewards stay 0, but SetContribute and the tip
        /// still run.
        /// </summary>
        public void ContributeResponse()
        {
            int getGuildMoney = 0;
            int getContribute = 0;
            if (ContributeType == 1)
            {
                getGuildMoney = ExchangeGuildMoney(ContributeNumber, PayType.gold);
                getContribute = ExchangeContribute(ContributeNumber, PayType.gold);
            }
            else if (ContributeType == 2)
            {
                getGuildMoney = ExchangeGuildMoney(ContributeNumber, PayType.diamond);
                getContribute = ExchangeContribute(ContributeNumber, PayType.diamond);
            }
            else if(ContributeType == 3)
            {
                getGuildMoney = ExchangeGuildMoney(ContributeNumber, PayType.token);
                getContribute = ExchangeContribute(ContributeNumber, PayType.token);
            }
            MyGuildMgr.Instance.SetContribute(getContribute, getGuildMoney);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(7400439, getGuildMoney.ToString(), getContribute.ToString()));
            MyGuildContribute.Instance.guildMoney.text = MyGuildMgr.Instance.GuildMoney.ToString();
            MyGuildContribute.Instance.contributeLab.text = MyGuildMgr.Instance.MyContribution.ToString();
            MyGuildContribute.Instance.contributesLab.text = MyGuildMgr.Instance.MyContributions.ToString();
			// Only gold and diamond donations advance contributionTime; token donations leave the
			// count shown by SetTime unchanged.
			if (ContributeType != 3) {
				MyGuildMgr.Instance.contributionTime++;
			}
            MyGuildContribute.Instance.SetTime(MyGuildMgr.Instance.contributionTime, MyGuildMgr.Instance.contributionTimeMax);
        }
		#endregion
	}
}
