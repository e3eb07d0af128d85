/*
 * Modal confirm/cancel box whose two callbacks are kept in static fields, so only one pending pair
 * exists at a time and a new Register replaces the previous pair. Register fills the view text and
 * stores the callbacks; each button event closes the box and then runs its callback if one was
 * given.
 */
using System;
using Boomlagoon.JSON;
using UnityEngine;
namespace Seed
{
    class TipBoxFrame : GUIFrame
    {
        public static TipBoxFrame Instance
        {
            get
            {
                return instance;
            }
        }

        public static void Register(Action onCancel, Action onConfirm, string text, string cancel, string confirm)
        {
            App.game.guiMgr.RegisterFrame<TipBoxFrame>("TipBox");

            // TipBoxView.Instance must already exist when RegisterFrame returns, since the view is
            // filled straight after.
            TipBoxView.Instance.Initialize(text, cancel, confirm);
            TipBoxFrame.onCancel = onCancel;
            TipBoxFrame.onConfirm = onConfirm;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TipBox");
        }

        public override void RegisterEvents()
        {
            instance = this;

            // Close runs before the callback, so a callback may open a new TipBox.
            App.game.guiMgr.RegisterEvent("TIPBOX_CANCEL", (e) =>
            {
                Close();
                if (onCancel != null)
                    onCancel();
            });

            App.game.guiMgr.RegisterEvent("TIPBOX_CONFIRM", (e) =>
            {
                Close();
                if (onConfirm != null)
                    onConfirm();
            });

            // The close button and the frame's close event shut the box without running either
            // callback.
            App.game.guiMgr.RegisterEvent("TIPBOX_CLOSE", (e) =>
            {
                Close();
            });

            App.game.guiMgr.RegisterCloseEvent("TipBox", (e) =>
            {
                Close();
            });
        }

        public override void UnRegisteEvents()
        {
            instance = null;

            App.game.guiMgr.UnRegisterEvent("TIPBOX_CANCEL");
            App.game.guiMgr.UnRegisterEvent("TIPBOX_CONFIRM");
            App.game.guiMgr.UnRegisterEvent("TIPBOX_CLOSE");
            App.game.guiMgr.UnRegisterCloseEvent("TipBox");
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        private static TipBoxFrame instance = null;

        /// <summary>
        /// Static, so the lambdas and outside code can close the box without holding the instance.
        /// </summary>
        public static void Close()
        {
            App.game.guiMgr.CloseFrame("TipBox");
            UnRegister();
        }

        private static Action onCancel;
        private static Action onConfirm;
    }
}
