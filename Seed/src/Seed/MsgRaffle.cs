/*
 * Sends lucky-card raffle requests (enter, open a card, reset) as protobuf messages under the
 * Lucky package and applies each reply to the singleton RaffleFrame. The static flag
 * RaffleFrame.isRefresh, read by both enter methods, splits an enter round trip into two kinds.
 * When it is false, the connecting indicator is shown and the frame gets cards, news, free time
 * and cost. When it is true, only news is added and the flag is cleared. The open and reset
 * replies use RaffleFrame.Instance directly, so the frame must already exist, which only
 * ResponseRaffleEnter creates.
 */
using UnityEngine;

namespace Seed
{
	internal class MsgRaffle
	{
		public MsgRaffle()
		{
		}

		static public void RaffleEnter(int length)
		{
			// Only a full open shows the connecting indicator; ResponseRaffleEnter skips
			// EndConnect under the same test, so the two stay paired.
			if(RaffleFrame.isRefresh == false)
			{
				ConnectingFrame.StartConnect();
			}

			lucky.LuckyCardEnter msg = new lucky.LuckyCardEnter();
			msg.length = length;

			byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
			// MsgIdSplice joins the Lucky package and the enter message code into the id NetMsg
			// carries; every Send method here builds its id the same way.
			NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Lucky, (byte)lucky.LuckyCardMsg.LUCKY_CARD_ENTER), sendBuf);
			App.game.netMgr.SendMsg(nm);
			Debuger.Log("RaffleEnter");
		}

		static public void ResponseRaffleEnter(NetMsg msg)
		{
			if(RaffleFrame.isRefresh == false)
			{
				ConnectingFrame.EndConnect();
			}
			Debuger.Log("ResponseRaffleEnter");

			lucky.LuckyCardEnterResponse enterResponse = SysUtil.DeserializeProtobuf<lucky.LuckyCardEnterResponse>(msg.Value);

			// The frame is registered and shown on the first reply, so both branches below can use
			// RaffleFrame.Instance.
			if(RaffleFrame.Instance == null)
			{
				RaffleFrame.Register();
				App.game.guiMgr.ShowFrame("Raffle",false);
			}

			if(RaffleFrame.isRefresh)
			{
				for(int i = 0; i < enterResponse.history.Count; i++)
				{
					RaffleFrame.Instance.addNews(enterResponse.history[i].name,enterResponse.history[i].id);
				}
				// Clearing the flag here makes the next enter a full open with the connecting
				// indicator again.
				RaffleFrame.isRefresh = false;
				RaffleFrame.Instance.showNews();
			}
			else
			{
				for(int i = 0; i < enterResponse.cards.Count; i++)
				{
					RaffleFrame.Instance.addCard(enterResponse.cards[i].id,enterResponse.cards[i].index,enterResponse.cards[i].position);
				}

				for(int i = 0; i < enterResponse.history.Count; i++)
				{
					RaffleFrame.Instance.addNews(enterResponse.history[i].name,enterResponse.history[i].id);
				}

				RaffleFrame.Instance.setFreeTime(enterResponse.time);

				Debuger.LogError(enterResponse.time);

				RaffleFrame.Instance.setCardCost(enterResponse.cost);

				Raffle.Instance.showAllCostInfo();
				RaffleFrame.Instance.showRaffle();
			}
		}


		static public void RaffleCardOpen(int position)
		{
			ConnectingFrame.StartConnect();
			
			lucky.LuckyCardClick msg = new lucky.LuckyCardClick();
			msg.position = position;
			
			byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Lucky, (byte)lucky.LuckyCardMsg.LUCKY_CARD_CLICK), sendBuf);
			App.game.netMgr.SendMsg(nm);
			Debuger.Log("RaffleCardOpen");
		}
		
		static public void ResponseRaffleCardOpen(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRaffleCardOpen");
			
			lucky.LuckyCardClickResponse clickResponse = SysUtil.DeserializeProtobuf<lucky.LuckyCardClickResponse>(msg.Value);
			// News is reset before the card is turned, using the index the server returns for the
			// clicked position.
			RaffleFrame.Instance.resetNews();
			RaffleFrame.Instance.openPositionCard(clickResponse.index);
		}

		static public void RaffleCardReset()
		{
			ConnectingFrame.StartConnect();
			
			lucky.LuckyCardReset msg = new lucky.LuckyCardReset();
			
			byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Lucky, (byte)lucky.LuckyCardMsg.LUCKY_CARD_RESET), sendBuf);
			App.game.netMgr.SendMsg(nm);
			Debuger.Log("RaffleCardOpen");
		}
		
		static public void ResponseRaffleCardReset(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			Debuger.Log("ResponseRaffleCardReset");
			
			lucky.LuckyCardResetResponse resetResponse = SysUtil.DeserializeProtobuf<lucky.LuckyCardResetResponse>(msg.Value);
			// resetAllCards runs before the new card list is added; free time and cost are then
			// set as on a full enter, and resetRaffle finishes the update.
			RaffleFrame.Instance.resetAllCards();

			for(int i = 0; i < resetResponse.cards.Count; i++)
			{
				RaffleFrame.Instance.addCard(resetResponse.cards[i].id,resetResponse.cards[i].index,resetResponse.cards[i].position);
			}

			RaffleFrame.Instance.setFreeTime(resetResponse.time);
			RaffleFrame.Instance.setCardCost(resetResponse.cost);


			RaffleFrame.Instance.resetRaffle();
		}
	}
}
