/*
 * Runs the private chat window, which guiMgr knows by the name "PrivateChat". Register creates the
 * frame and can show it at once. RegisterEvents binds button names to handlers and sets Instance,
 * and UnRegisteEvents undoes both. The background click, the close button and the frame's close
 * event all lead to CloseDialog. Submit takes the typed text from PrivateChat's input field,
 * filters it and hands it to ChatFrame.
 */
using UnityEngine;
using System;
using Seed;

namespace Seed
{
    class PrivateChatFrame : GUIFrame
    {

        public static PrivateChatFrame Instance = null;
        public static void Register(bool open = false)
        {
            App.game.guiMgr.RegisterFrame<PrivateChatFrame>("PrivateChat");
            if (open)
            {
                App.game.guiMgr.ShowFrame("PrivateChat", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PrivateChat", false);
        }
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PrivateChat_ClickBg", new GUIMgr.ButtonEvent(PrivateChat_ClickBg));
            App.game.guiMgr.RegisterEvent("PrivateChat_Close", new GUIMgr.ButtonEvent(PrivateChat_Close));
		
           
			App.game.guiMgr.RegisterEvent("Private_Submit", new GUIMgr.ButtonEvent(Private_Submit));
			App.game.guiMgr.RegisterEvent ("Private_Head", new GUIMgr.ButtonEvent (Private_Head));
			// The frame's generic close event uses the same handler as the close button.
			App.game.guiMgr.RegisterCloseEvent ("PrivateChat", new GUIMgr.ButtonEvent (PrivateChat_Close));
        }
        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PrivateChat_ClickBg");
            App.game.guiMgr.UnRegisterEvent("PrivateChat_Close");
			App.game.guiMgr.UnRegisterEvent("Private_Submit");
			App.game.guiMgr.UnRegisterEvent ("Private_Head");
			App.game.guiMgr.UnRegisterCloseEvent ("PrivateChat");
        }

        /// <summary>
        /// Closes and unregisters the frame and writes -1 into ChatFrame.curPrivateRoleId. It turns
        /// off the "friend" menu hint only when ChatFrame reports that its new private chat list is
        /// empty.
        /// </summary>
        void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("PrivateChat");
            PrivateChatFrame.UnRegister();
            ChatFrame.curPrivateRoleId = -1;
            if (ChatFrame.NewPrivateChatListIsNull())
            {
                App.game.localUserData.menuMgr.SpecialMenuHint("friend", false);
            }
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }
       
        void PrivateChat_ClickBg(string msg)
        {
             this.CloseDialog();
        }
        
        void PrivateChat_Close (string msg)
        {
            this.CloseDialog();
        }
       
        void Private_Submit (string msg)
        {
            string str = PrivateChat.Instance.input.value;
            // The input is cleared before validation, so whitespace-only text is wiped too.
            PrivateChat.Instance.input.value = string.Empty;
            // Text such as "   " trims to empty and sends nothing; text that passes is filtered
            // untrimmed.
            if (string.IsNullOrEmpty(str.Trim()))
            {
                return;
            }

            str = CommonTools.TextFilter(str);

            ChatFrame.AddPrivateChatMessage(str);
        }      	
		
        void Private_Head(string msg)
        {
        }
    }
}
