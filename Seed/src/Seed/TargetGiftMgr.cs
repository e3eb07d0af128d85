/*
 * Keeps the server's target list and turns it into TargetGift rows keyed by position. The first
 * UpdateInfo builds the view through Init and waits for its callback to switch state to SHOW;
 * later updates and TargetCollect only redraw the list. collectId has to be set before
 * TargetCollect is called.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The target gifts: a gift a target (a value to reach), taken once reached. NONE until the
    /// screen has been built, SHOW while it shows the list.
    /// </summary>
    class TargetGiftMgr
    {
        public enum State
        {
            NONE,
            SHOW,
        }

        private static TargetGiftMgr instance = null;
        public static TargetGiftMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TargetGiftMgr();
                }
                return instance;
            }
        }

        public State state = State.NONE;
        public int collectId;
        private List<gift.TargetListResponse.TargetInfo> targets = new List<gift.TargetListResponse.TargetInfo>();

        public void UpdateInfo(List<gift.TargetListResponse.TargetInfo> list)
        {
            targets = list;
            // Until InitEnd runs, each update goes through Init again.
            if (state == State.NONE)
            {
                TargetGift.Instance.initEnd = InitEnd;
                TargetGift.Instance.Init(GetUIInfo());
            }
            else
            {
                TargetGift.Instance.UpdateUIList(GetUIInfo());
            }
        }

        private void InitEnd()
        {
            state = State.SHOW;
        }

        /// <summary>
        /// The gift of collectId was taken: its target leaves the list.
        /// </summary>
        public void TargetCollect()
        {
            // Every target with that id leaves, and the rows after it move up one position.
            targets.RemoveAll(t => t.id == collectId);
            TargetGift.Instance.UpdateUIList(GetUIInfo());
        }

        private Dictionary<int, GiftsUIInfo.TargetGiftInfo> GetUIInfo()
        {
            Dictionary<int, GiftsUIInfo.TargetGiftInfo> infos = new Dictionary<int, GiftsUIInfo.TargetGiftInfo>();
            for (int i = 0; i < targets.Count; i++)
            {
                gift.TargetListResponse.TargetInfo target = targets[i];
                GiftsUIInfo.TargetGiftInfo info = new GiftsUIInfo.TargetGiftInfo();
                info.targetId = target.id;
                // uiId and the dictionary key are both the list position, not the target id.
                info.uiId = i;
                info.txt1 = App.game.multiLangMgr.GetText(target.name, target.target.ToString());
                info.txt2 = target.value + "/" + target.target;
                // A target of 10 counts as reached once value is 10 or more; a value of 3 shows as
                // 3/10 and is not reached.
                info.reached = target.value >= target.target;
                // Copies as many gifts as both sides allow: with 3 gift slots and 5 items, only
                // the first 3 are shown.
                for (int j = 0; j < info.giftInfo.Length && j < target.items.Count; j++)
                {
                    info.giftInfo[j] = CumulativeLandGiftMgr.GetGiftInfo(target.items[j]);
                }
                infos.Add(i, info);
            }
            return infos;
        }
    }
}
