/*
 * Tracks an ordered chain of numbered progress points defined in the s_print_point_info table. A
 * point is reached by a GUI event, a joystick move or a task acceptance, but only when it is the
 * next number after printRecord. Reached points are kept in one JSON object that is persisted to
 * PlayerPrefs under "print_point". The object holds an array under "public" for play with no user
 * ID and one array per user ID, each with a "<key>_hasSent" counter. Unsent entries are posted
 * every 30 seconds and from Start and Shutdown. Load fills the trigger tables, and Start loads the
 * stored JSON before the first send.
 */
using UnityEngine;
using System;
using Boomlagoon.JSON;
using System.Collections.Generic;

namespace Seed
{
    public class PrintPointLogic : LogicModel
    {
        /// <summary>
        /// Seconds between automatic sends; Update counts sendMsgCircle down from this and resets
        /// it.
        /// </summary>
        private const float sendMsgCircleB = 30f;
        float sendMsgCircle = sendMsgCircleB;
        /// <summary>
        /// Maps an "eventName,message" string to the point ids it can trigger; the inner dictionary
        /// stores each id as both key and value and serves as a set.
        /// </summary>
        Dictionary<string, Dictionary<int, int>> Print_ButtonEvent_Dic = new Dictionary<string, Dictionary<int, int>>();
        Dictionary<int, int> Print_JoyStick_Dic = new Dictionary<int, int>();
        Dictionary<int, int> Print_Task_Dic = new Dictionary<int, int>();
        /// <summary>
        /// Number of points reached so far; the next point that can fire is always printRecord + 1.
        /// </summary>
        int printRecord;
        /// <summary>
        /// Keys are "public" and user-ID strings mapping to arrays of reached entries, each with a
        /// matching "&lt;key&gt;_hasSent" count of entries already accepted by the server.
        /// </summary>
        JSONObject jsonObject = new JSONObject();
        /// <summary>
        /// Request in flight; while non-null, SendDatasToServer returns at once, so only one send
        /// runs at a time.
        /// </summary>
        WWW www;
        /// <summary>
        /// Per key, the number of entries packed into the current request, added to "_hasSent" only
        /// when the server accepts.
        /// </summary>
        Dictionary<string, int> sendkeys = new Dictionary<string, int>();
        #region Singleton
        private static PrintPointLogic instance = null;
        public static PrintPointLogic Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PrintPointLogic();
                }

                return instance;
            }
        }

        public PrintPointLogic()
            : base("PrintPoint")
        {
        }
        #endregion

        public int PrintRecord { get { return printRecord; } }

        public  void Load()
        {
            s_print_point_info.LoadAllData();
            Debuger.Log("PrintPointLogice : "+ s_print_point_info.getInstance().dataMap.Values.Count);
            foreach (s_print_point_info.s_print_point_info_data data in s_print_point_info.getInstance().dataMap.Values)
            {
                // type is comma-separated and condition is semicolon-separated, and they are
                // parallel: condition i is read only when type i is "0".
                string[] types = data.type.Split(',');
                string[] conditions = data.condition.Split(';');
                for(int i=0, imax = types.Length;i<imax;i++)
                {
                    if(types[i] == "0")
                    {
                        string[] condition = conditions[i].Split(',');
                        // Condition items are read in pairs, so "a,b,c,d" registers the keys "a,b"
                        // and "c,d" for this row's id.
                        for(int j=0,jmax = condition.Length;j<jmax;j+=2)
                        {
                            string cs = condition[j] + "," + condition[j + 1];
                            if(!Print_ButtonEvent_Dic.ContainsKey(cs))
                            {
                                Print_ButtonEvent_Dic.Add(cs, new Dictionary<int, int>());
                            }
                            // Dictionary.Add throws if the same id is registered twice under one
                            // key, and the same holds for the joystick and task tables below.
                            Print_ButtonEvent_Dic[cs].Add(data.id, data.id);
                        }
                    }
                    else if(types[i] == "1")
                    {
                        Print_JoyStick_Dic.Add(data.id,data.id);
                    }
                    else if(types[i] == "2")
                    {
                        Print_Task_Dic.Add(data.id,data.id);
                    }
                }
            }
            sendMsgCircle = sendMsgCircleB;
            // Every GUI event is routed to GUIEvent, which checks it against the button table.
            App.game.guiMgr.RegisterReceiver(GUIEvent);
        }

        public override void Start()
        {
            base.Start();
            // LoadPrint must come first, because the send reads "print_role" and the "public"
            // entries that it creates.
            LoadPrint();
            SendDatasToServer();
        }

        public override void Update()
        {
            base.Update();
            sendMsgCircle -= Time.deltaTime;
            if(sendMsgCircle <= 0)
            {
                sendMsgCircle = sendMsgCircleB;
                SendDatasToServer();
            }
            if(www != null && www.isDone)
            {
                if(string.IsNullOrEmpty(www.error))
                {
                    // Only a body of exactly "{}" counts as success; any other reply or an HTTP
                    // error clears www and leaves the counters, so the same entries are sent again
                    // on the next cycle.
                    if(www.text == "{}")
                    {
                        www = null;
                        foreach(string key in sendkeys.Keys)
                        {
                            // Advancing "_hasSent" by the count actually sent makes the next send
                            // start right after these entries.
                            jsonObject[key + "_hasSent"].Number += sendkeys[key];
                        }
                        Save();
                        Debuger.Log("SendPrintPoint Success !!");
                    }
                    else
                    {
                        Debuger.Log("SendPrintPoint Fail !! : " + www.text);
                        www = null;
                    }
                }
                else
                {
                    Debuger.Log("SendPrintPoint Fail !! , " + www.error);
                    www = null;
                }
            }
        }

        public override void Shutdown()
        {
            base.Shutdown();
            SendDatasToServer();
        }

        public void LoadRoleData()
        {
            if(jsonObject.ContainsKey(App.game.localUserData.UserID.ToString()))
            {
                // Entries saved for this user plus guest entries, e.g. 3 public and 2 user entries
                // give printRecord 5, so point 6 is the next one.
                printRecord = jsonObject[App.game.localUserData.UserID.ToString()].Array.Length + jsonObject["public"].Array.Length;
            }
            else
            {
                printRecord = jsonObject["public"].Array.Length;
            }
        }

        public void PrintPoint(int point)
        {
            // Only the exact next point advances; with printRecord 4, PrintPoint(5) saves and
            // PrintPoint(7) is ignored.
            if(printRecord+1 == point)
            {
                SavePrint();
            }
        }

        public void MoveJoystick()
        {
            if(Print_JoyStick_Dic.ContainsKey(printRecord + 1))
            {
                SavePrint();
            }
        }

        public void AcceptTask()
        {
            if(Print_Task_Dic.ContainsKey(printRecord + 1))
            {
                SavePrint();
            }
        }

        void GUIEvent(string eventName,string message)
        {
            string cs = eventName + "," + message;
            if(Print_ButtonEvent_Dic.ContainsKey(cs) && Print_ButtonEvent_Dic[cs].ContainsKey(printRecord+1))
            {
                SavePrint();
            }
        }

        /// <summary>
        /// Clears only the stored strings; the in-memory JSON and printRecord keep their values
        /// until LoadPrint runs again.
        /// </summary>
        public void ClearPrint()
        {
            PlayerPrefs.SetString("print_point", string.Empty);
            PlayerPrefs.SetString("print_role", string.Empty);
        }

        private void LoadPrint()
        {
            string content = PlayerPrefs.GetString("print_point");
            // With nothing stored, an empty "public" array and a zero counter are created, and
            // "public" becomes the first key listed in "print_role".
            if(string.IsNullOrEmpty(content))
            {
                JSONValue jsonValue = new JSONValue( JSONValueType.Array);
                jsonValue.Array = new JSONArray();
                jsonObject.Add("public", jsonValue);
                JSONValue jsonValue1 = new JSONValue(JSONValueType.Number);
                jsonValue1.Number = 0;
                jsonObject.Add("public_hasSent", jsonValue1);

                PlayerPrefs.SetString("print_role", "public");
            }
            else
            {
                jsonObject = JSONObject.Parse(content);
            }
            Debuger.Log("Load PrintPoint : " + jsonObject);
        }

        private void SavePrint()
        {
            // The counter advances before the checks below, whether or not an entry is written.
            printRecord++;
            if(App.game.localUserData.UserID > 0)
            {
                if(jsonObject.ContainsKey(App.game.localUserData.UserID.ToString()))
                {
                    // Appending only while the stored total is below printRecord keeps a point
                    // from being stored twice.
                    if(jsonObject[App.game.localUserData.UserID.ToString()].Array.Length + jsonObject["public"].Array.Length < printRecord)
                    {
                        jsonObject[App.game.localUserData.UserID.ToString()].Array.Add(printRecord);
                        Save();
                    }
                }
                else
                {
                    // First point for this user: a new array and zero "_hasSent" counter are made,
                    // and the ID is appended to "print_role" so SendDatasToServer picks it up.
                    JSONValue jsonValue = new JSONValue(JSONValueType.Array);
                    jsonValue.Array = new JSONArray();
                    jsonValue.Array.Add(printRecord);
                    jsonObject.Add(App.game.localUserData.UserID.ToString(), jsonValue);
                    JSONValue jsonValue1 = new JSONValue(JSONValueType.Number);
                    jsonValue1.Number = 0;
                    jsonObject.Add(App.game.localUserData.UserID.ToString()+"_hasSent", jsonValue1);

                    string value = PlayerPrefs.GetString("print_role");
                    value += "," + App.game.localUserData.UserID.ToString();
                    PlayerPrefs.SetString("print_role", value);
                    Save();
                }
            }
            else
            {
                if(jsonObject["public"].Array.Length < printRecord)
                {
                    // Guest entries store a timestamp string (NowTicks / 1000), not the point
                    // number; the array length is what counts as progress.
                    jsonObject["public"].Array.Add((SysUtil.NowTicks()/1000).ToString());
                    Save();
                }
            }
        }

        private void Save()
        {
            string content = jsonObject.ToString();
            PlayerPrefs.SetString("print_point", content);
            Debuger.Log("Save PrintPoint : " + jsonObject);
        }

        private void SendDatasToServer()
        {
            if(www != null)
                return;
            JSONObject json = new JSONObject();
            sendkeys.Clear();
            bool needSend = false;
            string value = PlayerPrefs.GetString("print_role");
            // "print_role" lists every key in jsonObject that has an array, e.g. "public,1234".
            string[] roleIds = value.Split(',');
            int plus = 0;
            for(int i=0,imax=roleIds.Length;i<imax;i++)
            {
                if(roleIds[i] == "public")
                {
                    plus = 0;
                }
                else
                {
                    // User entries are numbered after the guest ones: with 3 public entries and a
                    // user array of 2 where "_hasSent" is 1, the loop sends one entry under key
                    // "5" (1 + 1 + 3).
                    plus = jsonObject["public"].Array.Length;
                }
                if(jsonObject[roleIds[i]].Array.Length > jsonObject[roleIds[i]+ "_hasSent"].Number)
                {
                    int num = 0;
                    JSONValue jsonValue = new JSONValue(JSONValueType.Object);
                    jsonValue.Obj = new JSONObject();
                    
                    for(int j = (int)jsonObject[roleIds[i] + "_hasSent"].Number, jmax = jsonObject[roleIds[i]].Array.Length;j<jmax;j++)
                    {
                        JSONValue jsonValue1 = new JSONValue(JSONValueType.String);
                        JSONValue entry = jsonObject[roleIds[i]].Array[j];
                        // User arrays hold numbers and the public array holds strings, so both are
                        // turned into strings here.
                        jsonValue1.Str = entry.Type == JSONValueType.Number ? entry.Number.ToString() : entry.Str;
                        jsonValue.Obj.Add((j + 1+plus).ToString(), jsonValue1);
                        num++;
                    }
                    sendkeys.Add(roleIds[i], num);
                    json.Add(roleIds[i], jsonValue);
                    needSend = true;
                }
            }
            if(needSend)
            {
                Debuger.Log("SendDatasToServer : " + json);
                WWWForm form = new WWWForm();
                // Posts a device identifier as "duid" and the per-key entry objects as "data";
                // Update reads the result.
                form.AddField("duid", PlatformHelper.Getdeviceinfo()+"11");
                form.AddField("data", json.ToString());
                www = new WWW(SysDef.HTTP_PRINT_POINT_URL, form);
                Debuger.Log(www.url);
            }
        }
    }
}
