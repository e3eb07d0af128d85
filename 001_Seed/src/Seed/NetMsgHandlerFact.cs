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
            Register(Packages.Raid, 4, MsgScene.ResponseChangeMap);
            Register(Packages.Pve, 2, MsgPVE.ResponseLeaveRoom);

            // social

            // tasks

            // items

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
