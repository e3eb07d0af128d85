/*
 * Drives the chapter ("title") and stage ("custom") selection screen. Button events go to
 * registered handlers that read and write progress in `CounterpartMgr` and push display changes to
 * `CounterpartEnter`. `showTitle` fills the chapter list, opens the chapter after the last passed
 * one, and selects the stage after the last passed stage in it. `showCustom` builds a chapter's
 * stage entries on the first call and toggles their visibility after that. The match, create and
 * list buttons need a selected map ID, and each closes the frame once its request is sent.
 */
namespace Seed
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    internal class CounterpartEnterFrame : GUIFrame
    {
        /// <summary>
        /// Set to false both when the frame is registered and when its events are removed.
        /// </summary>
        public static bool enable;
        /// <summary>
        /// Toggled by the hide button and passed to `CreateRoom`. It is reset to false each time
        /// events are registered.
        /// </summary>
        public static bool hideRoom = false;
        public static CounterpartEnterFrame Instance;
        /// <summary>
        /// Reused key list. Keys take the form "Counterpart" followed by a chapter ID, for example
        /// "Counterpart2".
        /// </summary>
        private List<string> keys = new List<string>();
        private List<string> values = new List<string>();
        private customInfo tempCustom;
        private titleInfo tempTitle;

        /// <summary>
        /// Fetches the stage record for the map, overwrites its pass and reward flags, and writes
        /// it back through the manager's setter.
        /// </summary>
        public void addCustom(int mapID, bool pass, bool reward)
        {
            this.tempCustom = CounterpartMgr.Instance.getCustomInfoByMapID(mapID);
            this.tempCustom.pass = pass;
            this.tempCustom.reward = reward;
            CounterpartMgr.Instance.setCustomInfoByMapID(mapID, this.tempCustom);
        }

        public void addTitle(int titleID, bool pass, bool reward)
        {
            this.tempTitle = CounterpartMgr.Instance.getTitleInfoById(titleID);
            this.tempTitle.pass = pass;
            this.tempTitle.reward = reward;
            CounterpartMgr.Instance.setTitleInfoById(titleID, this.tempTitle);
        }

        private void close()
        {
            App.game.guiMgr.CloseFrame("CounterpartEnter");
            UnRegister();
        }

        private void CounterpartEnter_close(string msg)
        {
            this.close();
        }

        private void CounterpartEnter_create(string msg)
        {
            // A map ID of 0 means no stage is selected. A tip (text 10000082) is shown and the
            // frame stays open.
            if (CounterpartMgr.Instance.MapID == 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000082, null));
            }
            else
            {
                MsgCounterpart.CreateRoom(CounterpartMgr.Instance.MapID, hideRoom);
                this.close();
            }
        }

        private void CounterpartEnter_custom(string msg)
        {
            // The message is a 1-based stage number, while the manager takes a zero-based index,
            // so "3" selects index 2.
            CounterpartEnter.Instance.selectCustom(int.Parse(msg));
            CounterpartMgr.Instance.setMapIDByCustomID(int.Parse(msg) - 1);
        }

        private void CounterpartEnter_hide(string msg)
        {
            // Each press flips the flag, and the checkmark mirrors the new value.
            hideRoom = !hideRoom;
            CounterpartEnter.Instance.setChooseActive(hideRoom);
        }

        private void CounterpartEnter_list(string msg)
        {
            if (CounterpartMgr.Instance.MapID == 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000082, null));
            }
            else
            {
                MsgCounterpart.RequestRoomList();
                this.close();
            }
        }

        private void CounterpartEnter_match(string msg)
        {
            if (CounterpartMgr.Instance.MapID == 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000082, null));
            }
            else
            {
                MsgCounterpart.StartSingleMatch(CounterpartMgr.Instance.MapID);
                this.close();
            }
        }

        private void CounterpartEnter_title(string msg)
        {
            int num = int.Parse(msg);
            // Presses on locked chapters are ignored.
            if (!CounterpartEnter.Instance.isTitleLock(num))
            {
                this.showCustom(num);
                // `TitleID` is set before the config request because `ReceiveConfig` builds its
                // key from it.
                CounterpartMgr.Instance.TitleID = num;
                CounterpartEnter.Instance.TitleIndex = num;
                this.keys.Clear();
                this.keys.Add("Counterpart" + msg);
                MsgCounterpart.GetConfig(this.keys);
            }
        }

        private void CounterpartEnter_titleReward(string msg)
        {
            // Opens the reward frame if it is not open, because `addReward` below needs its
            // `Instance`.
            if (CounterpartRewardFrame.Instance == null)
            {
                CounterpartRewardFrame.Register();
                App.game.guiMgr.ShowFrame("CounterpartReward", false);
            }
            titleInfo titleInfoById = CounterpartMgr.Instance.getTitleInfoById(int.Parse(msg));
            CounterpartRewardFrame.Instance.addReward(titleInfoById.leftIcon, titleInfoById.leftNum.ToString(), titleInfoById.leftName, titleInfoById.leftChip, titleInfoById.leftBg, titleInfoById.leftRare, titleInfoById.middleIcon, titleInfoById.middleNum.ToString(), titleInfoById.middleName, titleInfoById.middleChip, titleInfoById.middleBg, titleInfoById.middleRare, titleInfoById.rightIcon, titleInfoById.rightNum.ToString(), titleInfoById.rightName, titleInfoById.rightChip, titleInfoById.rightBg, titleInfoById.rightRare);
            // Chapter IDs are 1-based, so chapter n is `allTitles[n - 1]`.
            if (CounterpartMgr.Instance.allTitles[int.Parse(msg) - 1].pass)
            {
                // The reward frame's close button claims the reward only when this is true, using
                // the stored `titleID`.
                CounterpartRewardFrame.canAchieve = true;
                CounterpartRewardFrame.titleID = int.Parse(msg);
                CounterpartRewardFrame.Instance.showRewardEffect(true);
            }
            else
            {
                CounterpartRewardFrame.canAchieve = false;
                CounterpartRewardFrame.Instance.showRewardEffect(false);
            }
        }

        public void changeTitleState(int titleID, titleInfo info)
        {
            int state = this.getTitleState((App.game.localUserData.Level >= info.titleLevel) ? true : false, info.pass, info.reward);
            CounterpartEnter.Instance.changeTitleState(titleID, state);
        }

        /// <summary>
        /// Checked in this order: 0 = level too low, 1 = not passed, 2 = passed with reward
        /// unclaimed, 3 = claimed. Level is checked first, so (false, true, true) gives 0.
        /// </summary>
        private int getTitleState(bool level, bool pass, bool reward)
        {
            if (!level)
            {
                return 0;
            }
            if (!pass)
            {
                return 1;
            }
            if (!reward)
            {
                return 2;
            }
            return 3;
        }

        public void NpcTalk(int titleID)
        {
            TaskTalkFrame.Register();
            App.game.guiMgr.ShowFrame("TaskTalk", false);
            TaskTalkFrame.Instance.ClearTalks();
            titleInfo titleInfoById = CounterpartMgr.Instance.getTitleInfoById(titleID);
            // `talks` is a comma-separated list of integer talk IDs. `Convert.ToInt32` throws
            // `FormatException` on any non-numeric piece.
            foreach (string str in titleInfoById.talks.Split(new char[] { ',' }))
            {
                TaskTalkFrame.Instance.AddTalk(Convert.ToInt32(str));
            }
            TaskTalkFrame.Instance.InitTalk();
            // No callback runs when the talk finishes.
            TaskTalkFrame.Instance.finishTalk = null;
        }

        public void ReceiveConfig(List<string> values)
        {
            string str = null;
            int titleID = CounterpartMgr.Instance.TitleID;
            // Joins all values into one string. An empty list, or one made only of nulls and empty
            // strings, leaves it null or empty.
            foreach (string str2 in values)
            {
                str = str + str2;
            }
            // Only an empty stored value triggers the intro talk. Before showing it, the value
            // "hasShow" is written under the same key.
            if (string.IsNullOrEmpty(str))
            {
                this.keys.Clear();
                this.keys.Add("Counterpart" + titleID.ToString());
                // The caller's list is cleared and reused as the value list for `SetConfig`.
                values.Clear();
                values.Add("hasShow");
                MsgCounterpart.SetConfig(this.keys, values);
                CounterpartTalkFrame.Register();
                App.game.guiMgr.ShowFrame("CounterpartTalk", false);
                titleInfo titleInfoById = CounterpartMgr.Instance.getTitleInfoById(titleID);
                CounterpartTalkFrame.Instance.showTalk(titleID, titleInfoById.titleNo, titleInfoById.titleName);
            }
        }

        /// <summary>
        /// Clears every chapter's `hasAdd` and `hasShow`, so `showCustom` rebuilds the stage
        /// entries after the frame is reopened.
        /// </summary>
        private void resetTitleSate()
        {
            foreach (titleInfo info in CounterpartMgr.Instance.allTitles)
            {
                info.hasAdd = false;
                info.hasShow = false;
            }
        }

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<CounterpartEnterFrame>("CounterpartEnter");
            enable = false;
        }

        public override void RegisterEvents()
        {
            Instance = this;
            hideRoom = false;
            App.game.guiMgr.RegisterEvent("CounterpartEnter_match", new GUIMgr.ButtonEvent(this.CounterpartEnter_match));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_create", new GUIMgr.ButtonEvent(this.CounterpartEnter_create));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_list", new GUIMgr.ButtonEvent(this.CounterpartEnter_list));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_title", new GUIMgr.ButtonEvent(this.CounterpartEnter_title));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_custom", new GUIMgr.ButtonEvent(this.CounterpartEnter_custom));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_titleReward", new GUIMgr.ButtonEvent(this.CounterpartEnter_titleReward));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_hide", new GUIMgr.ButtonEvent(this.CounterpartEnter_hide));
            App.game.guiMgr.RegisterEvent("CounterpartEnter_close", new GUIMgr.ButtonEvent(this.CounterpartEnter_close));
            // Runs on every registration, so stage lists are rebuilt each time the screen opens.
            this.resetTitleSate();
            MsgCounterpart.isSingle = false;
        }

        public void showTitle()
        {
            // `titleId` ends as the highest passed chapter and is then advanced to the next one if
            // any remain. With 4 chapters where 1 and 2 are passed, it becomes 3. With none passed
            // it becomes 1, and with all passed it stays 4.
            int titleId = 0;
            int customNo = 1;
            int count = CounterpartMgr.Instance.allTitles.Count;
            int customCount = 0;
            for (int i = 1; i <= count; i++)
            {
                this.tempTitle = CounterpartMgr.Instance.getTitleInfoById(i);
                customCount = this.tempTitle.customs.Count;
                // `current` is recounted from scratch as the number of passed stages in the
                // chapter.
                this.tempTitle.current = 0;
                if (this.tempTitle.pass)
                {
                    titleId = i;
                }
                for (int j = 0; j < customCount; j++)
                {
                    if (this.tempTitle.customs[j].pass)
                    {
                        this.tempTitle.current++;
                    }
                }
                int state = this.getTitleState((App.game.localUserData.Level >= this.tempTitle.titleLevel) ? true : false, this.tempTitle.pass, this.tempTitle.reward);
                CounterpartMgr.Instance.setTitleInfoById(i, this.tempTitle);
                CounterpartEnter.Instance.addTitle(i, this.tempTitle.titleNo, this.tempTitle.titleName, this.tempTitle.titleLevel.ToString(), this.tempTitle.current, this.tempTitle.max, state);
            }
            if (titleId < count)
            {
                titleId++;
            }
            this.tempTitle = CounterpartMgr.Instance.getTitleInfoById(titleId);
            customCount = this.tempTitle.customs.Count;
            customNo = 1;
            // `customNo` ends one past the last passed stage, or 1 when no stage is passed.
            for (int j = 0; j < customCount; j++)
            {
                if (this.tempTitle.customs[j].pass)
                {
                    // 1-based number of the stage after this one.
                    customNo = j + 2;
                }
            }
            // Compared with the stage count of the opened chapter. With 5 stages and all
            // passed, 6 becomes 5.
            if (customNo > customCount)
            {
                customNo--;
            }
            this.showCustom(titleId);
            CounterpartMgr.Instance.TitleID = titleId;
            CounterpartEnter.Instance.TitleIndex = titleId;
            // Calls the stage button handler directly, so the selection and map ID are set exactly
            // as if the player had pressed it.
            this.CounterpartEnter_custom(customNo.ToString());
        }

        public void showCustom(int titleID)
        {
            // On the first call for a chapter, its stages are added numbered 1 to count and
            // `hasAdd` is set. Later calls hide the list and clear `hasShow` if it is set, and
            // otherwise show it again.
            if (!CounterpartMgr.Instance.allTitles[titleID - 1].hasAdd)
            {
                this.tempTitle = CounterpartMgr.Instance.getTitleInfoById(titleID);
                int count = this.tempTitle.customs.Count;
                for (int i = 0; i < count; i++)
                {
                    this.tempCustom = this.tempTitle.customs[i];
                    CounterpartEnter.Instance.addCustom(titleID, i + 1, this.tempCustom.bgIcon, this.tempCustom.customName, this.tempCustom.customDescripe, this.tempCustom.leftIcon, this.tempCustom.leftNum.ToString(), this.tempCustom.leftChip, this.tempCustom.leftBg, this.tempCustom.leftRare, this.tempCustom.middleIcon, this.tempCustom.middleNum.ToString(), this.tempCustom.middleChip, this.tempCustom.middleBg, this.tempCustom.middleRare, this.tempCustom.rightIcon, this.tempCustom.rightNum.ToString(), this.tempCustom.rightChip, this.tempCustom.rightBg, this.tempCustom.rightRare, this.tempCustom.pass);
                }
                CounterpartMgr.Instance.allTitles[titleID - 1].hasAdd = true;
                CounterpartMgr.Instance.changeCustomState(titleID - 1, true);
                CounterpartEnter.Instance.setCustomOfTargetTitleActive(titleID, true);
            }
            else if (CounterpartMgr.Instance.allTitles[titleID - 1].hasShow)
            {
                CounterpartEnter.Instance.setCustomOfTargetTitleActive(titleID, false);
                CounterpartMgr.Instance.allTitles[titleID - 1].hasShow = false;
            }
            else
            {
                CounterpartEnter.Instance.setCustomOfTargetTitleActive(titleID, true);
                CounterpartMgr.Instance.changeCustomState(titleID - 1, true);
            }
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_match");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_create");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_list");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_title");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_custom");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_titleReward");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_hide");
            App.game.guiMgr.UnRegisterEvent("CounterpartEnter_close");
            Instance = null;
            enable = false;
            // Clears the view's static instance together with this frame's.
            CounterpartEnter.Instance = null;
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("CounterpartEnter", false);
        }
    }
}
