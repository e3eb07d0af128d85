using System.Collections.Generic;
using words;

namespace Seed
{
    /// <summary>
    /// The star charts: how many stars each has and up to which count of lit stars its orange
    /// rewards are taken, the lit stars with their properties (grown with gold or word souls, a slot
    /// added at a time), and the training areas. Every change redraws the screen.
    /// </summary>
    class ConstellationMgr
    {
        private static ConstellationMgr instance = null;
        public static ConstellationMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConstellationMgr();
                }
                return instance;
            }
        }

        public static void DestoryConstellationMgr()
        {
            instance = null;
        }

        public class ChartInfo
        {
            public int type;
            public int stars;
            public int total;
        }

        public class StarInfo
        {
            public int wordId;
            public int type;
            public List<int> propertyList = new List<int>();
            public List<int> valueList = new List<int>();
        }

        public List<ChartInfo> chartList = new List<ChartInfo>();
        public List<StarInfo> starList = new List<StarInfo>();
        // the value of each training area, by DiligenceType
        public Dictionary<int, int> diligenceMap = new Dictionary<int, int>();
        public int curChart = 0;
        public int curWordId = 0;
        // the property slots of the chosen star kept as they are when it grows
        public List<int> lockList = new List<int>();
        public bool showDiligence = false;

        public ChartInfo CurChart
        {
            get { return chartList[curChart]; }
        }

        public StarInfo CurStar
        {
            get { return starList.Find(star => star.wordId == curWordId); }
        }

        public List<StarInfo> GetStars(int type)
        {
            return starList.FindAll(star => star.type == type);
        }

        public void Init(FindWordsResponse response)
        {
            chartList.Clear();
            starList.Clear();
            foreach (FindWordsResponse.Chart chart in response.charts)
            {
                ChartInfo info = new ChartInfo();
                info.type = (int)chart.type;
                info.stars = chart.stars;
                info.total = chart.total;
                chartList.Add(info);
            }
            foreach (FindWordsResponse.Word word in response.words)
            {
                StarInfo star = new StarInfo();
                star.wordId = word.word_id;
                star.type = (int)word.type;
                star.propertyList.AddRange(word.property);
                star.valueList.AddRange(word.value);
                starList.Add(star);
            }
            SelectChart(0);
        }

        /// <summary>
        /// Chooses a chart and its first lit star.
        /// </summary>
        public void SelectChart(int index)
        {
            curChart = index;
            List<StarInfo> stars = GetStars(CurChart.type);
            curWordId = stars.Count > 0 ? stars[0].wordId : 0;
            lockList.Clear();
            Refresh();
        }

        /// <summary>
        /// The chosen star's property values after growing (isInit: a plain load, no tip).
        /// </summary>
        public void UpdateStarAttSuccess(List<int> list, bool isInit)
        {
            StarInfo star = CurStar;
            star.valueList.Clear();
            star.valueList.AddRange(list);
            if (!isInit)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909861));
            }
            Refresh();
        }

        /// <summary>
        /// The chosen star's properties after a slot was added; the new slot starts at 0.
        /// </summary>
        public void AddStarAttSuccess(List<int> list)
        {
            StarInfo star = CurStar;
            star.propertyList.Clear();
            star.propertyList.AddRange(list);
            while (star.valueList.Count < star.propertyList.Count)
            {
                star.valueList.Add(0);
            }
            Refresh();
        }

        /// <summary>
        /// Opens the training panel with each area's value.
        /// </summary>
        public void ClickStrenthenButton(FindDiligenceResponse response)
        {
            diligenceMap.Clear();
            foreach (FindDiligenceResponse.Area area in response.list)
            {
                diligenceMap[(int)area.type] = area.value;
            }
            showDiligence = true;
            Refresh();
        }

        public void ConsolidateSuccess(DiligenceResponse response)
        {
            diligenceMap[(int)response.belong] = response.add;
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909862, response.value));
            Refresh();
        }

        /// <summary>
        /// Star value of the chart is lit (with no properties yet) and becomes the chosen one.
        /// </summary>
        public void ActivedStarItem(WordsType type, int value)
        {
            StarInfo star = new StarInfo();
            star.wordId = value;
            star.type = (int)type;
            starList.Add(star);
            curWordId = value;
            lockList.Clear();
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909863));
        }

        /// <summary>
        /// The orange reward of the next step of the chosen chart is taken.
        /// </summary>
        public void GetOrangeGiftSuccess()
        {
            CurChart.stars = NextOrangeStars(CurChart);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909864));
            Refresh();
        }

        /// <summary>
        /// Orange rewards come every "words_orange_stars" stars lit.
        /// </summary>
        public static int NextOrangeStars(ChartInfo chart)
        {
            return chart.stars + int.Parse(SysDef.GetConfig("words_orange_stars"));
        }

        private void Refresh()
        {
            if (ConstellationFrame.Instance != null)
            {
                ConstellationFrame.Instance.Refresh();
            }
        }
    }
}
