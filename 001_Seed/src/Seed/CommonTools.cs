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

        // pets

        // cards

        // shop

        // guild

        // pvp

        // pve
        /// <summary>
        /// The head sprite of a career (1 to 4); empty for any other, which shows the blank head.
        /// </summary>
        public static string GetHeadIcon(int career)
        {
            string[] icons = { "character_2", "character_1", "character_4", "character_3" };
            return career >= 1 && career <= icons.Length ? icons[career - 1] : string.Empty;
        }

        /// <summary>
        /// The icon entry of the league that league points reach: the one with the highest
        /// minimum not above them. Its first comma field is the sprite.
        /// </summary>
        public static string GetLeagueIcon(int league)
        {
            string icon = string.Empty;
            for (int id = 1, max = s_league_info.GetDataCount(); id <= max; id++)
            {
                s_league_info.s_league_info_data data = s_league_info.GetDataById(id);
                if (data != null && data.integralMin <= league)
                {
                    icon = data.icon;
                }
            }
            return icon;
        }

        /// <summary>
        /// The rarity mark of a drop: items (type 5) above the normal quality show
        /// "icon_rare" + quality; anything else shows none.
        /// </summary>
        public static string GetPackageRareBg(int itemID, int type)
        {
            s_item_info.s_item_info_data data = type == 5 ? s_item_info.GetDataById(itemID) : null;
            return data != null && data.quality > 1 ? "icon_rare" + data.quality : string.Empty;
        }

        /// <summary>
        /// Back to the town the player left for a dungeon, pass or fight. type tells where from (1
        /// team dungeon, 3 single dungeon, 4 crisis, 6 pass, 7 tower...); the town is the same.
        /// </summary>
        public static void ReturnToVillage(int type = 0)
        {
            App.game.sceneMgr.enterScene(NpcSceneState.Create(App.game.sceneMgr.SceneLastNpcMapId));
        }

        public static bool IsRetinaPad()
        {
            return SystemInfo.deviceModel.StartsWith("iPad") && Screen.width >= 2048;
        }

        /// <summary>
        /// A character model for a screen, in the worn equipment, or in the fashion suit when one
        /// is worn (a fashion weapon replaces the weapon). Ids are s_item_info rows; 0 is none.
        /// </summary>
        public static Model createRoleModel(int fashionChest, int fashionWeapon, int career, string strAnimation, int head, int chest, int ring, int shoes, int necklace, int weapon, int animationType, int wingLv)
        {
            string weaponMesh = fashionWeapon != 0 ? ItemMesh(fashionWeapon) : ItemMesh(weapon);
            if (fashionChest != 0)
            {
                return ModelFact.CreateFashionAvatarModel(strAnimation, ItemMesh(fashionChest), weaponMesh, animationType);
            }
            return ModelFact.CreateAvatarModel(strAnimation, ItemMesh(head), ItemMesh(chest), ItemMesh(ring), ItemMesh(shoes), weaponMesh, animationType);
        }

        private static string ItemMesh(int id)
        {
            s_item_info.s_item_info_data data = s_item_info.GetDataById(id);
            return data != null ? data.mesh : string.Empty;
        }

        /// <summary>
        /// Text without its colour tags ("[ff0000]" and "[-]"), so typed text cannot colour a
        /// chat line.
        /// </summary>
        public static string RemoveStringColor(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text, @"\[([0-9a-fA-F]{6}|-)\]", string.Empty);
        }

        // events
    }
}
