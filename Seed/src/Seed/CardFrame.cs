/*
 * Drives the card draw screen. It fills card slots and draw-option (treat) slots on the Card view
 * from CardMgr data and the s_card_partner_info, s_card_draw_info and s_config_info tables. It
 * turns button events into MsgCard requests. A draw-option slot index taken from a button message
 * maps to draw-table id index + 1 and to a BanquetsType by position, and is stored in
 * CardMgr.CurTreatID before a request is sent. Coin and blue diamond totals in localUserData are
 * checked before requests, and Update copies those totals to labels every frame.
 */
namespace Seed
{
	using System;
	using UnityEngine;
	using card;

	internal class CardFrame : GUIFrame
	{
		public static CardFrame Instance = null;

		/// <summary>
		/// Slot index of the last clicked draw option; -1 until a click, then the parsed button
		/// message.
		/// </summary>
		private int curClickItemIndex = -1;

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<CardFrame>("Card");
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("Card", false);
		}

		public override void RegisterEvents()
		{
			CardFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("Card_All", new GUIMgr.ButtonEvent(this.Card_All));
			App.game.guiMgr.RegisterEvent("Card_PartnerPower", new GUIMgr.ButtonEvent(this.Card_PartnerPower));
			App.game.guiMgr.RegisterEvent("Card_ClickGroupItem", new GUIMgr.ButtonEvent(this.Card_ClickGroupItem));
			App.game.guiMgr.RegisterEvent("Card_Back", new GUIMgr.ButtonEvent(this.Card_Back));
			App.game.guiMgr.RegisterEvent("Card_ClickTenCard", new GUIMgr.ButtonEvent(this.Card_ClickTenCard));
			App.game.guiMgr.RegisterEvent("Card_SendEvent", new GUIMgr.ButtonEvent(this.Card_SendEvent));
		}

		public override void UnRegisteEvents()
		{
			CardFrame.Instance = null;
			App.game.guiMgr.UnRegisterEvent("Card_All");
			App.game.guiMgr.UnRegisterEvent("Card_PartnerPower");
			App.game.guiMgr.UnRegisterEvent("Card_ClickGroupItem");
			App.game.guiMgr.UnRegisterEvent("Card_Back");
			App.game.guiMgr.UnRegisterEvent("Card_ClickTenCard");
			App.game.guiMgr.UnRegisterEvent("Card_SendEvent");
		}

		private void CloseDialog()
		{
			App.game.guiMgr.CloseFrame("Card");
			CardFrame.UnRegister();
		}

		public override void Start()
		{
			base.Start();
			this.InitUI();
		}

		public override void Update()
		{
			base.Update();
			this.UpdateUseInfo();
		}

		public void InitUI()
		{
			Card.Instance.InitUI();
		}

		public void InitTreatItem()
		{
		}

		public void UpdateCard()
		{
			// View slot i shows card i from CardMgr; cards with no partner config entry or no view
			// item are skipped, and their slot keeps what it showed before.
			for (int i = 0; i < CardMgr.Instance.GetCardCount(); i++)
			{
				CardTemp cardByIndex = CardMgr.Instance.GetCardByIndex(i);
				s_card_partner_info.s_card_partner_info_data dataById = s_card_partner_info.GetDataById(cardByIndex.id);
				if (dataById != null)
				{
					CardItem itemByIndex = Card.Instance.GetItemByIndex(i);
					if (itemByIndex != null)
					{
						// Item id is the slot index, not the card's config id.
						itemByIndex.id = i;
						itemByIndex.IconPlayer.spriteName = dataById.cardModel;
						// The atlas sprite's padding is zeroed on every update, with one
						// GetAtlasSprite call per side.
						itemByIndex.IconPlayer.GetAtlasSprite().paddingBottom = 0;
						itemByIndex.IconPlayer.GetAtlasSprite().paddingLeft = 0;
						itemByIndex.IconPlayer.GetAtlasSprite().paddingRight = 0;
						itemByIndex.IconPlayer.GetAtlasSprite().paddingTop = 0;
						itemByIndex.IconCard.spriteName = dataById.cardBackground;
						itemByIndex.IconBg.spriteName = "zydx_card_box01";
						itemByIndex.SetStar(dataById.starNum, dataById.starIcon);
						itemByIndex.Setlvl(dataById.strengthenLevelUp);
					}
				}
			}
		}

		public void UpdateCardByInfo(CardTemp temp)
		{
			s_card_partner_info.s_card_partner_info_data dataById = s_card_partner_info.GetDataById(temp.id);
			if (dataById != null)
			{
				// Only the last slot is written, which fits a card just appended to CardMgr: with
				// 5 cards, slot 4 gets temp's data.
				int index = CardMgr.Instance.GetCardCount() - 1;
				CardItem itemByIndex = Card.Instance.GetItemByIndex(index);
				if (itemByIndex != null)
				{
					itemByIndex.id = index;
					itemByIndex.IconPlayer.spriteName = dataById.cardModel;
					itemByIndex.IconPlayer.GetAtlasSprite().paddingBottom = 0;
					itemByIndex.IconPlayer.GetAtlasSprite().paddingLeft = 0;
					itemByIndex.IconPlayer.GetAtlasSprite().paddingRight = 0;
					itemByIndex.IconPlayer.GetAtlasSprite().paddingTop = 0;
					itemByIndex.IconCard.spriteName = dataById.cardBackground;
					itemByIndex.IconBg.spriteName = "zydx_card_box01";
					itemByIndex.SetStar(dataById.starNum, dataById.starIcon);
					itemByIndex.Setlvl(dataById.strengthenLevelUp);
				}
			}
		}

		public void UpdateTreatItems()
		{
			for (int i = 0; i < CardMgr.Instance.GetTreatListCount(); i++)
			{
				TreatInfo treatByIndex = CardMgr.Instance.GetTreatByIndex(i);
				this.UpdateTreatItem(treatByIndex, false);
			}
		}

		public void UpdateTreatItem(TreatInfo info, bool bfirst = false)
		{
			// The draw table id is info.type and the view slot is type - 1, so type 1 is slot 0;
			// the click handlers use the same offset as curClickItemIndex + 1.
			s_card_draw_info.s_card_draw_info_data dataById = s_card_draw_info.GetDataById(info.type);
			if (dataById != null)
			{
				string iconname = string.Empty;
				string icon_coin = string.Empty;
				string title = string.Empty;
				int num = 0;
				int costGold = 0;
				int num2 = info.type - 1;
				TreatItem treatItemByIndex = Card.Instance.GetTreatItemByIndex(num2);
				BoxCollider boxCollider = null;
				NGUIButtonEvent nguibuttonEvent = null;
				if (treatItemByIndex != null)
				{
					boxCollider = treatItemByIndex.GetComponent<BoxCollider>();
					nguibuttonEvent = treatItemByIndex.TenButton.GetComponent<NGUIButtonEvent>();
					// An active option (bState true) takes its own icon, coin icon and remaining
					// count; an inactive one uses a shared icon and leaves num at 0.
					if (info.bState)
					{
						switch (num2)
						{
						case 0:
							iconname = "zydx_yq06";
							icon_coin = string.Empty;
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							num = info.num;
							costGold = dataById.costGold;
							break;
						case 1:
							iconname = "zydx_yq02";
							icon_coin = string.Empty;
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							num = info.num;
							costGold = dataById.costGold;
							break;
						case 2:
							iconname = "zydx_yq01";
							icon_coin = string.Empty;
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							num = info.num;
							costGold = dataById.costGold;
							break;
						case 3:
							iconname = "zydx_yq03";
							icon_coin = "zydx_tao01";
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							num = info.num;
							costGold = dataById.costGold;
							break;
						case 4:
							iconname = "zydx_yq04";
							icon_coin = "zydx_tao02";
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							num = info.num;
							costGold = dataById.costGold;
							break;
						}
					}
					else
					{
						iconname = "zydx_yq05";
						icon_coin = string.Empty;
						costGold = dataById.costGold;
						title = App.game.multiLangMgr.GetText(dataById.txt, null);
						// Inactive slots 3 and 4 still get a coin icon, while the other three get
						// none.
						switch (num2)
						{
						case 0:
							icon_coin = string.Empty;
							break;
						case 1:
							icon_coin = string.Empty;
							break;
						case 2:
							icon_coin = string.Empty;
							break;
						case 3:
							icon_coin = "zydx_tao03";
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							break;
						case 4:
							icon_coin = "zydx_tao03";
							title = App.game.multiLangMgr.GetText(dataById.txt, null);
							break;
						}
					}
					// CoinObj is hidden first and shown again only in the slot 4 case below.
					Card.Instance.UpdateTreat(num2, iconname, icon_coin, title, costGold, num, info.bState);
					treatItemByIndex.CoinObj.SetActive(false);
					// Slot 0 is never enabled or disabled here; it keeps whatever state
					// UpdateTreat left it in.
					if (num2 != 0)
					{
						// num is 0 for every inactive option and for active ones with no count
						// left. Slot 4 then shows the cost from config entry 21002 in place of the
						// ten button; other slots are greyed out, with their button and collider
						// disabled.
						if (num == 0)
						{
							if (num2 == 4)
							{
								treatItemByIndex.SetIcon("zydx_yq04");
								nguibuttonEvent.gameObject.SetActive(false);
								treatItemByIndex.CoinObj.SetActive(true);
								s_config_info.s_config_info_data dataById2 = s_config_info.GetDataById(21002);
								if (dataById2 != null)
								{
									treatItemByIndex.Coin.text = dataById2.number;
								}
							}
							else
							{
								treatItemByIndex.SetIcon("zydx_yq05");
								nguibuttonEvent.ButtonEnable = false;
								boxCollider.enabled = false;
							}
						}
						else
						{
							// A positive count re-enables the ten button and the slot collider,
							// undoing an earlier disable.
							nguibuttonEvent.gameObject.SetActive(true);
							nguibuttonEvent.ButtonEnable = true;
							boxCollider.enabled = true;
						}
					}
				}
			}
		}

		private void Card_All(string msg)
		{
			// Nothing is sent when there are no cards.
			if (CardMgr.Instance.GetCardCount() == 0)
			{
				return;
			}
			MsgCard.SendExtractCard();
		}

		public void UpdateCardAll()
		{
			for (int i = 0; i < CardMgr.Instance.GetCardCount(); i++)
			{
				CardTemp cardByIndex = CardMgr.Instance.GetCardByIndex(i);
				s_card_partner_info.s_card_partner_info_data dataById = s_card_partner_info.GetDataById(cardByIndex.id);
				// Cards in state 1 and cards without config are skipped. Each remaining card
				// animates either a money item showing its config gold amount or, when gold is
				// zero or less, its card effect.
				if (dataById != null && cardByIndex.state != 1)
				{
					if (dataById.gold > 0)
					{
						moneyitem moneyItemByIndex = Card.Instance.GetMoneyItemByIndex(i);
						moneyItemByIndex.money.text = dataById.gold.ToString();
						moneyItemByIndex.bmove = true;
					}
					else
					{
						CardEffect cardEffectByIndex = Card.Instance.GetCardEffectByIndex(i);
						if (cardEffectByIndex != null)
						{
							cardEffectByIndex.gameObject.SetActive(true);
							cardEffectByIndex.bmove = true;
						}
					}
				}
			}
		}

		private void Card_PartnerPower(string msg)
		{
			// The card info request is sent and the partner material list cleared before this
			// frame closes.
			MsgCard.SendFindCardInfo();
			CardMgr.Instance.ClearPartnerMatItem();
			App.game.guiMgr.CloseFrame("Card");
			CardFrame.UnRegister();
		}

		private void Card_ClickGroupItem(string msg)
		{
			// A full card inventory stops the draw before anything else, including the cost check.
			if (CardMgr.Instance.IsMaxCard())
			{
				CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(10267, null), string.Empty, null, false);
				return;
			}
			// Convert.ToInt32 throws on non-numeric text; the index becomes CardMgr.CurTreatID
			// even if a later check stops the request.
			this.curClickItemIndex = Convert.ToInt32(msg);
			CardMgr.Instance.CurTreatID = this.curClickItemIndex;
			s_card_draw_info.s_card_draw_info_data dataById = s_card_draw_info.GetDataById(this.curClickItemIndex + 1);
			// If the draw table has no entry, the cost check is skipped and the request is still
			// sent.
			if (dataById != null && dataById.costGold > App.game.localUserData.Coin)
			{
				CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(10156, null), string.Empty, null, false);
				return;
			}
			// Slots 0 to 4 map in order to COIN, DIAMOND, MIRACLE, TAO and SUPERTAO, one draw
			// each; any other index sends nothing.
			switch (this.curClickItemIndex)
			{
			case 0:
				MsgCard.SendBanquets(BanquetsType.COIN, 1, false);
				break;
			case 1:
				MsgCard.SendBanquets(BanquetsType.DIAMOND, 1, false);
				break;
			case 2:
				MsgCard.SendBanquets(BanquetsType.MIRACLE, 1, false);
				break;
			case 3:
				MsgCard.SendBanquets(BanquetsType.TAO, 1, false);
				break;
			case 4:
			{
				TreatInfo treatByIndex = CardMgr.Instance.GetTreatByIndex(this.curClickItemIndex);
				if (treatByIndex != null)
				{
					// Slot 4 with a remaining count sends with false. With none left, it compares
					// config 21002's number against Diaminds_Blue and sends with true only when
					// that total covers it. A missing treat or config entry sends nothing.
					if (treatByIndex.num > 0)
					{
						MsgCard.SendBanquets(BanquetsType.SUPERTAO, 1, false);
					}
					else
					{
						s_config_info.s_config_info_data dataById2 = s_config_info.GetDataById(21002);
						if (dataById2 != null)
						{
							if (Convert.ToInt32(dataById2.number) > App.game.localUserData.Diaminds_Blue)
							{
								CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(10159, null), string.Empty, null, false);
							}
							else
							{
								MsgCard.SendBanquets(BanquetsType.SUPERTAO, 1, true);
							}
						}
					}
				}
				break;
			}
			}
		}

		private void Card_ClickTenCard(string msg)
		{
			if (CardMgr.Instance.IsMaxCard())
			{
				CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(10267, null), string.Empty, null, false);
				return;
			}
			this.curClickItemIndex = Convert.ToInt32(msg);
			CardMgr.Instance.CurTreatID = this.curClickItemIndex;
			TreatInfo treatByIndex = CardMgr.Instance.GetTreatByIndex(this.curClickItemIndex);
			if (treatByIndex != null)
			{
				s_card_draw_info.s_card_draw_info_data dataById = s_card_draw_info.GetDataById(this.curClickItemIndex + 1);
				if (dataById != null)
				{
					// The cost check uses the number of draws that can actually happen: empty card
					// slots, capped at 10, and for slots other than 0 also capped by the option's
					// remaining count. Example: 7 empty slots and a remaining count of 3 on slot 2
					// give 3, so costGold * 3 is compared with Coin; slot 0 with 7 empty slots
					// gives 7.
					int num = CardMgr.Instance.GetCardNoneCount();
					if (this.curClickItemIndex != 0)
					{
						num = Math.Min(treatByIndex.num, num);
						num = Math.Min(10, num);
					}
					else
					{
						num = Math.Min(10, num);
					}
					if (dataById.costGold * num > App.game.localUserData.Coin)
					{
						CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(10156, null), string.Empty, null, false);
						return;
					}
				}
			}
			// The request always names 10 draws; the check above is skipped when the treat or draw
			// entry is missing.
			switch (this.curClickItemIndex)
			{
			case 0:
				MsgCard.SendBanquets(BanquetsType.COIN, 10, false);
				break;
			case 1:
				MsgCard.SendBanquets(BanquetsType.DIAMOND, 10, false);
				break;
			case 2:
				MsgCard.SendBanquets(BanquetsType.MIRACLE, 10, false);
				break;
			case 3:
				MsgCard.SendBanquets(BanquetsType.TAO, 10, false);
				break;
			case 4:
				MsgCard.SendBanquets(BanquetsType.SUPERTAO, 10, false);
				break;
			}
		}

		private void Card_Back(string msg)
		{
			App.game.guiMgr.CloseFrame("Card");
			CardFrame.UnRegister();
		}

		public void ClearCard()
		{
			Card.Instance.clearCards();
		}

		public void UpdateUseInfo()
		{
			// Called from Update, so both labels follow localUserData every frame.
			Card.Instance.moneylabel.text = App.game.localUserData.Coin.ToString();
			Card.Instance.coinlabel.text = App.game.localUserData.Diaminds_Blue.ToString();
		}

		public void SendEvent()
		{
			// Raises "Card_SendEvent" through guiMgr with "TreatItem0" as the message;
			// RegisterEvents binds that name to Card_SendEvent below.
			App.game.guiMgr.sendEvnet("Card_SendEvent", "TreatItem0");
		}

		public void Card_SendEvent(string msg)
		{
		}
	}
}
