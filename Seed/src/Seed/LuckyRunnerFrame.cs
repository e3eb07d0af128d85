/*
 * Runs the daily gold draw. A press sends a draw request only when no draw is running and a count
 * is left. The reply starts every reel toward one digit of the gold, and Update shows the gold
 * once LuckyRunner.Instance.status reaches the number of reels.
 */
namespace Seed
{
    /// <summary>
    /// The gold god ("LuckyRunner"): a draw a day's count allows turns the reels, one a digit, to
    /// the gold won; the gold shows once every reel has stopped.
    /// </summary>
    class LuckyRunnerFrame : GUIFrame
    {
        public static LuckyRunnerFrame Instance = null;

        /// <summary>
        /// Draws left today, as last given to Init; StartGoldDraw lowers it by one.
        /// </summary>
        private int dailyCount;
        private int gold;
        /// <summary>
        /// True from StartGoldDraw until Update shows the gold; while set, Draw sends nothing.
        /// </summary>
        private bool drawing;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<LuckyRunnerFrame>("LuckyRunner");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("LuckyRunner", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("LuckyRunner_Draw", LuckyRunner_Draw);
            App.game.guiMgr.RegisterCloseEvent("LuckyRunner", LuckyRunner_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("LuckyRunner_Draw");
            App.game.guiMgr.UnRegisterCloseEvent("LuckyRunner");
        }

        public void Init(int count, int position)
        {
            dailyCount = count;
            LuckyRunner.Instance.countLab.text = App.game.multiLangMgr.GetText("lucky_runner_count", count.ToString());
            LuckyRunner.Instance.positionLab.text = position.ToString();
        }

        /// <summary>
        /// Reel i stops on the i-th digit of the gold, the leftmost reel on the highest digit.
        /// </summary>
        public void StartGoldDraw(int value, int position)
        {
            gold = value;
            drawing = true;
            // The gold label stays empty while the reels turn.
            LuckyRunner.Instance.goldLab.text = string.Empty;
            RunnerLine[] lines = LuckyRunner.Instance.lines;
            // Left-pads with zeros to one digit per reel: 345 on five reels gives "00345", so reel
            // 0 gets '0' and reel 4 gets '5'. With more digits than reels, the offset below gives
            // the reels the last digits: 123456 on five reels shows 23456.
            string digits = value.ToString().PadLeft(lines.Length, '0');
            // Reset before the reels start, since Update compares it with the reel count.
            LuckyRunner.Instance.status = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i].targetNum = digits[digits.Length - lines.Length + i].ToString();
                lines[i].startTime = 5f;
                lines[i].isStart = true;
            }
            // Counts the draw locally: a count of 3 shows 2, and Draw refuses once the count
            // reaches 0.
            Init(dailyCount - 1, position);
        }

        public override void Update()
        {
            if (drawing && LuckyRunner.Instance.status >= LuckyRunner.Instance.lines.Length)
            {
                drawing = false;
                LuckyRunner.Instance.goldLab.text = gold.ToString();
            }
        }

        private void LuckyRunner_Draw(string msg)
        {
            if (drawing)
            {
                return;
            }
            if (dailyCount <= 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("lucky_runner_no_count"));
                return;
            }
            MsgGift.SendGoldDRaw();
        }

        private void LuckyRunner_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("LuckyRunner");
            App.game.guiMgr.UnRegisterFrame("LuckyRunner", false);
        }
    }
}
