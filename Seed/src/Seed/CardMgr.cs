using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The card screens' data: the cards on the banquet table (drawn, not taken yet), the five
    /// banquets in type order, and the role's partners with the one being raised (CurPartnerID, a
    /// server id).
    /// </summary>
    class CardMgr
    {
        /// <summary>
        /// The table's places (the 16 cards of the Card view).
        /// </summary>
        public const int MaxCard = 16;

        private static CardMgr instance = null;
        public static CardMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CardMgr();
                }
                return instance;
            }
        }

        private List<CardTemp> cardList = new List<CardTemp>();
        private List<TreatInfo> treatList = new List<TreatInfo>();
        private List<PartnerInfo> partnerList = new List<PartnerInfo>();

        /// <summary>
        /// The banquet drawn last, by its place (0 to 4).
        /// </summary>
        public int CurTreatID = 0;
        public long CurPartnerID = 0;

        public void ClearCardTemp()
        {
            cardList.Clear();
        }

        public void AddCardTemp(CardTemp card)
        {
            cardList.Add(card);
        }

        public int GetCardCount()
        {
            return cardList.Count;
        }

        public CardTemp GetCardByIndex(int index)
        {
            return index < cardList.Count ? cardList[index] : null;
        }

        /// <summary>
        /// The first card of this id not marked yet, so two cards of one id are marked one each.
        /// </summary>
        public CardTemp GetCardById(int id)
        {
            return cardList.Find(card => card.id == id && card.state != 1);
        }

        public bool IsMaxCard()
        {
            return cardList.Count >= MaxCard;
        }

        public int GetCardNoneCount()
        {
            return MaxCard - cardList.Count;
        }

        public void AddTreat(TreatInfo treat)
        {
            treatList.Add(treat);
        }

        public int GetTreatListCount()
        {
            return treatList.Count;
        }

        public TreatInfo GetTreatByIndex(int index)
        {
            return index < treatList.Count ? treatList[index] : null;
        }

        public TreatInfo GetTreatByType(int type)
        {
            return treatList.Find(treat => treat.type == type);
        }

        /// <summary>
        /// After a banquet: the one drawn (CurTreatID) spent trueNum draws (the coin banquet counts
        /// none), and the next one now has nextNumber draws and opens when it has any.
        /// </summary>
        public void UpdateTreatState(int trueNum, int nextNumber)
        {
            TreatInfo treat = GetTreatByIndex(CurTreatID);
            if (treat != null && CurTreatID != 0)
            {
                treat.num = Math.Max(0, treat.num - trueNum);
            }
            TreatInfo next = GetTreatByIndex(CurTreatID + 1);
            if (next != null)
            {
                next.num = nextNumber;
                next.bState = next.bState || nextNumber > 0;
            }
            if (CardFrame.Instance != null)
            {
                CardFrame.Instance.UpdateTreatItems();
            }
        }

        public void ClearPartners()
        {
            partnerList.Clear();
        }

        public void AddPartner(PartnerInfo partner)
        {
            partnerList.Add(partner);
        }

        public int GetPartnerCount()
        {
            return partnerList.Count;
        }

        public PartnerInfo GetPartnerInfoByIndex(int index)
        {
            return index < partnerList.Count ? partnerList[index] : null;
        }

        public PartnerInfo GetCurPartner()
        {
            return partnerList.Find(partner => partner.severid == CurPartnerID);
        }

        public PartnerInfo GetUsePartner()
        {
            return partnerList.Find(partner => partner.is_use);
        }

        /// <summary>
        /// The partners that may be fed to the current one: all others but the one in use.
        /// </summary>
        public List<PartnerInfo> GetMatPartners()
        {
            return partnerList.FindAll(partner => partner.severid != CurPartnerID && !partner.is_use);
        }

        /// <summary>
        /// The partner in use first, then by quality and level, highest first.
        /// </summary>
        public void Sort()
        {
            partnerList.Sort((a, b) => a.is_use != b.is_use ? (a.is_use ? -1 : 1) : a.quality != b.quality ? b.quality - a.quality : b.level - a.level);
        }

        /// <summary>
        /// The current partner went into use in place of the one used before.
        /// </summary>
        public void UpdatePartnerState()
        {
            foreach (PartnerInfo partner in partnerList)
            {
                partner.is_use = partner.severid == CurPartnerID;
            }
        }

        public void UpdateCurPartnerLevel(int level, int exp)
        {
            PartnerInfo partner = GetCurPartner();
            if (partner != null)
            {
                partner.level = partner.templevel = level;
                partner.level_exp = partner.level_tempexp = exp;
            }
        }

        /// <summary>
        /// A power up may turn the partner into another card: its quality, kind and level limit
        /// follow the new card.
        /// </summary>
        public void UpdateCurPartnerPower(long id, int cardId, int exp)
        {
            PartnerInfo partner = partnerList.Find(p => p.severid == id);
            if (partner == null)
            {
                return;
            }
            CurPartnerID = id;
            partner.id = cardId;
            partner.power_exp = partner.power_tempexp = exp;
            s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(cardId);
            if (data != null)
            {
                partner.power = partner.temppower = partner.quality = data.quality;
                partner.type = data.partnerType;
                partner.levellimit = data.strengthenLevelUp;
            }
        }

        /// <summary>
        /// After a level or power up: the partners sent as material were used up by the server.
        /// </summary>
        public void SetPartnerStateNone()
        {
            partnerList.RemoveAll(partner => partner.state == 1);
        }

        /// <summary>
        /// No partner stays picked as material.
        /// </summary>
        public void ClearPartnerMatItem()
        {
            foreach (PartnerInfo partner in partnerList)
            {
                partner.state = 0;
            }
        }
    }
}
