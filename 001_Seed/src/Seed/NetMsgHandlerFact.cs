using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The one table of message id to handler. A response comes back under the id of its request;
    /// a server push has its own id. Registering one id twice is an error.
    /// </summary>
    class NetMsgHandlerFact
    {
        public delegate void MsgHandler(NetMsg msg);

        private static Dictionary<int, MsgHandler> handlers = new Dictionary<int, MsgHandler>();

        static NetMsgHandlerFact()
        {
            // signin

            // world

            // social

            // tasks

            // items
            Register(Packages.Pkg, 0, MsgUserInfo.ResponseFindMainBagObj);
            Register(Packages.Pkg, 3, MsgUserInfo.ResponseSellItem);
            Register(Packages.Pkg, 5, MsgUserInfo.ResponseUseItem);
            Register(Packages.Pkg, 9, MsgUserInfo.ResponseDecompose);
            Register(Packages.Pkg, 11, MsgUserInfo.ResponseWear);
            Register(Packages.Pkg, 13, MsgUserInfo.ResponseDecomposeGreen);
            Register(Packages.Pkg, 15, MsgUserInfo.ResponseDecomposeBlue);
            Register(Packages.Pkg, 28, MsgUserInfo.ResponseSyncPackage);
            Register(Packages.Equip, 0, MsgEquipment.ResponseFindRoleEquip);
            Register(Packages.Equip, 2, MsgEquipment.ResponsePowerEquip);
            Register(Packages.Equip, 7, MsgEquipment.ResponsePromoteEquip);
            Register(Packages.Equip, 14, MsgEquipment.ResponseOneKeyPowerEquip);
            Register(Packages.Equip, 16, MsgEquipment.ResponseReceivePowerReward);
            Register(Packages.Equip, 18, MsgEquipment.ResponseRefineSummary);
            Register(Packages.Equip, 20, MsgEquipment.ResponseRefine);
            Register(Packages.Equip, 23, MsgEquipment.ResponseGildSummary);
            Register(Packages.Equip, 25, MsgEquipment.ResponseGild);
            Register(Packages.Stone, 0, MsgEquipment.ResponseSynthesis);
            Register(Packages.Stone, 2, MsgEquipment.ResponseSetStone);
            Register(Packages.Stone, 4, MsgEquipment.ResponseRemoveStone);
            Register(Packages.Stone, 6, MsgEquipment.ResponseSynthesisStone);
            Register(Packages.Potion, 0, MsgMedicine.ResponseUseMedicine);
            Register(Packages.Potion, 2, MsgMedicine.ResponseAutoDiamond);
            Register(Packages.Potion, 4, MsgMedicine.ResponseResetCooldown);

            // looks

            // pets

            // cards

            // shop

            // guild

            // pvp

            // pve

            // events

        }

        public static void Register(int id, MsgHandler handler)
        {
            if (handlers.ContainsKey(id))
            {
                throw new ArgumentException("message id " + (id >> 16) + "-" + (id & 0xFFFF) + " has a handler already");
            }
            handlers.Add(id, handler);
        }

        private static void Register(int package, int sub, MsgHandler handler)
        {
            Register(SysUtil.MsgIdSplice(package, sub), handler);
        }

        /// <summary>
        /// A message with no handler is logged and dropped.
        /// </summary>
        public static void Handle(NetMsg msg)
        {
            MsgHandler handler;
            if (handlers.TryGetValue(msg.Id, out handler))
            {
                handler(msg);
            }
            else
            {
                Debuger.LogError("no handler for message " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
            }
        }

        /// <summary>
        /// Shows an error the client found itself (an empty field, a mismatch) and ends any wait.
        /// </summary>
        public static void ErrorMsgHandlers(string info)
        {
            ConnectingFrame.EndConnect();
            CommonDialogFrame.ShowMessage(info, string.Empty, null, false);
        }

        /// <summary>
        /// Shows the text of an error id that the sign-in server answered with.
        /// </summary>
        public static void ErrorHttpMsgHandlers(int errorId)
        {
            string info = App.game.multiLangMgr.GetText(errorId);
            if (PlatformDefine.isshowerrorid)
            {
                info += " (" + errorId + ")";
            }
            ErrorMsgHandlers(info);
        }
    }
}
