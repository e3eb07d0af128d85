/*
 * A GUI frame under the name "CounterpartTalk" writes a title number and name into the
 * CounterpartTalk view and remembers the title ID. When the "CounterpartTalk_Finish" button event
 * fires, it hands that ID to CounterpartEnterFrame.NpcTalk, then closes and unregisters itself.
 * showTalk relies on CounterpartTalk.Instance already being set.
 */
using UnityEngine;

namespace Seed
{
    class CounterpartTalkFrame : GUIFrame
    {
        static public CounterpartTalkFrame Instance;
        /// <summary>
        /// Stored by showTalk and only read when the finish event fires.
        /// </summary>
        int titleID;//!<称号ID

        public CounterpartTalkFrame()
            : base()
        { }

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartTalkFrame>("CounterpartTalk");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartTalk", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CounterpartTalk_Finish", new GUIMgr.ButtonEvent(CounterpartTalk_Finish));
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartTalk_Finish");
            Instance = null;
            // Clears the view's singleton along with this frame's own.
            CounterpartTalk.Instance = null;
        }

        void CounterpartTalk_Finish(string msg)
        {
            // NpcTalk is called before close, while titleID and the frame are still live.
            CounterpartEnterFrame.Instance.NpcTalk(titleID);
            close();
        }

        void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartTalk");
            UnRegister();
        }

        public void showTalk(int TitleID, string titleNo, string titleName)
        {
            titleID = TitleID;
            CounterpartTalk.Instance.setTitleNo(titleNo);
            CounterpartTalk.Instance.setTitleName(titleName);
        }
    }
}
