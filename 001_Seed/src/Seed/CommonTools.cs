using System;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Helpers that screens and messages share.
    /// </summary>
    class CommonTools
    {
        // start

        public enum SysQulityE
        {
            low,
            middle,
            high,
        }

        /// <summary>
        /// The device's quality level, from its memory: under 1 GB low, under 2 GB middle.
        /// </summary>
        public static SysQulityE GetQulity()
        {
            if (SystemInfo.systemMemorySize < 1024)
            {
                return SysQulityE.low;
            }
            if (SystemInfo.systemMemorySize < 2048)
            {
                return SysQulityE.middle;
            }
            return SysQulityE.high;
        }

        /// <summary>
        /// Frees the loaded resources that nothing uses any more.
        /// </summary>
        public static void ClearResources()
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        /// <summary>
        /// Starts the game over at the sign-in screen.
        /// </summary>
        public static void BackToGameLogin()
        {
            App.game.gameStartFlow.BigReset();
        }

        /// <summary>
        /// Connects again to the game server used last and logs in there again.
        /// </summary>
        public static void ReconnectToGame()
        {
            App.game.netMgr.ConnectServer(SysDef.GAME_SERVER_IP, SysDef.GAME_SERVER_PORT);
            App.game.gameStartFlow.loginGameServerFlow.EnterFlow();
        }

        /// <summary>
        /// The sprite that marks a server's maintain state (1 and 5 are down for maintenance).
        /// </summary>
        public static string GetServerMaintainTexture(int maintain)
        {
            return "server_maintain_" + maintain;
        }

        /// <summary>
        /// The text of a server's status (1 open, 3 recommended).
        /// </summary>
        public static string GetServerStatusName(int status)
        {
            return App.game.multiLangMgr.GetText("server_status_" + status);
        }

        /// <summary>
        /// A server time stamp (seconds since 1970) as local time.
        /// </summary>
        public static DateTime getCurrentDate(long stamp)
        {
            return TimeMgr.FormatStamp(stamp);
        }

        // signin

        // world

        // social

        // tasks

        // items

        // looks
        /// <summary>
        /// Whether to offer the resources left to download: the role has reached
        /// "package_download_level", chunks are left and the offer is not open already.
        /// </summary>
        public static bool DownloadPackageByLevel(int level)
        {
            return level >= int.Parse(SysDef.GetConfig("package_download_level"))
                && App.game.assetManager.GetBackGroundChunkList().Count > 0 && App.game.guiMgr.getFrame("PackageDownLoad") == null;
        }

        // pets

        // cards

        // shop

        // guild

        // pvp

        // pve

        // events
    }
}
