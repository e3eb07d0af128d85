/*
 * Keeps notice texts in a static queue shared by every instance of the frame and shows them one at
 * a time. AddNotice queues the text and, when no frame is up, registers and shows one and shows
 * the first text at once; this needs RegisterEvents to have set Instance by then. Update moves on
 * once the display time has passed, and an empty queue unregisters the frame, which clears
 * Instance and the queue.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// System notices ("Notice"): shown one after another, each for a few seconds, in the order
    /// they came; the screen closes when none is left.
    /// </summary>
    class NoticeFrame : GUIFrame
    {
        public static NoticeFrame Instance = null;

        private const float ShowTime = 5f;
        /// <summary>
        /// Static, so texts queued while no frame exists still wait here.
        /// </summary>
        private static Queue<string> notices = new Queue<string>();
        private float endTime = 0f;

        public static void AddNotice(string text)
        {
            notices.Enqueue(text);
            // With a frame already up, the new text just waits its turn.
            if (Instance == null)
            {
                App.game.guiMgr.RegisterFrame<NoticeFrame>("Notice");
                App.game.guiMgr.ShowFrame("Notice", false);
                Instance.ShowNext();
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            notices.Clear();
        }

        public override void Update()
        {
            if (Time.time >= endTime)
            {
                ShowNext();
            }
        }

        void ShowNext()
        {
            if (notices.Count == 0)
            {
                App.game.guiMgr.UnRegisterFrame("Notice", false);
                return;
            }
            Notice.Instance.noticeLab.text = notices.Dequeue();
            // A text shown at Time.time 12 stays until 17.
            endTime = Time.time + ShowTime;
        }
    }
}
