/*
 * CreateEntity builds a chunk from a config line, and Init starts fetching its file list. Update
 * must be called each frame: it first waits for that list, then, once StartDownLoad is called,
 * fetches the missing files in order. Each finished file is written under the persistent data path
 * and reported to the AssetManager, and the chunk reports itself once its list is empty.
 * CompressSizeAll covers the whole chunk and CompressSizeOver what is already on the device.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A chunk of resources from chunkconfig.txt, a line "id:index": index names the chunk's file
    /// list on the resource server, in resIndex.txt's lines (name:md5|size|size|version). Init
    /// reads that list; while the download runs, the files the device lacks come one at a time.
    /// </summary>
    class ChunkEntity
    {
        public int CHUNK_ID;
        public bool isForceDownLoad = false;
        /// <summary>
        /// Example: files of 100, 200 and 300 with the 200 one present give All 600 and Over 200,
        /// so CompressSizeLeft is 400. After the 100 file arrives, Over is 300.
        /// </summary>
        public long CompressSizeAll = 0;
        public long CompressSizeOver = 0;

        private AssetManager manager;
        private string indexName;
        private WWW indexLoader = null;
        private WWW fileLoader = null;
        private bool initOver = false;
        private bool downLoading = false;
        private List<CFileInfo> needFiles = new List<CFileInfo>();

        public long CompressSizeLeft
        {
            get { return CompressSizeAll - CompressSizeOver; }
        }

        /// <summary>
        /// A line that is not "id:index" gives null.
        /// </summary>
        public static ChunkEntity CreateEntity(string line, AssetManager manager)
        {
            // " 3:c3.txt " gives id 3 and index "c3.txt", while "3:a:b", "x:a" and "3:" give null.
            string[] parts = line.Trim().Split(':');
            int id;
            if (parts.Length != 2 || !int.TryParse(parts[0], out id) || parts[1].Length == 0)
            {
                return null;
            }
            ChunkEntity entity = new ChunkEntity();
            entity.CHUNK_ID = id;
            entity.indexName = parts[1];
            entity.manager = manager;
            return entity;
        }

        public void Init()
        {
            // This only starts the request, and Update notices when it is done. Without Init,
            // Update waits forever and isInitOver stays false.
            indexLoader = new WWW(PlatformDefine.res_url + indexName);
        }

        public bool isInitOver()
        {
            return initOver;
        }

        /// <summary>
        /// A chunk whose list could not be read has nothing to download.
        /// </summary>
        public bool isDownLoadOver()
        {
            return initOver && needFiles.Count == 0;
        }

        public void StartDownLoad()
        {
            downLoading = true;
        }

        public void StopDownLoad()
        {
            // Dropping the loader discards a request in flight. The head file stays in needFiles,
            // so a later StartDownLoad requests it again from the start.
            downLoading = false;
            fileLoader = null;
        }

        public void Update()
        {
            if (!initOver)
            {
                if (indexLoader != null && indexLoader.isDone)
                {
                    ReadIndex();
                }
                return;
            }
            if (!downLoading || needFiles.Count == 0)
            {
                return;
            }
            // One file is fetched at a time, always the head of the list: the first pass starts
            // its request and later passes wait for it.
            CFileInfo ff = needFiles[0];
            if (fileLoader == null)
            {
                fileLoader = new WWW(PlatformDefine.res_url + ff.name);
                return;
            }
            if (!fileLoader.isDone)
            {
                return;
            }
            if (!string.IsNullOrEmpty(fileLoader.error))
            {
                Debuger.LogError("chunk " + CHUNK_ID + ": " + ff.name + " " + fileLoader.error);
                // The download stops with the failed file still at the head, so nothing is written
                // or counted for it.
                StopDownLoad();
                return;
            }
            File.WriteAllBytes(PlatformDefine.PersistentDataPath() + ff.name, fileLoader.bytes);
            fileLoader = null;
            needFiles.RemoveAt(0);
            CompressSizeOver += ff.compressSize;
            manager.Notification_FileDownLoadOver(ff);
            if (needFiles.Count == 0)
            {
                downLoading = false;
                manager.Notification_ChunkDownLoadOver(this);
            }
        }

        private void ReadIndex()
        {
            if (string.IsNullOrEmpty(indexLoader.error))
            {
                foreach (string line in indexLoader.text.Split('\n'))
                {
                    // Lines for which CreateFileInfo returns null are skipped and counted nowhere.
                    CFileInfo ff = CFileInfo.CreateFileInfo(line);
                    if (ff == null)
                    {
                        continue;
                    }
                    CompressSizeAll += ff.compressSize;
                    // Only files the manager reports as needed are queued; the rest count as
                    // already done.
                    if (manager.IsNeedDownLoad(ff))
                    {
                        needFiles.Add(ff);
                    }
                    else
                    {
                        CompressSizeOver += ff.compressSize;
                    }
                }
            }
            else
            {
                Debuger.LogError("chunk " + CHUNK_ID + ": " + indexName + " " + indexLoader.error);
            }
            indexLoader = null;
            // Set even when the list failed, so callers waiting on isInitOver move on.
            initOver = true;
        }
    }
}
