/*
 * A confirmation window for upgrading one socketed gem. EquipmentFrame opens it with the piece's
 * owner and slot, the socket, the current and resulting gem ids, and the number of gems needed.
 * The window shows the resulting gem together with the bag count against that number. Confirming
 * checks the bag again and sends the compound request. ResponseJewelUp then passes the new gem id
 * to EquipmentFrame and closes the window.
 */
namespace Seed
{
    /// <summary>
    /// Upgrades a set gem into the gem its compound row makes, paid with gems of its own kind
    /// from the bag.
    /// </summary>
    class EquipJewelUpFrame : GUIFrame
    {
        public static EquipJewelUpFrame Instance = null;

        private bool isRole;
        private int position;
        private int socket;
        private int fromId;
        private int toId;
        private int need;

        public static void Register(bool isRole, int position, int socket, int fromId, int toId, int need)
        {
            // The frame is registered and shown before its fields and view are filled, because the
            // view's Instance is read right after.
            EquipJewelUpFrame frame = App.game.guiMgr.RegisterFrame<EquipJewelUpFrame>("EquipJewelUp");
            App.game.guiMgr.ShowFrame("EquipJewelUp");
            frame.isRole = isRole;
            frame.position = position;
            frame.socket = socket;
            frame.fromId = fromId;
            frame.toId = toId;
            frame.need = need;
            s_item_info.s_item_info_data to = s_item_info.GetDataById(toId);
            EquipJewelUp view = EquipJewelUp.Instance;
            view.Namelabel.text = App.game.multiLangMgr.GetText(to.name);
            view.Icon.SetTexture(to.icon);
            view.SetQuality(to.quality);
            // Shown as held/needed; for example, 2/3 when the bag holds two of the socketed gem
            // and the row needs three.
            view.CostNumLab.text = BagMgr.Instance.GetItemNumById(fromId) + "/" + need;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("EquipJewelUp");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("EquipJewelUp_Ok", EquipJewelUp_Ok);
            App.game.guiMgr.RegisterCloseEvent("EquipJewelUp", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("EquipJewelUp_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("EquipJewelUp");
        }

        void EquipJewelUp_Ok(string msg)
        {
            // The count is read again on click, because the bag may have changed since the window
            // opened.
            if (BagMgr.Instance.GetItemNumById(fromId) < need)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("equip_material_not_enough"));
                return;
            }
            // Only the result id is sent along with the owner, slot and socket; the cost comes
            // from the server's own rules.
            MsgEquipment.SendSynthesisStone(isRole, position, socket, toId);
        }

        public void ResponseJewelUp()
        {
            // When the equipment screen has already closed, its Instance is null and the answer
            // only closes this window.
            if (EquipmentFrame.Instance != null)
            {
                EquipmentFrame.Instance.ResponseJewelUp(toId);
            }
            UnRegister();
        }
    }
}
