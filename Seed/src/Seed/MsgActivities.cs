/*
 * Sends protobuf requests for daily stamina, activation codes, sign-in and the battle activity
 * list, and applies each reply to the game's frames and managers. Each Send method starts the
 * connecting indicator, serializes its message and sends it under an id built with MsgIdSplice.
 * The matching Response method ends the indicator first and then updates the UI. For activities,
 * SendBattleActivities records isFetchData and empties the cache. ResponseBattleActivities then
 * refills activityList from the banners JSON. sortList orders the entries by order_num, largest
 * first, and initActivityListFrame turns each one into a row, timing it against currentTime.
 * getJasonAryByType later reads the cached entries.
 */
using System;
using System.Collections.Generic;
using battle;
using Boomlagoon.JSON;
using gift;

namespace Seed
{
    internal class MsgActivities
    {
        /// <summary>
        /// The indicator started here stays up until ResponseDailyStamina calls EndConnect, so each
        /// request needs its reply.
        /// </summary>
        public static void SendDailyStamina()
        {
            ConnectingFrame.StartConnect(string.Empty);
            DailyStamina dailyStamina = new DailyStamina();
            byte[] value = SysUtil.GetByteFromProtoBuf(dailyStamina);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(25, 15), value);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Reports success whenever this reply arrives; ReceiveStaminaFrame.Instance is not
        /// checked, so that frame must exist.
        /// </summary>
        public static void ResponseDailyStamina(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            DailyStaminaResponse dailyStaminaResponse = SysUtil.DeserializeProtobuf<DailyStaminaResponse>(msg.Value);
            ReceiveStaminaFrame.Instance.ReceiveStamina_Receive_Success();
        }

        /// <summary>
        /// Sends the code exactly as given, with no trimming or empty check here.
        /// </summary>
        public static void SendActiveCode(string code)
        {
            ConnectingFrame.StartConnect(string.Empty);
            CdKey cdKey = new CdKey();
            cdKey.key = code;
            byte[] value = SysUtil.GetByteFromProtoBuf(cdKey);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(25, 13), value);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Does not read the reply body; it only ends the indicator and empties the code input.
        /// </summary>
        public static void ResponseActiveCode(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            if (ActiveCodeFrame.Instance != null)
            {
                ActiveCode.Instance.input.value = string.Empty;
            }
        }

        public static void SendFindSign()
        {
            ConnectingFrame.StartConnect(string.Empty);
            FindSign findSign = new FindSign();
            byte[] value = SysUtil.GetByteFromProtoBuf(findSign);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(25, 17), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("FindSign : ");
        }

        /// <summary>
        /// Order matters here. Register and ShowFrame come first so SignFrame.Instance exists when
        /// used. The day, sign-days and month are copied into MailMgr before UpdateSignItems reads
        /// them. Sign_FinishCreate is sent last, after the items are built.
        /// </summary>
        public static void ResponseFindSign(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            FindSignResponse findSignResponse = new FindSignResponse();
            findSignResponse = SysUtil.DeserializeProtobuf<FindSignResponse>(msg.Value);
            SignFrame.Register();
            App.game.guiMgr.ShowFrame("Sign", false);
            MailMgr.Instance.CurSignInfo.curSignDay = findSignResponse.days;
            MailMgr.Instance.CurSignInfo.cansign = findSignResponse.sign_days;
            MailMgr.Instance.CurSignInfo.month = findSignResponse.month;
            SignFrame.Instance.UpdateSignItems();
            App.game.guiMgr.sendEvnet("Sign_FinishCreate", string.Empty);
        }

        public static void SendSign()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Sign sign = new Sign();
            byte[] value = SysUtil.GetByteFromProtoBuf(sign);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(25, 19), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("Sign : ");
        }

        /// <summary>
        /// If the reply's state is true, the local sign info is updated in place instead of being
        /// fetched again. The day count goes up by one, cansign drops to 0 and the "sign" menu
        /// count is set to 0. If the state is false, only the indicator changes.
        /// </summary>
        public static void ResponseSign(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            SignResponse signResponse = new SignResponse();
            signResponse = SysUtil.DeserializeProtobuf<SignResponse>(msg.Value);
            if (signResponse.state)
            {
                MailMgr.Instance.CurSignInfo.curSignDay++;
                MailMgr.Instance.CurSignInfo.cansign = 0;
                if (SignFrame.Instance != null)
                {
                    SignFrame.Instance.UpdataCurSignItem();
                }
                App.game.localUserData.menuMgr.SetMenuInfoNum("sign", 0);
            }
        }

        public static void SendBattleActivities(bool fetchData = false)
        {
            // Cleared before sending, so getJasonAryByType returns null until the reply refills
            // the cache.
            MsgActivities.activityList.Clear();
            // Read by the reply handler to decide whether to show the list window and the
            // empty-list tip.
            MsgActivities.isFetchData = fetchData;
            ConnectingFrame.StartConnect(string.Empty);
            List list = new List();
            byte[] value = SysUtil.GetByteFromProtoBuf(list);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(32, 0), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendBattleActivities");
        }

        /// <summary>
        /// The cache is cleared again before parsing, so it holds only this reply's entries.
        /// </summary>
        public static void ResponseBattleActivities(NetMsg msg)
        {
            Debuger.Log("ResponseBattleActivities");
            ConnectingFrame.EndConnect();
            MsgActivities.activityList.Clear();
            ListResponse listResponse = new ListResponse();
            listResponse = SysUtil.DeserializeProtobuf<ListResponse>(msg.Value);
            Debuger.LogError(listResponse.banners);
            if (listResponse != null)
            {
                // Empty banners show the "no activities" tip only for a player-opened list. A
                // banners array that parses to zero elements shows nothing at all.
                if (!string.IsNullOrEmpty(listResponse.banners))
                {
                    JSONArray jsonarray = JSONArray.Parse(listResponse.banners);
                    if (jsonarray.Length > 0)
                    {
                        foreach (JSONValue jsonvalue in jsonarray)
                        {
                            // Stores each element's JSON text in server order. getJasonAryByType
                            // searches this unsorted list, not the sorted copy.
                            MsgActivities.activityList.Add(jsonvalue.ToString());
                        }
                        List<string> activities = MsgActivities.sortList(MsgActivities.activityList);
                        MsgActivities.initActivityListFrame(activities);
                    }
                }
                else if (!MsgActivities.isFetchData)
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000120, null));
                }
            }
            else
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000120, null));
            }
        }

        /// <summary>
        /// Builds a new list and leaves the input untouched. It parses each entry's order_num,
        /// sorts ascending and copies backwards. For example, orders 3, 7, 5 sort to 3, 5, 7 and
        /// come out as 7, 5, 3. List.Sort is not stable, so entries with equal order numbers may
        /// come out in any order.
        /// </summary>
        private static List<string> sortList(List<string> activities)
        {
            List<string> list = new List<string>();
            if (activities.Count <= 0)
            {
                return list;
            }
            List<ActivityInfo> list2 = new List<ActivityInfo>();
            for (int i = 0; i < activities.Count; i++)
            {
                JSONObject jsonobject = JSONObject.Parse(activities[i]);
                int num = (int)jsonobject.GetNumberOrStr("order_num");
                ActivityInfo item = new ActivityInfo(num, activities[i]);
                list2.Add(item);
            }
            // The list is sorted by order number, then read backwards, so the largest comes first.
            list2.Sort(new Comparison<ActivityInfo>(MsgActivities.SortByOrder));
            for (int j = list2.Count - 1; j >= 0; j--)
            {
                list.Add(list2[j].js);
            }
            return list;
        }

        /// <summary>
        /// Plain ascending comparison on orderID.
        /// </summary>
        public static int SortByOrder(ActivityInfo a, ActivityInfo b)
        {
            return a.orderID.CompareTo(b.orderID);
        }

        /// <summary>
        /// Turns each activity JSON into one row of ActivityList. An empty list shows the tip and
        /// stops. The "type", "size" and "rate" fields are read as strings and parsed with
        /// int.Parse, so a non-numeric value throws. "id" and the date fields go through
        /// GetNumberOrStr and are cast.
        /// </summary>
        private static void initActivityListFrame(List<string> activities)
        {
            if (activities.Count > 0)
            {
                // Fetched for the other screens (fetchData): the activities are kept, the list stays closed.
                if (!MsgActivities.isFetchData)
                {
                    ActivityListFrame.Register(true);
                }
            }
            else
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000120, null));
                return;
            }
            for (int i = 0; i < activities.Count; i++)
            {
                JSONObject jsonobject = JSONObject.Parse(activities[i]);
                int num = int.Parse(jsonobject.GetString("type"));
                int num2 = (int)jsonobject.GetNumberOrStr("id");
                // The row key joins type and id. For example, type 5 with id 12 gives "5,12",
                // passed as both of the first two arguments of addActivity.
                string text = num.ToString() + "," + num2.ToString();
                string xmlName = jsonobject.GetString("base_pic");
                int num3 = int.Parse(jsonobject.GetString("size"));
                long num4 = (long)jsonobject.GetNumberOrStr("show_new_date_1");
                long num5 = (long)jsonobject.GetNumberOrStr("show_new_date_2");
                long num6 = (long)jsonobject.GetNumberOrStr("show_begin_time");
                long num7 = (long)jsonobject.GetNumberOrStr("show_end_time");
                long num8 = (long)jsonobject.GetNumberOrStr("begin_date");
                long num9 = (long)jsonobject.GetNumberOrStr("end_date");
                string str = string.Empty;
                if (jsonobject.ContainsKey("datetime"))
                {
                    // The first four elements of "datetime" are parsed as integers for
                    // UIFormatTime, so a shorter array throws.
                    JSONArray jsonarray = JSONArray.Parse(jsonobject.GetValue("datetime").ToString());
                    int @int = int.Parse(jsonarray[0].ToString());
                    int int2 = int.Parse(jsonarray[1].ToString());
                    int int3 = int.Parse(jsonarray[2].ToString());
                    int int4 = int.Parse(jsonarray[3].ToString());
                    str = CommonTools.UIFormatTime(@int, int2, int3, int4);
                }
                else
                {
                    int num10 = num;
                    // Without "datetime", only type 21 gets a time text; every other type keeps an
                    // empty string.
                    if (num10 == 21)
                    {
                        DateTime currentDate = CommonTools.getCurrentDate(MsgActivities.currentTime);
                        JSONArray jsonarray2 = JSONArray.Parse(jsonobject.GetValue("activity_time").ToString());
                        foreach (JSONValue jsonvalue in jsonarray2)
                        {
                            JSONArray jsonarray3 = JSONArray.Parse(jsonvalue.ToString());
                            long num11 = long.Parse(jsonarray3[0].ToString());
                            long num12 = long.Parse(jsonarray3[1].ToString());
                            DateTime currentDate2 = CommonTools.getCurrentDate(num11);
                            DateTime currentDate3 = CommonTools.getCurrentDate(num12);
                            // activity_time holds [start, end] pairs, and only the day of the
                            // month is compared with today. If today is the 14th, each pair
                            // starting on the 14th adds its hours and minutes plus three spaces.
                            // The loop stops at the first pair starting on a later day, so the
                            // pairs must be in ascending order.
                            if (currentDate.Day == currentDate2.Day)
                            {
                                str += CommonTools.UIFormatTime(currentDate2.Hour, currentDate2.Minute, currentDate3.Hour, currentDate3.Minute);
                                str += "   ";
                            }
                            else if (currentDate.Day < currentDate2.Day)
                            {
                                break;
                            }
                        }
                    }
                }
                string title = jsonobject.GetString("name");
                string text2 = jsonobject.GetString("describe");
                int num13 = 0;
                // "rate" is optional; an empty value leaves the rate at 0.
                if (!string.IsNullOrEmpty(jsonobject.GetString("rate")))
                {
                    num13 = int.Parse(jsonobject.GetString("rate"));
                }
                DateTime currentDate4 = CommonTools.getCurrentDate(num8);
                DateTime currentDate5 = CommonTools.getCurrentDate(num9);
                // Text 21000000 receives four arguments: begin month, begin day, end month and end
                // day.
                string time = App.game.multiLangMgr.GetText(21000000, new string[]
                {
                    currentDate4.Month.ToString(),
                    currentDate4.Day.ToString(),
                    currentDate5.Month.ToString(),
                    currentDate5.Day.ToString()
                });
                // Both windows include their ends. With show_new_date_1 = 100, show_new_date_2 =
                // 200 and currentTime = 200, the row is marked new.
                bool isNew = (MsgActivities.currentTime >= num4 && MsgActivities.currentTime <= num5) ? true : false;
                bool enableJoin = (MsgActivities.currentTime >= num8 && MsgActivities.currentTime <= num9) ? true : false;
                // Time left until the start, in currentTime's units, clamped at zero. With begin
                // 1000 and current 400 it is 600; with begin 300 it is 0.
                int num14 = (int)(num8 - MsgActivities.currentTime);
                if (num14 < 0)
                {
                    num14 = 0;
                }
                // Maps id to type, skipping id 0. A repeated id keeps its first type. This runs
                // even when fetching without a window, and the dictionary is not cleared here, so
                // entries build up across fetches.
                if (num2 != 0 && !ActivityListFrame.activityInfo.ContainsKey(num2))
                {
                    ActivityListFrame.activityInfo.Add(num2, num);
                }
                if (ActivityList.Instance != null)
                {
                    // A "size" below 1 marks the row as first.
                    bool first = (num3 < 1) ? true : false;
                    ActivityList.Instance.addActivity(text, text, title, str, time, xmlName, isNew, num13, enableJoin, text2, first, num14);
                }
            }
            // Called once, after every row has been added.
            if (ActivityList.Instance != null)
            {
                ActivityList.Instance.setBottom();
            }
        }

        /// <summary>
        /// Returns the first cached JSON whose type matches. An ID of 0 accepts any id; otherwise
        /// the id must also match. Returns null when nothing matches, including while a fetch is
        /// pending.
        /// </summary>
        public static string getJasonAryByType(int Type, int ID = 0)
        {
            foreach (string text in MsgActivities.activityList)
            {
                JSONObject jsonobject = JSONObject.Parse(text);
                int num = int.Parse(jsonobject.GetString("type"));
                if (num == Type)
                {
                    if (ID != 0)
                    {
                        int num2 = (int)jsonobject.GetNumberOrStr("id");
                        if (num2 == ID)
                        {
                            return text;
                        }
                    }
                    else
                    {
                        return text;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Set by SendBattleActivities and read when its reply is handled.
        /// </summary>
        private static bool isFetchData = false;

        /// <summary>
        /// Every window check and countdown above measures against this value; it starts at 0.
        /// </summary>
        public static long currentTime = 0L;

        /// <summary>
        /// Holds the raw JSON of each activity from the last reply, in server order.
        /// </summary>
        private static List<string> activityList = new List<string>();
    }
}
