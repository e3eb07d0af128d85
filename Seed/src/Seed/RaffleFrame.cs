/*
 * Keeps the raffle state the server sends and hands it to the Raffle view for drawing: the turned
 * cards with their item id, index and position, the news lines, the free-time countdown and the
 * diamond cost. A touch on a position is checked here, remembered in clickPosition and sent to the
 * server. The reply comes back through openPositionCard, which puts the dealt card on the
 * remembered position. Update counts the free time down and refreshes the news on a fixed period.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The lucky cards ("Raffle"): cards lie face down on numbered positions; a touch on one turns
    /// the card the server deals (free once the free time has run out, else for diamonds). The
    /// news of what others won is asked again every NewsPeriod seconds without the wait overlay.
    /// </summary>
    class RaffleFrame : GUIFrame
    {
        /// <summary>
        /// A dealt card: id is its item, index is the server's card number used to find it on
        /// reply, and position is where it lies on the board.
        /// </summary>
        public class Card
        {
            public int id;
            public int index;
            public int position;
        }

        public static RaffleFrame Instance = null;
        /// <summary>
        /// Static, so it outlives the frame; while it is true, Update asks for no news, and nothing
        /// in this frame sets it back to false.
        /// </summary>
        public static bool isRefresh = false;

        public const int NewsLength = 10;
        private const float NewsPeriod = 10f;

        public List<Card> cards = new List<Card>();
        public List<string> news = new List<string>();
        public float freeTime;
        public int cost;
        /// <summary>
        /// The position of the last touch sent to the server, read by openPositionCard when the
        /// reply arrives.
        /// </summary>
        private int clickPosition;
        private float newsTime;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RaffleFrame>("Raffle");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Raffle_Card", Raffle_Card);
            App.game.guiMgr.RegisterEvent("Raffle_Reset", Raffle_Reset);
            App.game.guiMgr.RegisterCloseEvent("Raffle", Raffle_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Raffle_Card");
            App.game.guiMgr.UnRegisterEvent("Raffle_Reset");
            App.game.guiMgr.UnRegisterCloseEvent("Raffle");
        }

        public override void Update()
        {
            if (freeTime > 0f)
            {
                freeTime -= Time.deltaTime;
                // The view's cost info is redrawn every frame while the countdown runs.
                Raffle.Instance.showAllCostInfo();
            }
            newsTime += Time.deltaTime;
            // With 0.016-second frames, the request goes out after about 625 frames. The news list
            // is emptied first so the reply refills it instead of adding to the old lines.
            if (newsTime >= NewsPeriod && !isRefresh)
            {
                newsTime = 0f;
                isRefresh = true;
                resetNews();
                MsgRaffle.RaffleEnter(NewsLength);
            }
        }

        public void addCard(int id, int index, int position)
        {
            cards.Add(new Card() { id = id, index = index, position = position });
        }

        public void addNews(string name, int id)
        {
            news.Add(App.game.multiLangMgr.GetText("raffle_news", name, ItemName(id)));
        }

        public void setFreeTime(int time)
        {
            freeTime = time;
        }

        public void setCardCost(int value)
        {
            cost = value;
        }

        public void showRaffle()
        {
            Raffle.Instance.ShowCards(cards);
            showNews();
        }

        public void showNews()
        {
            Raffle.Instance.ShowNews(news);
        }

        public void resetNews()
        {
            news.Clear();
        }

        /// <summary>
        /// The card the server dealt lies on the position touched last.
        /// </summary>
        public void openPositionCard(int index)
        {
            // The server's index finds the card; an unknown index only redraws the board.
            Card card = cards.Find(c => c.index == index);
            if (card != null)
            {
                card.position = clickPosition;
                // The player's own win is added as a news line under the local nickname.
                addNews(App.game.localUserData.Nickname, card.id);
            }
            showRaffle();
        }

        public void resetAllCards()
        {
            cards.Clear();
        }

        public void resetRaffle()
        {
            Raffle.Instance.showAllCostInfo();
            showRaffle();
        }

        public string ItemName(int id)
        {
            s_item_info.s_item_info_data item = s_item_info.GetDataById(id);
            return item == null ? id.ToString() : App.game.multiLangMgr.GetText(item.name);
        }

        private void Raffle_Card(string msg)
        {
            int position = int.Parse(msg);
            // A card already lies on this position, so it has been turned and the touch is
            // ignored.
            if (cards.Exists(c => c.position == position))
            {
                return;
            }
            // A turn costs diamonds only while the free time is still running; it is refused when
            // the blue diamonds held are below cost.
            if (freeTime > 0f && ShopMgr.Instance.GetResNum((int)RewardMgr.TYPE.BLUEDIAMOND) < cost)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("raffle_not_enough"));
                return;
            }
            // Stored before sending so openPositionCard can place the dealt card here.
            clickPosition = position;
            MsgRaffle.RaffleCardOpen(position);
        }

        private void Raffle_Reset(string msg)
        {
            MsgRaffle.RaffleCardReset();
        }

        private void Raffle_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Raffle");
            App.game.guiMgr.UnRegisterFrame("Raffle", false);
        }
    }
}
