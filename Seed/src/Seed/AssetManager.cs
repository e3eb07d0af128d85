/*
 * Brings the game's resource files into persistent storage and tracks downloadable chunks through
 * a status machine that Update drives once per frame. SetStatus runs the End hook of the status
 * being left and the Start hook of the new one, and Update calls the matching step method each
 * frame. Init starts the chain: read the bundled resIndex through WWW, then read the persistent
 * resIndex. Next, Android copies bundled files into storage and iOS deletes stale local ones. Then
 * it fetches the server chunk config and applies the local forced-chunk list. SaveResIndexFile
 * queues snapshots of the persistent index, and a thread started in the constructor writes them
 * out through a checksummed temp file.
 */
namespace Seed
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;
    using UnityEngine;

    /// <summary>
    /// Owns every index and chunk map below, and exposes download controls and size totals to
    /// callers once isInited is set.
    /// </summary>
    internal class AssetManager
    {
        /// <summary>
        /// Idle slots for copying bundled files during MoveFilesAssetToExpansion; filled with
        /// COPY_THREAD_NUM entries when that phase starts.
        /// </summary>
        private List<ResLoadEntity> FreeLoadEntityList = new List<ResLoadEntity>();
        /// <summary>
        /// Slots whose WWW copy is in flight; the copy phase ends only when this and
        /// needmovefileinfoList are both empty.
        /// </summary>
        private List<ResLoadEntity> UsedLoadEntityList = new List<ResLoadEntity>();
        /// <summary>
        /// File entries parsed from the resIndex bundled in streaming assets, keyed by file name.
        /// </summary>
        private Dictionary<string, CFileInfo> assetsfileinfoDic = new Dictionary<string, CFileInfo>();
        /// <summary>
        /// File entries for files present in persistent storage; this is the dictionary
        /// SaveResIndexFile snapshots to disk.
        /// </summary>
        private Dictionary<string, CFileInfo> expansionfileinfoDic = new Dictionary<string, CFileInfo>();
        /// <summary>
        /// Chunks parsed from the server chunk config, keyed by CHUNK_ID; Update ticks each of them
        /// every frame.
        /// </summary>
        private Dictionary<int, ChunkEntity> ServerChunkConfigMap = new Dictionary<int, ChunkEntity>();
        private Dictionary<int, bool> LocalChunkConfigMap = new Dictionary<int, bool>();
        /// <summary>
        /// Running totals, in ticks, of time spent copying the index dictionary and queuing it in
        /// SaveResIndexFile.
        /// </summary>
        public long all_copytime;
        public long all_synctime;
        /// <summary>
        /// Size of the copy slot pool; SetStatus lowers it to 4 on Android debug builds before the
        /// copy phase starts.
        /// </summary>
        private int COPY_THREAD_NUM = 10;
        private const string CHUNK_CONFIG_NAME = "chunkconfig.txt";
        private bool isInited;
        /// <summary>
        /// Tick count of the last throttled index save made from Notification_FileDownLoadOver.
        /// </summary>
        private long lastsavetime;
        private List<KeyValuePair<string, CFileInfo>> needmovefileinfoList = new List<KeyValuePair<string, CFileInfo>>();
        private List<string> needremovefileList = new List<string>();
        private int needremovefilescount;
        /// <summary>
        /// Disk space the copy phase needs in bytes: a 0x500000 (5,242,880) baseline plus the
        /// uncompressed size of every file queued for copying.
        /// </summary>
        private long NeedDiskForAssetFile = 0x500000L;
        private const string RES_INDEX_NAME = "resIndex.txt";
        private const string RES_INDEX_TEMP_NAME = "resIndexTemp.txt";
        /// <summary>
        /// Hand-off between the main thread and the save thread, guarded by locking on the queue
        /// itself; SaveResIndexFile clears it before enqueuing, so at most one snapshot waits.
        /// </summary>
        private Queue<Dictionary<string, CFileInfo>> resIndexQueue = new Queue<Dictionary<string, CFileInfo>>();
        private Thread saveThread;
        private AssetManagerStatus m_CurrentStatus;
        /// <summary>
        /// The single in-flight request shared by the bundled-index and server-chunk-config phases.
        /// </summary>
        private WWW www;

        public AssetManager()
        {
            // The save thread starts as soon as the object exists, so SaveResIndexFile can be
            // called before Init.
            this.saveThread = new Thread(new ThreadStart(this.OnSave));
            this.saveThread.Start();
        }

        /// <summary>
        /// Sums CompressSizeAll over chunks whose forced flag equals the argument; an empty chunk
        /// map gives 0. For example, forced chunks of 40 and 60 give 100 for true.
        /// </summary>
        public long AllCompressSizeByDownLoadType(bool isForceDownLoadChunk)
        {
            long num = 0L;
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                if (entity.isForceDownLoad == isForceDownLoadChunk)
                {
                    num += entity.CompressSizeAll;
                }
            }
            return num;
        }

        /// <summary>
        /// Same filter as AllCompressSizeByDownLoadType, summing CompressSizeOver, the part each
        /// chunk already reports done.
        /// </summary>
        public long AlreadyCompressSizeByDownLoadType(bool isForceDownLoadChunk)
        {
            long num = 0L;
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                if (entity.isForceDownLoad == isForceDownLoadChunk)
                {
                    num += entity.CompressSizeOver;
                }
            }
            return num;
        }

        /// <summary>
        /// Does nothing for unknown or finished chunks. Otherwise it stops every background chunk
        /// and marks this one forced. It writes the forced list to chunkconfig.txt before clearing
        /// resources and calling BigReset. That order lets LoadLocalChunkConfigStart mark the chunk
        /// forced again after the reset.
        /// </summary>
        public void ForceDownloadChunk(int chunkid)
        {
            if (this.ServerChunkConfigMap.ContainsKey(chunkid) && !this.ServerChunkConfigMap[chunkid].isDownLoadOver())
            {
                this.StopDownLoadAllBackGroundChunk();
                ChunkEntity entity = this.ServerChunkConfigMap[chunkid];
                entity.isForceDownLoad = true;
                this.SaveChunkConfig();
                CommonTools.ClearResources();
                App.game.gameStartFlow.BigReset();
            }
        }

        /// <summary>
        /// Lists chunk ids that still have work and are not forced, which are the chunks the
        /// background start and stop methods act on.
        /// </summary>
        public List<int> GetBackGroundChunkList()
        {
            List<int> list = new List<int>();
            foreach (int num in this.ServerChunkConfigMap.Keys)
            {
                ChunkEntity entity = this.ServerChunkConfigMap[num];
                if (!entity.isDownLoadOver() && !entity.isForceDownLoad)
                {
                    list.Add(num);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null for an id the server config did not list.
        /// </summary>
        public ChunkEntity GetChunkEntity(int id)
        {
            if (this.ServerChunkConfigMap.ContainsKey(id))
            {
                return this.ServerChunkConfigMap[id];
            }
            return null;
        }

        public long GetNeedDiskForAssetFiles()
        {
            return this.NeedDiskForAssetFile;
        }

        public AssetManagerStatus GetStatus()
        {
            return this.m_CurrentStatus;
        }

        /// <summary>
        /// True when at least one forced chunk has not finished; an empty chunk map gives false.
        /// </summary>
        public bool HasForceDownLoadRes()
        {
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                if (entity.isForceDownLoad && !entity.isDownLoadOver())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only starts the chain while isInited is false; each call before it becomes true restarts
        /// from the bundled index load.
        /// </summary>
        public void Init()
        {
            if (!this.isInited)
            {
                this.SetStatus(AssetManagerStatus.LoadAssetFiles);
            }
        }

        /// <summary>
        /// An id missing from the server config counts as finished, so callers never wait on
        /// unknown chunks.
        /// </summary>
        public bool IsChunkDownLoadOver(int id)
        {
            return (!this.ServerChunkConfigMap.ContainsKey(id) || this.ServerChunkConfigMap[id].isDownLoadOver());
        }

        /// <summary>
        /// A persistent-storage entry takes precedence: when one exists, the bundled entry is never
        /// consulted. Returns false only when the entry consulted reports isNewThan the given file;
        /// a name in neither dictionary needs download.
        /// </summary>
        public bool IsNeedDownLoad(CFileInfo ff)
        {
            if (this.expansionfileinfoDic.ContainsKey(ff.name))
            {
                if (this.expansionfileinfoDic[ff.name].isNewThan(ff))
                {
                    return false;
                }
            }
            else if (this.assetsfileinfoDic.ContainsKey(ff.name) && this.assetsfileinfoDic[ff.name].isNewThan(ff))
            {
                return false;
            }
            return true;
        }

        public bool isInit()
        {
            return this.isInited;
        }

        private void LoadAssetFilesEnd()
        {
            this.www = null;
            Debuger.Log("LoadAssetFilesEnd");
        }

        /// <summary>
        /// Polls the WWW each frame until done. On error it reports ASSET_RES_INDEX and goes Idle
        /// with isInited still false. Otherwise each line that CreateFileInfo accepts is stored, a
        /// later line with the same name overwriting an earlier one.
        /// </summary>
        private void LoadAssetFilesing()
        {
            if ((this.www != null) && this.www.isDone)
            {
                if (!string.IsNullOrEmpty(this.www.error))
                {
                    Debuger.Log(this.www.error);
                    PlatformDefine.SendErrorMsg(GAMEERROR.ASSET_RES_INDEX);
                    this.SetStatus(AssetManagerStatus.Idle);
                }
                else
                {
                    foreach (string str in this.www.text.Split(new char[] { '\n' }))
                    {
                        CFileInfo info = CFileInfo.CreateFileInfo(str);
                        if (info != null)
                        {
                            this.assetsfileinfoDic[info.name] = info;
                        }
                    }
                    this.SetStatus(AssetManagerStatus.LoadExpansionFiles);
                }
            }
        }

        /// <summary>
        /// Clears the bundled index first so a restarted Init does not keep entries from an earlier
        /// read.
        /// </summary>
        private void LoadAssetFilesStart()
        {
            Debuger.Log("LoadAssetFilesStart");
            this.assetsfileinfoDic.Clear();
            this.www = new WWW(PlatformDefine.wwwStreamingAssets() + RES_INDEX_NAME);
        }

        private void LoadExpansionFilesEnd()
        {
            Debuger.Log("LoadExpansionFilesEnd");
        }

        /// <summary>
        /// Runs in a single frame. OpenOrCreate means a missing index yields an empty file and so
        /// an empty dictionary. Entries whose file is no longer in persistent storage are dropped,
        /// so the dictionary only describes files that exist.
        /// </summary>
        private void LoadExpansionFilesing()
        {
            Debuger.Log(PlatformDefine.PersistentDataPath() + RES_INDEX_NAME);
            FileStream stream = new FileStream(PlatformDefine.PersistentDataPath() + RES_INDEX_NAME, FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader reader = new StreamReader(stream);
            string path = string.Empty;
            while ((path = reader.ReadLine()) != null)
            {
                CFileInfo info = CFileInfo.CreateFileInfo(path);
                if (info != null)
                {
                    if (!File.Exists(PlatformDefine.PersistentDataPath() + info.name))
                    {
                        continue;
                    }
                    this.expansionfileinfoDic[info.name] = info;
                }
            }
            reader.Close();
            stream.Close();
            // Only Android copies bundled files into storage. iOS instead deletes local files that
            // the bundle has made obsolete. Other platforms go straight on to the server chunk
            // config.
            if (UnityEngine.Application.platform == RuntimePlatform.Android)
            {
                this.SetStatus(AssetManagerStatus.MoveFilesAssetToExpansion);
            }
            else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
            {
                this.SetStatus(AssetManagerStatus.RemoveFilesFromExpansion);
            }
            else
            {
                this.SetStatus(AssetManagerStatus.LoadServerChunkConfig);
            }
        }

        /// <summary>
        /// Restoring the index from the temp file here, before LoadExpansionFilesing reads it, lets
        /// an index save interrupted mid-write be recovered first.
        /// </summary>
        private void LoadExpansionFilesStart()
        {
            Debuger.Log("LoadExpansionFilesStart");
            this.expansionfileinfoDic.Clear();
            this.TryResetresIndexfile();
        }

        /// <summary>
        /// Waits frame after frame until every chunk reports isInitOver; with no chunks it finishes
        /// on the first call.
        /// </summary>
        private void LoadLocalChunkConfiging()
        {
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                if (!entity.isInitOver())
                {
                    return;
                }
            }
            this.isInited = true;
            this.SetStatus(AssetManagerStatus.Idle);
        }

        /// <summary>
        /// Reads chunkconfig.txt as written by SaveChunkConfig, one chunk id per line, and marks
        /// each listed id forced. Reading stops at end of file or at the first empty line. For
        /// example, "3\n7\n" marks chunks 3 and 7, and unknown ids are ignored.
        /// </summary>
        private void LoadLocalChunkConfigStart()
        {
            Debuger.Log("LoadLocalChunkConfigStart");
            this.LocalChunkConfigMap.Clear();
            FileStream stream = new FileStream(PlatformDefine.PersistentDataPath() + CHUNK_CONFIG_NAME, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(stream);
            string s = reader.ReadLine();
            while ((s != null) && (s.Length >= 1))
            {
                int key = int.Parse(s);
                if (this.ServerChunkConfigMap.ContainsKey(key))
                {
                    this.ServerChunkConfigMap[key].isForceDownLoad = true;
                    Debuger.Log("ServerChunkConfigMap[chunkid].isForceDownLoad = true = " + key);
                }
                s = reader.ReadLine();
                Debuger.Log("chunkidStr = " + s);
            }
            reader.Close();
            stream.Close();
        }

        private void LoadLocalChunkConfigEnd()
        {
            Debuger.Log("LoadLocalChunkConfigEnd");
        }

        /// <summary>
        /// Each line goes to ChunkEntity.CreateEntity with this manager as owner, and lines it
        /// rejects are skipped. A repeated CHUNK_ID replaces the earlier entity. A download error
        /// reports SERVER_CHUNKCONFIG_ERROR and goes Idle without setting isInited.
        /// </summary>
        private void LoadServerChunkConfiging()
        {
            if ((this.www != null) && this.www.isDone)
            {
                if (!string.IsNullOrEmpty(this.www.error))
                {
                    PlatformDefine.SendErrorMsg(GAMEERROR.SERVER_CHUNKCONFIG_ERROR);
                    this.SetStatus(AssetManagerStatus.Idle);
                }
                else
                {
                    string[] strArray = this.www.text.Split(new char[] { '\n' });
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        ChunkEntity entity = ChunkEntity.CreateEntity(strArray[i], this);
                        if (entity != null)
                        {
                            this.ServerChunkConfigMap[entity.CHUNK_ID] = entity;
                            entity.Init();
                        }
                    }
                    this.SetStatus(AssetManagerStatus.LoadLocalChunkConfig);
                }
            }
        }

        private void LoadServerChunkConfigEnd()
        {
            Debuger.Log("LoadServerChunkConfigEnd");
            this.www = null;
        }

        /// <summary>
        /// When res_upgrade is off, both chunk config phases are skipped and initialisation
        /// finishes with an empty chunk map.
        /// </summary>
        private void LoadServerChunkConfigStart()
        {
            Debuger.Log("LoadServerChunkConfigStart");
            if (PlatformDefine.res_upgrade)
            {
                this.ServerChunkConfigMap.Clear();
                this.www = new WWW(PlatformDefine.res_url + CHUNK_CONFIG_NAME);
            }
            else
            {
                this.isInited = true;
                this.SetStatus(AssetManagerStatus.Idle);
            }
        }

        /// <summary>
        /// Persists the index with the newly copied files and empties the slot pool, so a later
        /// copy phase rebuilds it.
        /// </summary>
        private void MoveFilesAssetToExpansionEnd()
        {
            this.SaveResIndexFile();
            this.needmovefileinfoList.Clear();
            this.FreeLoadEntityList.Clear();
            this.UsedLoadEntityList.Clear();
        }

        /// <summary>
        /// Each frame, this fills free slots from the pending list, then checks the busy slots. A
        /// finished copy is written to persistent storage and recorded in the persistent
        /// dictionary, and its slot is freed. The phase moves on when nothing is pending or busy.
        /// </summary>
        private void MoveFilesAssetToExpansioning()
        {
            if ((this.needmovefileinfoList.Count <= 0) && (this.UsedLoadEntityList.Count <= 0))
            {
                this.SetStatus(AssetManagerStatus.LoadServerChunkConfig);
                return;
            }
            // The pair count is capped by both lists. Counting down removes the highest index
            // first, so lower indices stay valid and the front of the pending list is taken. With
            // 25 pending and 10 free, items 9 down to 0 start.
            int startCount = Math.Min(this.needmovefileinfoList.Count, this.FreeLoadEntityList.Count);
            while (startCount-- > 0)
            {
                ResLoadEntity entity = this.FreeLoadEntityList[startCount];
                this.FreeLoadEntityList.RemoveAt(startCount);
                KeyValuePair<string, CFileInfo> pair = this.needmovefileinfoList[startCount];
                this.needmovefileinfoList.RemoveAt(startCount);
                entity.loader = new WWW(PlatformDefine.wwwStreamingAssets() + pair.Key);
                entity.resName = pair.Key;
                entity.fileinfo = pair.Value;
                this.UsedLoadEntityList.Add(entity);
            }
            int index = this.UsedLoadEntityList.Count;
            while (index-- > 0)
            {
                ResLoadEntity loaded = this.UsedLoadEntityList[index];
                // A loader that finished with an error is freed without recording its file.
                if (!string.IsNullOrEmpty(loaded.loader.error))
                {
                    this.UsedLoadEntityList.RemoveAt(index);
                    loaded.loader = null;
                    this.FreeLoadEntityList.Add(loaded);
                }
                else if (loaded.loader.isDone)
                {
                    this.UsedLoadEntityList.RemoveAt(index);
                    this.FreeLoadEntityList.Add(loaded);
                    // After a removal the scan restarts from the end of the shortened list, so
                    // busy slots are checked again within the same frame.
                    index = this.UsedLoadEntityList.Count;
                    string path = PlatformDefine.PersistentDataPath() + loaded.resName;
                    try
                    {
                        FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
                        BinaryWriter writer = new BinaryWriter(stream);
                        writer.Write(loaded.loader.bytes);
                        writer.Close();
                        stream.Close();
                    }
                    catch
                    {
                        this.SetStatus(AssetManagerStatus.NotEnoughDiskForAssetFiles);
                        return;
                    }
                    loaded.loader = null;
                    // The file is recorded only after its bytes are on disk, so the saved index
                    // never lists a copy that failed to write.
                    this.expansionfileinfoDic[loaded.resName] = loaded.fileinfo;
                }
            }
        }

        /// <summary>
        /// Fraction of queued files handed to loaders, not of files written: 25 queued with 15
        /// still pending gives 10 / 25 = 0.4. needremovefilescount holds the copy count set when
        /// this phase starts.
        /// </summary>
        public float MoveFilesAssetToExpansionProgress()
        {
            return (((float) (this.needremovefilescount - this.needmovefileinfoList.Count)) / ((float) this.needremovefilescount));
        }

        /// <summary>
        /// Queues every bundled file that persistent storage lacks or holds an entry for that
        /// isOldThan the bundled one. Each queued file adds its uncompressSize to the disk
        /// estimate. Two files of 3,000,000 and 2,000,000 bytes give 5,242,880 + 5,000,000 =
        /// 10,242,880, which must be below PlatformDefine.diskspace.
        /// </summary>
        private void MoveFilesAssetToExpansionStart()
        {
            this.NeedDiskForAssetFile = 0x500000L;
            foreach (KeyValuePair<string, CFileInfo> pair in this.assetsfileinfoDic)
            {
                if (!this.expansionfileinfoDic.ContainsKey(pair.Key) || this.expansionfileinfoDic[pair.Key].isOldThan(pair.Value))
                {
                    this.needmovefileinfoList.Add(new KeyValuePair<string, CFileInfo>(pair.Key, pair.Value));
                    this.NeedDiskForAssetFile += pair.Value.uncompressSize;
                }
            }
            Debuger.Log("NeedDiskForAssetFile" + this.NeedDiskForAssetFile);
            Debuger.Log("PlatformDefine.diskspace" + PlatformDefine.diskspace);
            this.needremovefilescount = this.needmovefileinfoList.Count;
            if (this.needmovefileinfoList.Count <= 0)
            {
                this.SetStatus(AssetManagerStatus.LoadServerChunkConfig);
            }
            else if (this.NeedDiskForAssetFile >= PlatformDefine.diskspace)
            {
                this.SetStatus(AssetManagerStatus.NotEnoughDiskForAssetFiles);
            }
            else
            {
                // Slots are created only when copying will actually run, so the Ing step finds
                // them on its first frame.
                for (int i = 0; i < this.COPY_THREAD_NUM; i++)
                {
                    this.FreeLoadEntityList.Add(new ResLoadEntity());
                }
            }
        }

        /// <summary>
        /// Saves the index every time a chunk finishes, with no throttling.
        /// </summary>
        public void Notification_ChunkDownLoadOver(ChunkEntity entity)
        {
            this.SaveResIndexFile();
        }

        /// <summary>
        /// Ignores a file older than the one already recorded. Otherwise it calls Save on the file
        /// info and records it, then saves the index at most once per 0x2faf080 ticks (50,000,000,
        /// five seconds). An entry recorded inside that window is written by the next save that
        /// does run.
        /// </summary>
        public void Notification_FileDownLoadOver(CFileInfo ff)
        {
            if (this.expansionfileinfoDic.ContainsKey(ff.name) && ff.isOldThan(this.expansionfileinfoDic[ff.name]))
            {
                return;
            }
            ff.Save();
            this.expansionfileinfoDic[ff.name] = ff;
            if ((DateTime.Now.Ticks - this.lastsavetime) > 0x2faf080L)
            {
                this.lastsavetime = DateTime.Now.Ticks;
                this.SaveResIndexFile();
            }
        }

        /// <summary>
        /// Runs for the life of the process. With nothing queued it sleeps 0x7d0 ms (two seconds).
        /// Otherwise it writes the temp file, then resIndex.txt, then deletes the temp file. A temp
        /// file still present later means the second write may not have completed, which
        /// TryResetresIndexfile checks for.
        /// </summary>
        private void OnSave()
        {
            while (true)
            {
                Dictionary<string, CFileInfo> dictionary = null;
                lock (this.resIndexQueue)
                {
                    if (this.resIndexQueue.Count > 0)
                    {
                        dictionary = this.resIndexQueue.Dequeue();
                    }
                }
                if (dictionary == null)
                {
                    Thread.Sleep(0x7d0);
                }
                else
                {
                    // The text is built outside the lock from a snapshot that SaveResIndexFile
                    // already copied, so the main thread can keep changing the live dictionary.
                    StringBuilder builder = new StringBuilder();
                    foreach (KeyValuePair<string, CFileInfo> pair in dictionary)
                    {
                        builder.AppendLine(pair.Value.strInfo);
                    }
                    string str = builder.ToString();
                    FileStream stream = new FileStream(PlatformDefine.PersistentDataPath() + RES_INDEX_TEMP_NAME, FileMode.Create, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream);
                    // The temp file holds the checksum of the text immediately followed by the
                    // text itself, the layout TryResetresIndexfile splits at character 32.
                    writer.Write(PlatformDefine.stringMd5(str));
                    writer.Write(str);
                    writer.Close();
                    stream.Close();
                    FileStream stream2 = new FileStream(PlatformDefine.PersistentDataPath() + RES_INDEX_NAME, FileMode.Create, FileAccess.Write);
                    StreamWriter writer2 = new StreamWriter(stream2);
                    writer2.Write(str);
                    writer2.Close();
                    stream2.Close();
                    File.Delete(PlatformDefine.PersistentDataPath() + RES_INDEX_TEMP_NAME);
                }
            }
        }

        /// <summary>
        /// Saves the index so the entries removed for deleted files also leave resIndex.txt.
        /// </summary>
        private void RemoveFilesFromExpansionEnd()
        {
            Debuger.Log("RemoveFilesFromExpansionEnd");
            this.needremovefileList.Clear();
            this.SaveResIndexFile();
        }

        /// <summary>
        /// Deletes every collected file still present and drops its entry, all in one frame. With
        /// res_upgrade off, initialisation ends here instead of fetching the chunk config.
        /// </summary>
        private void RemoveFilesFromExpansioning()
        {
            foreach (string str in this.needremovefileList)
            {
                if (File.Exists(PlatformDefine.PersistentDataPath() + str))
                {
                    this.expansionfileinfoDic.Remove(str);
                    File.Delete(PlatformDefine.PersistentDataPath() + str);
                }
            }
            if (PlatformDefine.res_upgrade)
            {
                this.SetStatus(AssetManagerStatus.LoadServerChunkConfig);
            }
            else
            {
                this.isInited = true;
                this.SetStatus(AssetManagerStatus.Idle);
            }
        }

        /// <summary>
        /// Collects names whose bundled entry isNewThan the persistent one; nothing is deleted yet,
        /// so the dictionary is not modified while it is enumerated.
        /// </summary>
        private void RemoveFilesFromExpansionStart()
        {
            Debuger.Log("RemoveFilesFromExpansionStart");
            foreach (KeyValuePair<string, CFileInfo> pair in this.expansionfileinfoDic)
            {
                if (this.assetsfileinfoDic.ContainsKey(pair.Key) && this.assetsfileinfoDic[pair.Key].isNewThan(pair.Value))
                {
                    this.needremovefileList.Add(pair.Key);
                }
            }
        }

        /// <summary>
        /// Same filter as AllCompressSizeByDownLoadType, summing CompressSizeLeft, the part each
        /// chunk still reports remaining.
        /// </summary>
        public long RestCompressSizeByDownLoadType(bool isForceDownLoadChunk)
        {
            long num = 0L;
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                if (entity.isForceDownLoad == isForceDownLoadChunk)
                {
                    num += entity.CompressSizeLeft;
                }
            }
            return num;
        }

        /// <summary>
        /// Overwrites chunkconfig.txt with the ids of all forced chunks, one per line and each
        /// followed by a newline. With none forced the file becomes empty.
        /// </summary>
        private void SaveChunkConfig()
        {
            string str = string.Empty;
            foreach (int num in this.ServerChunkConfigMap.Keys)
            {
                ChunkEntity entity = this.ServerChunkConfigMap[num];
                if (entity.isForceDownLoad)
                {
                    str = str + num + "\n";
                }
            }
            FileStream stream = new FileStream(PlatformDefine.PersistentDataPath() + CHUNK_CONFIG_NAME, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(str);
            writer.Close();
            stream.Close();
        }

        /// <summary>
        /// Copies the dictionary on the calling thread and replaces any queued snapshot with it,
        /// leaving the disk write to OnSave. Only the copy and queue time is measured. The log
        /// divides the tick totals by 0x989680 (10,000,000) to show whole seconds.
        /// </summary>
        private void SaveResIndexFile()
        {
            long ticks = DateTime.Now.Ticks;
            Dictionary<string, CFileInfo> dictionary = new Dictionary<string, CFileInfo>(this.expansionfileinfoDic);
            ticks = DateTime.Now.Ticks - ticks;
            long num2 = DateTime.Now.Ticks;
            lock (this.resIndexQueue)
            {
                this.resIndexQueue.Clear();
                this.resIndexQueue.Enqueue(dictionary);
            }
            num2 = DateTime.Now.Ticks - num2;
            this.all_copytime += ticks;
            this.all_synctime += num2;
            Debuger.Log(string.Concat(new object[] { " SaveResIndexFile = ", this.all_copytime / 0x989680L, " ", this.all_synctime / 0x989680L, " ", (this.all_copytime + this.all_synctime) / 0x989680L }));
        }

        /// <summary>
        /// A Start or step method may call SetStatus itself. The nested call then runs the End hook
        /// of the status just entered before starting the next one. Idle and
        /// NotEnoughDiskForAssetFiles have no hooks.
        /// </summary>
        private void SetStatus(AssetManagerStatus nStatus)
        {
            switch (this.m_CurrentStatus)
            {
                case AssetManagerStatus.LoadAssetFiles:
                    this.LoadAssetFilesEnd();
                    break;

                case AssetManagerStatus.LoadExpansionFiles:
                    this.LoadExpansionFilesEnd();
                    break;

                case AssetManagerStatus.MoveFilesAssetToExpansion:
                    this.MoveFilesAssetToExpansionEnd();
                    break;

                case AssetManagerStatus.RemoveFilesFromExpansion:
                    this.RemoveFilesFromExpansionEnd();
                    break;

                case AssetManagerStatus.LoadServerChunkConfig:
                    this.LoadServerChunkConfigEnd();
                    break;

                case AssetManagerStatus.LoadLocalChunkConfig:
                    this.LoadLocalChunkConfigEnd();
                    break;
            }
            this.m_CurrentStatus = nStatus;
            switch (this.m_CurrentStatus)
            {
                case AssetManagerStatus.LoadAssetFiles:
                    this.LoadAssetFilesStart();
                    break;

                case AssetManagerStatus.LoadExpansionFiles:
                    if ((UnityEngine.Application.platform == RuntimePlatform.Android) && UnityEngine.Debug.isDebugBuild)
                    {
                        this.COPY_THREAD_NUM = 4;
                    }
                    this.LoadExpansionFilesStart();
                    break;

                case AssetManagerStatus.MoveFilesAssetToExpansion:
                    this.MoveFilesAssetToExpansionStart();
                    break;

                case AssetManagerStatus.RemoveFilesFromExpansion:
                    this.RemoveFilesFromExpansionStart();
                    break;

                case AssetManagerStatus.LoadServerChunkConfig:
                    this.LoadServerChunkConfigStart();
                    break;

                case AssetManagerStatus.LoadLocalChunkConfig:
                    this.LoadLocalChunkConfigStart();
                    break;
            }
        }

        public void Start()
        {
        }

        /// <summary>
        /// Only non-forced chunks are started, because StartDownLoadBackGroundChunkByID skips
        /// forced ones.
        /// </summary>
        public void StartDownLoadAllBackGroundChunk()
        {
            foreach (int num in this.ServerChunkConfigMap.Keys)
            {
                this.StartDownLoadBackGroundChunkByID(num);
            }
        }

        /// <summary>
        /// The counterpart of the background start: only chunks marked forced are started.
        /// </summary>
        public void StartDownLoadAllForceChunk()
        {
            foreach (int num in this.ServerChunkConfigMap.Keys)
            {
                ChunkEntity entity = this.ServerChunkConfigMap[num];
                if (entity.isForceDownLoad)
                {
                    entity.StartDownLoad();
                }
            }
        }

        public void StartDownLoadBackGroundChunkByID(int chunkid)
        {
            if (this.ServerChunkConfigMap.ContainsKey(chunkid))
            {
                ChunkEntity entity = this.ServerChunkConfigMap[chunkid];
                if (!entity.isForceDownLoad)
                {
                    entity.StartDownLoad();
                }
            }
        }

        public void StopDownLoadAllBackGroundChunk()
        {
            foreach (int num in this.ServerChunkConfigMap.Keys)
            {
                this.StopDownLoadBackGroundChunkByID(num);
            }
        }

        public void StopDownLoadBackGroundChunkByID(int chunkid)
        {
            if (this.ServerChunkConfigMap.ContainsKey(chunkid))
            {
                ChunkEntity entity = this.ServerChunkConfigMap[chunkid];
                if (!entity.isForceDownLoad)
                {
                    entity.StopDownLoad();
                }
            }
        }

        /// <summary>
        /// Restores resIndex.txt from the temp file when the temp file's first 32 characters equal
        /// stringMd5 of the rest and differ from fileMd5 of the current index. A missing temp file,
        /// or one of 32 characters or fewer, leaves "0" and "1" in place. Those never match, so
        /// nothing is rewritten.
        /// </summary>
        private void TryResetresIndexfile()
        {
            string str = string.Empty;
            string str2 = "0";
            string str3 = "1";
            if (File.Exists(PlatformDefine.PersistentDataPath() + RES_INDEX_TEMP_NAME))
            {
                FileStream stream = new FileStream(PlatformDefine.PersistentDataPath() + RES_INDEX_TEMP_NAME, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                string content = reader.ReadToEnd();
                if (content.Length > 0x20)
                {
                    str2 = content.Substring(0, 0x20);
                    str = content.Substring(0x20);
                    str3 = PlatformDefine.stringMd5(str);
                }
                reader.Close();
                stream.Close();
            }
            if ((str2 == str3) && (str2 != null))
            {
                string str4 = PlatformDefine.fileMd5(PlatformDefine.PersistentDataPath() + RES_INDEX_NAME);
                if (str2 != str4)
                {
                    FileStream stream2 = new FileStream(PlatformDefine.PersistentDataPath() + RES_INDEX_NAME, FileMode.Create, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream2);
                    writer.Write(str);
                    writer.Close();
                    stream2.Close();
                }
            }
        }

        /// <summary>
        /// Runs the current status's step, then updates every chunk in every status, Idle included.
        /// </summary>
        public void Update()
        {
            switch (this.m_CurrentStatus)
            {
                case AssetManagerStatus.LoadAssetFiles:
                    this.LoadAssetFilesing();
                    break;

                case AssetManagerStatus.LoadExpansionFiles:
                    this.LoadExpansionFilesing();
                    break;

                case AssetManagerStatus.MoveFilesAssetToExpansion:
                    this.MoveFilesAssetToExpansioning();
                    break;

                case AssetManagerStatus.RemoveFilesFromExpansion:
                    this.RemoveFilesFromExpansioning();
                    break;

                case AssetManagerStatus.LoadServerChunkConfig:
                    this.LoadServerChunkConfiging();
                    break;

                case AssetManagerStatus.LoadLocalChunkConfig:
                    this.LoadLocalChunkConfiging();
                    break;
            }
            foreach (ChunkEntity entity in this.ServerChunkConfigMap.Values)
            {
                entity.Update();
            }
        }

        /// <summary>
        /// One copy slot pairing a running WWW with the file name and entry to record once its
        /// bytes are written.
        /// </summary>
        private class ResLoadEntity
        {
            public CFileInfo fileinfo;
            public WWW loader;
            public string resName;

            public ResLoadEntity()
            {
                this.loader = null;
                this.resName = string.Empty;
                this.fileinfo = null;
            }
        }
    }
}
