/*
 * Lets the player buy each lucky cat card once. Init takes the server's state, a card button sends
 * a purchase for its type, and CatPay applies the reply. The reply does not name the type, so the
 * type last sent is kept in buyType and marked bought when the reply comes. ShowButtons hides each
 * bought card's button after both Init and CatPay.
 */
namespace Seed
{
    /// <summary>
    /// The lucky cat ("LuckyCat"): its level and experience, and the gold and pet play cards, each
    /// bought once; a bought card tells the multiple the cat gave.
    /// </summary>
    class LuckyCatFrame : GUIFrame
    {
        public static LuckyCatFrame Instance = null;

        /// <summary>
        /// True once the gold card is bought, whether from Init or from a CatPay reply; the gold
        /// button then hides and its handler sends nothing.
        /// </summary>
        private bool goldPurchase;
        private bool petPurchase;
        /// <summary>
        /// The card type of the last purchase sent; CatPay reads it to know which card the reply is
        /// for.
        /// </summary>
        private gift.CatType buyType;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<LuckyCatFrame>("LuckyCat");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("LuckyCat_Gold", LuckyCat_Gold);
            App.game.guiMgr.RegisterEvent("LuckyCat_Pet", LuckyCat_Pet);
            App.game.guiMgr.RegisterCloseEvent("LuckyCat", LuckyCat_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("LuckyCat_Gold");
            App.game.guiMgr.UnRegisterEvent("LuckyCat_Pet");
            App.game.guiMgr.UnRegisterCloseEvent("LuckyCat");
        }

        public void Init(int level, int exp, bool gold, bool pet)
        {
            goldPurchase = gold;
            petPurchase = pet;
            LuckyCat.Instance.levelLab.text = App.game.multiLangMgr.GetText("lucky_cat_level", level.ToString());
            LuckyCat.Instance.expLab.text = exp.ToString();
            // Clears any multiple left from an earlier purchase.
            LuckyCat.Instance.resultLab.text = string.Empty;
            ShowButtons();
        }

        public void CatPay(int multiple)
        {
            // Any type other than GOLD counts as the pet card.
            if (buyType == gift.CatType.GOLD)
            {
                goldPurchase = true;
            }
            else
            {
                petPurchase = true;
            }
            LuckyCat.Instance.resultLab.text = App.game.multiLangMgr.GetText("lucky_cat_multiple", multiple.ToString());
            ShowButtons();
        }

        private void ShowButtons()
        {
            LuckyCat.Instance.goldBtn.SetActive(!goldPurchase);
            LuckyCat.Instance.petBtn.SetActive(!petPurchase);
        }

        private void LuckyCat_Gold(string msg)
        {
            // Repeats ShowButtons' rule, so a card already bought sends nothing even if its button
            // is pressed.
            if (!goldPurchase)
            {
                buyType = gift.CatType.GOLD;
                MsgGift.SendCatPurchase(buyType);
            }
        }

        private void LuckyCat_Pet(string msg)
        {
            if (!petPurchase)
            {
                buyType = gift.CatType.PET;
                MsgGift.SendCatPurchase(buyType);
            }
        }

        private void LuckyCat_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("LuckyCat");
            App.game.guiMgr.UnRegisterFrame("LuckyCat", false);
        }
    }
}
