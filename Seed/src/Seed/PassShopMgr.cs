using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pass shop: the goods on sale (shop ids) and the number the server gives with them. A
    /// bought good leaves the list when the server confirms the purchase.
    /// </summary>
    class PassShopMgr
    {
        private static PassShopMgr instance;

        public static PassShopMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PassShopMgr();
                }
                return instance;
            }
        }

        public List<int> shopIds = new List<int>();
        public int number;

        private int buyingId;

        public void Init(List<int> ids, int num)
        {
            number = num;
            UpdateItem(ids);
        }

        public void UpdateItem(List<int> ids)
        {
            shopIds = new List<int>(ids);
            Show();
        }

        public void Buy(int shopId)
        {
            buyingId = shopId;
            MsgPass.SendBuyShop(shopId);
        }

        public void BuyItem()
        {
            shopIds.Remove(buyingId);
            Show();
        }

        private void Show()
        {
            if (PassShop.Instance != null)
            {
                PassShop.Instance.SetItems(shopIds, number);
            }
        }
    }
}
