/*
 * Opens the static and dynamic SQLite databases, reads the startup config, and loads static tables
 * into memory a few at a time across frames. InitDB must run first, because the table classes
 * reach the static connection through this object. Once LoadPartData lifts the wait flag, Update
 * advances a frame counter and loads a table group every third frame. At frames 10, 22 and 34 it
 * calls LoadPartDataOver, which sets the wait flag again and tells the start flow that a phase is
 * done, so loading resumes only on the next LoadPartData call. Shutdown closes both connections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using System.IO;
 

namespace Seed
{
    class DataBaseMgr
    {
        private DbAccess sdba = null;
        private DbAccess ddba = null;
        /// <summary>
        /// InitDB sets this to the folder the static database was opened from.
        /// </summary>
        public static string dbPath = null;
        const int loadWaitFrame = 3;
        public LoadDbFinish loadFinish = null;
        public ReadDynimacData readDynimacData = null;

        public delegate void LoadDbFinish();


        public delegate void ReadDynimacData();

        public bool isStaticDbLoaded = false;
        public bool isDynamicDbLoaded = false;

        public bool isFirstStartGame = true;

        public DataBaseMgr()
        { }

        public DbAccess staticDBA
        {
            get { return sdba; }
        }

        public DbAccess dynamicDBA
        {
            get { return ddba; }
        }

        public void Start()
        {
        }

        public void InitDB()
        {
            // Uses a static.db in the persistent data folder if one exists and otherwise the one
            // in streaming assets; dynamic.db is always opened from streaming assets.
            string persistStaticDbPath = PlatformDefine.PersistentDataPath() + "static.db";
            if (!File.Exists(persistStaticDbPath))
            {
                dbPath = PlatformDefine.StreamingAssets();
            }
            else
            {
                dbPath = PlatformDefine.PersistentDataPath();
            }

            sdba = new DbAccess("Data Source=" + dbPath + "static.db");
            ddba = new DbAccess("Data Source=" + PlatformDefine.StreamingAssets() + "dynamic.db");
            
            SysDef.ReadConfig();

            // The config is read as five lines in a fixed order: two passed to InitServerUrl, then
            // client version, MD5 and DLL. A shorter file yields null for the missing lines,
            // because ReadLine returns null at end of file.
            string configFile = Application.dataPath + "/../../config.txt";
            Debuger.Log(configFile);
            if (File.Exists(configFile))
            {
                FileStream fs = new FileStream(configFile, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs);
                SysDef.InitServerUrl(sr.ReadLine(), sr.ReadLine());
                SysDef.CLIENT_VERSION = sr.ReadLine();
                SysDef.CLIENT_MD5 = sr.ReadLine();
                SysDef.CLIENT_DLL = sr.ReadLine();
                sr.Close();
                fs.Close();
            }
            else
            {
                Debuger.Log("not exists config");
            }
        }

        /// <summary>
        /// Both connections are closed and the fields nulled, so staticDBA and dynamicDBA return
        /// null afterwards and InitDB is needed before further use.
        /// </summary>
        public void Shutdown()
        {
            UnLoadAllData();

            sdba.CloseSqlConnection();
            sdba = null;

            ddba.CloseSqlConnection();
            ddba = null;

        }
            
        int loadFrame = 0;
        /// <summary>
        /// Starts true, so Update does nothing until LoadPartData is called.
        /// </summary>
        bool LoadPartDataWait = true;

        /// <summary>
        /// Filled at frame 34, keyed by star value 1 to 3, with one NpcMultipleC for each matching
        /// row of s_npc_multiple_info.
        /// </summary>
        public Dictionary<int, List<NpcMultipleC>> npcMultipleD = new Dictionary<int, List<NpcMultipleC>>();

        public void Update()
        {
            if (LoadPartDataWait)
            {
                return;
            }

            // Reached when LoadPartData is called again after every phase is done; it reports the
            // phase finished at once without reloading anything.
            if (loadFrame == 34)
            {
                LoadPartDataOver();
                return;
            }

            // Incremented before the checks, so the first active Update handles frame 1, and the
            // groups sit three frames apart to spread the loading.
            loadFrame++;

            if (loadFrame == 1)
            {
               s_multi_language.LoadAllData();
               App.game.multiLangMgr.ReadKeyList();
            }
            else if (loadFrame == 4)
            {
               PrintPointLogic.Instance.Load();
            }
            else if (loadFrame == 7)
            {
                s_role_combo_info.LoadAllData();
            }
            else if (loadFrame == 10)
            {
                s_role_properties_info.LoadAllData();
                // Ends the first phase: loading pauses with loadFrame at 10 until LoadPartData is
                // called again.
                LoadPartDataOver();
            }
            else if (loadFrame == 13)
            {
                s_role_skill_effect_info.LoadAllData();
            }
            else if (loadFrame == 16)
            {
                s_effect_info.LoadAllData();
            }
            else if (loadFrame == 19)
            {
                s_pass_info.LoadAllData();
            }
            else if (loadFrame == 22)
            {
                s_item_info.LoadAllData();
                LoadPartDataOver();
            }
            else if (loadFrame == 25)
            {
                s_guide_info.LoadAllData();
            }
            else if (loadFrame == 28)
            {
                s_role_skill_up_info.LoadAllData();
            }
            else if (loadFrame == 31)
            {
                s_role_skill_data_info.LoadAllData();
            }           
            else if (loadFrame == 34)
            {
                // The Count check keeps a repeated pass from adding the same rows twice.
                if (npcMultipleD.Count == 0)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        List<s_npc_multiple_info.s_npc_multiple_info_data> infoDatas = s_npc_multiple_info.GetDataByQuery(
                                new string[] { "star" }, new string[] { "==" }, new string[] { i.ToString() });
                        if (!npcMultipleD.ContainsKey(i))
                        {
                            List<NpcMultipleC> li = new List<NpcMultipleC>();    
                            npcMultipleD.Add(i, li);
                        }
                        for (int k = infoDatas.Count, j = 0; j < k; j++)
                        {
                            NpcMultipleC npcC = new NpcMultipleC();
                            npcC.hp = infoDatas[j].hp;
                            npcC.damage = infoDatas[j].damage;
                            npcC.armor = infoDatas[j].armor;
                            npcC.hit = infoDatas[j].hit;
                            npcC.dodge = infoDatas[j].dodge;
                            npcC.criticalStrike = infoDatas[j].criticalStrike;
                            npcC.resilience = infoDatas[j].resilience;
                            npcC.mp = infoDatas[j].mp;
                            npcC.criticalStrikeHurt = infoDatas[j].criticalStrikeHurt;
                            npcMultipleD[i].Add(npcC);
                        }
                    }
                }     
                LoadPartDataOver();
            }
        }
 
        public class NpcMultipleC
        {
            public float hp = 0;
            public float damage = 0;
            public float armor = 0;
            public float hit = 0;
            public float dodge = 0;
            public float criticalStrike = 0;
            public float resilience = 0;
            public float mp = 0;
            public float criticalStrikeHurt = 0;
        }

        public void LoadData(LoadDbFinish fuc)
        {
            loadFinish = fuc;
        }

        public void OnLoadDynamicData(string name)
        {
          
          
        }

        public void OnLoadStaticData(string name)
        {
           
        }

        public void LoadPartData()
        {
            LoadPartDataWait = false;
        }

        void LoadPartDataOver()
        {
            LoadPartDataWait = true;
            App.game.gameStartFlow.LoadDataOver();
        }

        public void SaveAllData()
        {
        }

        private void UnLoadAllData()
        {
            SaveAllData();
        }
    }
}
