/*
 * Collects error and exception messages with their stack traces during a session and writes them
 * to a per-device XML file, together with device info, load time, frame-rate figures and network
 * timing figures. RegisterLog must run first: it hooks HandleLog into Unity's log callback, picks
 * the file path and loads the message/trace pairs already on file into historyLogDic. HandleLog
 * then gathers new pairs into logDic and skips any pair already in the history. UnRegisterLog
 * appends those pairs to the file, moves them into the history and sets the needPost flag that
 * CheckNeedPost reads back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml;

namespace Seed
{
    /// <summary>
    /// One shared instance is reached through Instance. Both dictionaries map a message to its
    /// distinct stack traces.
    /// </summary>
    class Log
    {
        
        static Log instance = null;
        /// <summary>
        /// 代表异常信息的字典结构
        /// </summary>
        /// string代表异常信息，List<string>里面是返回关联点的信息
        Dictionary<string, List<string>> logDic = new Dictionary<string, List<string>>();
        /// <summary>
        ///已经上传过的日志信息
        /// </summary>
        Dictionary<string, List<string>> historyLogDic = new Dictionary<string, List<string>>();

        /// <summary>
        /// Device info plus ".xml"; RegisterLog appends this to the platform directory to form
        /// filePath.
        /// </summary>
        string fileName = PlatformHelper.Getdeviceinfo() + ".xml";
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Stays empty until RegisterLog runs; UnRegisterLog, CheckNeedPost and LoadBugFromLocal
        /// all use this path.
        /// </summary>
        string filePath = string.Empty;
        public string FilePath
        {
            get { return this.filePath; }
        }

        string loadUrlPath = "http://levels.example/Levels/";

        /// <summary>
        /// Size cap in bytes (1024000). Once the file is larger than this, UnRegisterLog stops
        /// adding to it.
        /// </summary>
        long MaxFileSize = 1024000;

        /// <summary>
        /// Set by callers. AddLoadResTimeToXml writes end minus begin, so 2.5 and 7.0 give 4.5.
        /// </summary>
        private float loadResBeginTime = 0;
        private float loadResEndTime = 0;

        public float LoadResBeginTime
        {
            get { return loadResBeginTime; }
            set { loadResBeginTime = value; }
        }

        public float LoadResEndTime
        {
            get { return loadResEndTime; }
            set { loadResEndTime = value; }
        }

        /// <summary>
        /// Live frame-rate figures for the current stretch; AddFpsRecord copies them into
        /// fpsRecordDic and ResetFps clears them.
        /// </summary>
        public RecordData fpsRecord = new RecordData();

        /// <summary>
        /// Attack and damage network timings, written as they stand into each new ProcessInfo.
        /// </summary>
        public RecordData attackRecord = new RecordData();

        public RecordData damageRecord = new RecordData();

        /// <summary>
        /// Frame-rate snapshots keyed by the id passed to AddFpsRecord; every entry is written into
        /// each ProcessInfo.
        /// </summary>
        Dictionary<int, RecordData> fpsRecordDic = new Dictionary<int, RecordData>();

        public static Log Instance
        {
            get
            {
                // Created on first access and then kept.
                if (instance == null)
                    instance = new Log();
                return instance;
            }
        }

        public void RegisterLog()
        {
            // HandleLog only fills memory and never touches the file, so registering it before the
            // path is set is harmless.
            Application.RegisterLogCallback(HandleLog);

            if (Application.platform == RuntimePlatform.OSXEditor)
            {
                filePath = Application.dataPath + "/../../bin/res/mac/";
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                filePath = Application.dataPath + "/";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                filePath = SysDef.persistentDataPath + "/";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                filePath = ResDef.resAndroidPath;
            }
            else
            {
                filePath = Application.dataPath + "/../../bin/res/mac/";
            }

            // filePath now names the file itself; in the Windows editor, for example, it is the
            // data folder plus "/" plus fileName.
            filePath = filePath + fileName;

            // Loads pairs from earlier sessions so that HandleLog can skip those already on file.
            LoadBugFromLocal();           
        }

        public void UnRegisterLog()
        {
            // Over the cap the method returns before anything else, so logDic keeps its entries
            // and the file stays unchanged.
            if (true == System.IO.File.Exists(filePath)) 
            {
                FileInfo info = new FileInfo(filePath);
                if(info.Length > MaxFileSize)
                {
                    return;
                }
            }

            XmlDocument xmlDoc = new XmlDocument();

            XmlElement logInfo = null;
            XmlElement processInfo = null;

            bool isFirst = false;

            // An existing file keeps its content and gains new nodes. A missing file gets a fresh
            // Log root with system info, load time and a first ProcessInfo, and isFirst records
            // this case.
            if (System.IO.File.Exists(filePath))
            {
                xmlDoc.Load(filePath);
                logInfo = xmlDoc.SelectSingleNode("Log") as XmlElement;
            }
            else
            {
                isFirst = true;

                logInfo = xmlDoc.CreateElement("Log");                
                xmlDoc.AppendChild(logInfo);

                //创建系统信息
                XmlElement sysInfo = xmlDoc.CreateElement("SysInfo");

                XmlElement model = xmlDoc.CreateElement("deviceModel");
                model.InnerText = SystemInfo.deviceModel;
                sysInfo.AppendChild(model);

                XmlElement type = xmlDoc.CreateElement("processorType");
                type.InnerText = SystemInfo.processorType;
                sysInfo.AppendChild(type);

                XmlElement memory = xmlDoc.CreateElement("systemMemorySize");
                memory.InnerText = SystemInfo.systemMemorySize.ToString();
                sysInfo.AppendChild(memory);

              

                XmlElement systemVersion = xmlDoc.CreateElement("operatingSystem");
                systemVersion.InnerText = SystemInfo.operatingSystem;
                sysInfo.AppendChild(systemVersion);

                logInfo.AppendChild(sysInfo);

                // LoadResTime is written only when the file is created, so later sessions do not
                // add it again.
                AddLoadResTimeToXml(ref xmlDoc, ref logInfo);

                processInfo = xmlDoc.CreateElement("ProcessInfo");
                processInfo.SetAttribute("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                logInfo.AppendChild(processInfo);

                AddFpsRecordToXml(ref xmlDoc, ref processInfo);

                AddAttackToXml(ref xmlDoc, ref processInfo);

                AddDamageToXml(ref xmlDoc, ref processInfo);
            }

            // An existing file gets a new ProcessInfo only when there are errors to record. A new
            // file reuses the one just built, so a first session without errors still stores its
            // figures.
            if (this.logDic.Count > 0)
            {
                if (!isFirst)
                {
                    processInfo = xmlDoc.CreateElement("ProcessInfo");
                    processInfo.SetAttribute("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    logInfo.AppendChild(processInfo);

                    AddFpsRecordToXml(ref xmlDoc, ref processInfo);

                    AddAttackToXml(ref xmlDoc, ref processInfo);

                    AddDamageToXml(ref xmlDoc, ref processInfo);
                }

                

                XmlElement elementBug = xmlDoc.CreateElement("BugsInfo");
                processInfo.AppendChild(elementBug);

                //输出日志信息
                int indexValue = 0;
                foreach (var logkeyvalue in this.logDic)
                {
                    foreach (var temp in logkeyvalue.Value)
                    {
                        XmlElement element = xmlDoc.CreateElement("BugInfo");
                        element.SetAttribute("index", indexValue.ToString());

                        XmlElement logString = xmlDoc.CreateElement("logString");
                        logString.InnerText = logkeyvalue.Key;
                        element.AppendChild(logString);

                        XmlElement stackTrace = xmlDoc.CreateElement("stackTrace");
                        stackTrace.InnerText = temp;
                        element.AppendChild(stackTrace);


                        // Each written pair joins historyLogDic unless it is already there, so
                        // HandleLog ignores it for the rest of the session.
                        if (this.historyLogDic.ContainsKey(logkeyvalue.Key))
                        {
                            bool have = false;
                            foreach (var historyStackLog in this.historyLogDic[logkeyvalue.Key])
                            {
                                if (historyStackLog == temp)
                                {
                                    have = true;
                                    break;
                                }

                            }

                            if (have == false)
                            {
                                this.historyLogDic[logkeyvalue.Key].Add(temp);
                            }

                        }
                        else
                        {

                            List<string> hisSList = new List<string>();
                            hisSList.Add(temp);

                            this.historyLogDic.Add(logkeyvalue.Key, hisSList);
                        }


                        indexValue += 1;
                        elementBug.AppendChild(element);
                    }

                    // Emptying a value list does not change the dictionary itself, so the
                    // enumeration stays valid; the keys are removed by logDic.Clear further down.
                    logkeyvalue.Value.Clear();
                }
            }


            // needPost is 1 when the file was just created or received new errors, and 0
            // otherwise; this replaces whatever value the file held before.
            if (isFirst || this.logDic.Count > 0)
            {
                logInfo = xmlDoc.SelectSingleNode("Log") as XmlElement;
                logInfo.SetAttribute("needPost", "1");
            }
            else
            {
                logInfo = xmlDoc.SelectSingleNode("Log") as XmlElement;
                logInfo.SetAttribute("needPost", "0");
            }


            logDic.Clear();
            // The file is saved even when only the flag changed.
            xmlDoc.Save(filePath);
        }

        /// <summary>
        /// Reports the needPost flag last saved by UnRegisterLog. A missing file gives false, and
        /// so does any value other than "1".
        /// </summary>
        public bool CheckNeedPost()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement logInfo = null;

            if (System.IO.File.Exists(filePath))
            {
                xmlDoc.Load(filePath);
                logInfo = xmlDoc.SelectSingleNode("Log") as XmlElement;

                string needPost = logInfo.GetAttribute("needPost");

                if ("1" == needPost)
                {
                    return true;
                }
                else
                {
                    return false;
                }               
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Infinite start values mean that any real sample is above Max and below Min.
        /// </summary>
        public void ResetFps()
        {
            fpsRecord.Max = float.NegativeInfinity;
            fpsRecord.Min = float.PositiveInfinity;
            fpsRecord.Sum = 0;
            fpsRecord.Count = 0;
        }

        /// <summary>
        /// Copies the four fields of fpsRecord into a separate entry, so a later ResetFps or new
        /// samples leave stored snapshots unchanged. Calling again with the same id overwrites that
        /// id's snapshot.
        /// </summary>
        public void AddFpsRecord(int duplicateId)
        {
            if (this.fpsRecordDic.ContainsKey(duplicateId))
            {
                fpsRecordDic[duplicateId].Min = fpsRecord.Min;
                fpsRecordDic[duplicateId].Max = fpsRecord.Max;
                fpsRecordDic[duplicateId].Sum = fpsRecord.Sum;
                fpsRecordDic[duplicateId].Count = fpsRecord.Count;
            }
            else
            {
                RecordData recordData = new RecordData();

                recordData.Min = this.fpsRecord.Min;
                recordData.Max = this.fpsRecord.Max;
                recordData.Sum = this.fpsRecord.Sum;
                recordData.Count = this.fpsRecord.Count;

                this.fpsRecordDic.Add(duplicateId, recordData);
            }
        }

        /// <summary>
        /// Writes one FpsInfo per stored id, with the average taken from RecordData.GetAverage; an
        /// empty dictionary leaves FpsesInfo empty.
        /// </summary>
        void AddFpsRecordToXml(ref XmlDocument xmlDoc, ref XmlElement processInfo)
        {
            XmlElement fpsesInfo = xmlDoc.CreateElement("FpsesInfo");
            processInfo.AppendChild(fpsesInfo);

            foreach (var oneFpsRecord in fpsRecordDic)
            {
                XmlElement fpsInfo = xmlDoc.CreateElement("FpsInfo");

                fpsInfo.SetAttribute("duplicateId", oneFpsRecord.Key.ToString());

                fpsInfo.SetAttribute("minFps", oneFpsRecord.Value.Min.ToString());

                fpsInfo.SetAttribute("maxFps", oneFpsRecord.Value.Max.ToString());

                fpsInfo.SetAttribute("averageFps", oneFpsRecord.Value.GetAverage().ToString());

                fpsesInfo.AppendChild(fpsInfo);
            }
        }

        /// <summary>
        /// Writes attackRecord as it stands when the ProcessInfo is built; nothing here resets it.
        /// </summary>
        void AddAttackToXml(ref XmlDocument xmlDoc, ref XmlElement processInfo)
        {
            XmlElement attackInfo = xmlDoc.CreateElement("AttackNetTimeInfo");

            attackInfo.SetAttribute("minTime", attackRecord.Min.ToString());

            attackInfo.SetAttribute("maxTime", attackRecord.Max.ToString());

            attackInfo.SetAttribute("averageTime", attackRecord.GetAverage().ToString());

            processInfo.AppendChild(attackInfo);
        }

        /// <summary>
        /// Same layout as AddAttackToXml, for the damage timing.
        /// </summary>
        void AddDamageToXml(ref XmlDocument xmlDoc, ref XmlElement processInfo)
        {
            XmlElement damageInfo = xmlDoc.CreateElement("DamageNetTimeInfo");

            damageInfo.SetAttribute("minTime", damageRecord.Min.ToString());

            damageInfo.SetAttribute("maxTime", damageRecord.Max.ToString());

            damageInfo.SetAttribute("averageTime", damageRecord.GetAverage().ToString());

            processInfo.AppendChild(damageInfo);
        }

        void AddLoadResTimeToXml(ref XmlDocument xmlDoc, ref XmlElement logInfo)
        {
            XmlElement loadResTime = xmlDoc.CreateElement("LoadResTime");
            // signal records Unity's reachability value, such as NotReachable, at the moment the
            // file is created.
            loadResTime.SetAttribute("signal", Application.internetReachability.ToString());

            loadResTime.SetAttribute("time", (loadResEndTime - loadResBeginTime).ToString());

            logInfo.AppendChild(loadResTime);
        }

        /// <summary>
        /// Coroutine that yields until the request for fileName under loadUrlPath finishes, then
        /// stops with a log entry if there is an error or an empty body.
        /// </summary>
        IEnumerator LoadXmlFromHttp()
        {
            WWW w2 = new WWW(loadUrlPath + this.fileName);

            yield return w2;

            if (null != w2.error)
            {
                Debuger.Log("LoadXmlFromHttp is error");
                yield break;
            }
            
            if (null != w2.text && w2.text != string.Empty)
            {  
                 XmlDocument xmlDoc = new XmlDocument();
                 // A null resolver keeps the parser from fetching external entities or DTDs that
                 // the downloaded text refers to.
                 xmlDoc.XmlResolver = null;

                 xmlDoc.LoadXml(w2.text);
            }
            else
            {
                Debuger.Log("LoadXmlFromHttp" + this.fileName +  " is Empty");
            }
        }

        /// <summary>
        /// Walks Log, then ProcessInfo, then BugsInfo, then BugInfo, and adds each
        /// logString/stackTrace pair to historyLogDic once; other elements are skipped.
        /// </summary>
        void LoadBugFromLocal()
        {
            XmlDocument xmlDoc = new XmlDocument();

            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    xmlDoc.Load(filePath);
                    XmlElement logInfo = xmlDoc.SelectSingleNode("Log") as XmlElement;
                    XmlNodeList logInfoList = logInfo.ChildNodes;

                    // These are declared outside the loops, so a BugInfo that lacks one of the two
                    // children reuses the value from the previous BugInfo.
                    string logString = string.Empty;
                    string stackTrace = string.Empty;

                    //历史日志
                    foreach (XmlElement element in logInfoList)
                    {
                        // The enclosing foreach casts every child to XmlElement, so a comment or
                        // text node throws and ends up in the catch below.
                        if (element.Name == "ProcessInfo")
                        {
                            foreach (XmlElement bugsElement in element)
                            {
                                if (bugsElement.Name == "BugsInfo")
                                {
                                    foreach (XmlElement bugElement in bugsElement.ChildNodes)
                                    {
                                        foreach (XmlElement oneBugElement in bugElement.ChildNodes)
                                        {
                                            if (oneBugElement.Name == "logString")
                                            {
                                                logString = oneBugElement.InnerText;
                                            }
                                            else if (oneBugElement.Name == "stackTrace")
                                            {
                                                stackTrace = oneBugElement.InnerText;
                                            }
                                        }

                                        if (this.historyLogDic.ContainsKey(logString))
                                        {
                                            bool have = false;


                                            foreach (var temp in this.historyLogDic[logString])
                                            {
                                                if (temp == stackTrace)
                                                {
                                                    have = true;
                                                    break;
                                                }
                                            }

                                            if (have == false)
                                            {
                                                this.historyLogDic[logString].Add(stackTrace);
                                            }
                                        }
                                        else
                                        {

                                            List<string> tempList = new List<string>();
                                            tempList.Add(stackTrace);

                                            this.historyLogDic.Add(logString, tempList);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as malformed XML or a missing Log root, deletes the file,
                    // so the next UnRegisterLog starts a new one with needPost set to 1.
                    File.Delete(Instance.filePath);
                    Debuger.LogWarning("File load exception: " + ex.Message + " " + ex.StackTrace);
                }
            }
        }

        void HandleLog(string logString, string stackTrace, LogType type)
        {
            // Keeps only errors, exceptions and warnings whose text contains a lowercase
            // "exception"; the IndexOf match is case-sensitive, so "Exception" in a warning is
            // ignored.
            if (type == LogType.Error ||
                type == LogType.Exception ||
                (type == LogType.Warning && logString.IndexOf("exception") != -1))
            {
                // A pair that is already on file, or already written this session, is dropped; the
                // same message with a new trace still gets through.
                if (historyLogDic.ContainsKey(logString))
                {
                    foreach (var trace in historyLogDic[logString])
                    {
                        if (trace == stackTrace)
                        {
                            return;
                        }
                    }
                }

                // Traces per message stay distinct, so an error repeated within the same session
                // is stored only once.
                if (this.logDic.ContainsKey(logString))
                {
                    bool have = false;

                   
                    foreach ( var temp in this.logDic[logString])
                    {
                        if (temp == stackTrace)
                        {
                            have = true;
                            break;
                        }
                    }

                    if(have == false)
                    {
                        this.logDic[logString].Add(stackTrace);
                    }             
                }
                else
                {                   
                    List<string> tempList = new List<string>();
                    tempList.Add(stackTrace);

                    this.logDic.Add(logString, tempList);
                }
            }
        }
    }
}
