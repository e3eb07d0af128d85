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

        /// <summary>
        /// Seconds as a countdown: "mm:ss", or "hh:mm:ss" from an hour up.
        /// </summary>
        public static string FormatTime(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            string mmss = (seconds % 3600 / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
            return seconds >= 3600 ? (seconds / 3600).ToString("00") + ":" + mmss : mmss;
        }

        /// <summary>
        /// A number with its thousands grouped, e.g. 1234567 gives "1,234,567".
        /// </summary>
        public static string NumberFormat(long value)
        {
            return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether the reward type of a drop packet is an item of the item table: goods and
        /// equipment are; any other type is a resource (coin, diamonds, souls...) of the resource
        /// table.
        /// </summary>
        private static bool IsItemReward(int type)
        {
            return type == enum_award.enum_award_goods || type == enum_award.enum_award_equip;
        }

        public static string GetPackageResIconName(int type, int itemId)
        {
            if (IsItemReward(type))
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(itemId);
                return item == null ? string.Empty : item.icon;
            }
            s_resources_info.s_resources_info_data res = s_resources_info.GetDataById(type);
            return res == null ? string.Empty : res.icon;
        }

        public static string GetPackageResName(int type, int itemId)
        {
            // A treasure names its resource type by its id.
            if (type == enum_award.enum_award_treature)
            {
                type = itemId;
            }
            if (IsItemReward(type))
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(itemId);
                return item == null ? string.Empty : App.game.multiLangMgr.GetText(item.name);
            }
            s_resources_info.s_resources_info_data res = s_resources_info.GetDataById(type);
            return res == null ? string.Empty : App.game.multiLangMgr.GetText(res.name);
        }

        /// <summary>
        /// The frame behind a reward's icon: by the item's quality for items, the plain frame
        /// otherwise.
        /// </summary>
        public static string GetPackageQualityBg(int itemId, int type)
        {
            s_item_info.s_item_info_data item = IsItemReward(type) ? s_item_info.GetDataById(itemId) : null;
            return GetItemQualityBg(item == null ? 1 : item.quality);
        }

        /// <summary>
        /// Whether an item is a fragment: big type 3 or 16, as the dungeon drops count it.
        /// </summary>
        public static bool ItemIsFragment(int itemId)
        {
            s_item_info.s_item_info_data item = s_item_info.GetDataById(itemId);
            return item != null && (item.bigtype == 3 || item.bigtype == 16);
        }

        /// <summary>
        /// Takes the NGUI color codes ([ff0000]...[-]) out of a text.
        /// </summary>
        public static string RemoveStringColor(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, @"\[([0-9a-fA-F]{6}|-)\]", string.Empty);
        }

        /// <summary>
        /// Masks with '*' the words listed in the config "filter_words" (comma separated).
        /// </summary>
        public static string TextFilter(string text)
        {
            foreach (string word in SysDef.GetConfig("filter_words").Split(','))
            {
                if (word.Length > 0)
                {
                    text = text.Replace(word, new string('*', word.Length));
                }
            }
            return text;
        }

        /// <summary>
        /// Whether the screen is a high-resolution tablet's (2048 pixels wide and more).
        /// </summary>
        public static bool IsRetinaPad()
        {
            return Mathf.Max(Screen.width, Screen.height) >= 2048;
        }

        // signin

        // world

        // social

        // tasks

        // items

        /// <summary>
        /// The sprite of an equipment slot (bigtype 1 role, 2 pet; smalltype the slot).
        /// </summary>
        public static string GetEquipPositionIcon(int bigtype, int smalltype)
        {
            return "equip_position_" + bigtype + "_" + smalltype;
        }

        /// <summary>
        /// The name of an equipment slot, text "equip_position_(bigtype)_(smalltype)".
        /// </summary>
        public static string GetEquipPositionName(int bigtype, int smalltype)
        {
            return App.game.multiLangMgr.GetText("equip_position_" + bigtype + "_" + smalltype);
        }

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

        /// <summary>
        /// The lights a screen's 3D model is shown with (prefab "ModelLights"), put under parent.
        /// </summary>
        public static void CreateLights(Transform parent)
        {
            GameObject lights = App.game.resMgr.Instantiate("ModelLights") as GameObject;
            lights.transform.parent = parent;
            lights.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// The frame behind an item icon of a quality, as GetPackageQualityBg gives for items.
        /// </summary>
        public static string GetItemQualityBg(int quality)
        {
            return "quality_bg_" + quality;
        }

        // cards

        // shop

        /// <summary>
        /// The protocol's kind of a reward as a reward type: an item of the item table, coins or
        /// diamonds.
        /// </summary>
        public static int GetRewardType(lib.ItemType type)
        {
            return type == lib.ItemType.item ? enum_award.enum_award_goods : type == lib.ItemType.coin ? (int)RewardMgr.TYPE.MONEY : (int)RewardMgr.TYPE.BLUEDIAMOND;
        }

        public const string color_blue = "[00b4ff]";
        public const string multiLanguageColor_end = "[-]";

        /// <summary>
        /// A server time stamp as month, day and time of day: "03-27 18:05".
        /// </summary>
        public static string getTimeString(long stamp)
        {
            return TimeMgr.FormatStamp(stamp).ToString("MM-dd HH:mm");
        }

        /// <summary>
        /// A time window of the day: "12:00-14:30".
        /// </summary>
        public static string UIFormatTime(int fromHour, int fromMinute, int toHour, int toMinute)
        {
            return fromHour.ToString("00") + ":" + fromMinute.ToString("00") + "-" + toHour.ToString("00") + ":" + toMinute.ToString("00");
        }

        /// <summary>
        /// The name of privilege card 1 to 3.
        /// </summary>
        public static string GetPrivilegedText(int card)
        {
            return App.game.multiLangMgr.GetText("privileged_name_" + card);
        }

        // guild

        public static string getPetIcon(int petId)
        {
            return s_pet_info_info.GetDataById(petId).icon;
        }

        /// <summary>
        /// The evolution row of a pet at a quality; null when it has none.
        /// </summary>
        public static s_pet_evolution_info.s_pet_evolution_info_data getPetEvolution(int petId, int quality)
        {
            System.Collections.Generic.List<s_pet_evolution_info.s_pet_evolution_info_data> rows = s_pet_evolution_info.GetDataByQuery(
                new string[] { "pet_id", "quality" }, new string[] { "==", "==" }, new string[] { petId.ToString(), quality.ToString() });
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The frame of a pet at a quality (its evolution row); null when it has none, which keeps
        /// a cell's own frame.
        /// </summary>
        public static string getPetQuality(int petId, int quality)
        {
            s_pet_evolution_info.s_pet_evolution_info_data evo = getPetEvolution(petId, quality);
            return evo == null ? null : evo.image_kuang;
        }

        // pvp

        /// <summary>
        /// The gray head sprite of a career, shown for the side that lost.
        /// </summary>
        public static string GetHeadGrayIcon(int career)
        {
            return GetHeadIcon(career) + "_gray";
        }

        /// <summary>
        /// A drop packet's "type,id,count" for the player: the common packet, else the career's own.
        /// </summary>
        public static string GetDropPacketData(int dropId)
        {
            s_drop_packet_info.s_drop_packet_info_data data = s_drop_packet_info.GetDataById(dropId);
            if (!string.IsNullOrEmpty(data.packet))
            {
                return data.packet;
            }
            switch (App.game.localUserData.Career)
            {
                case 1: return data.hzdropout;
                case 2: return data.hldropout;
                case 3: return data.tzdropout;
                default: return data.kndropout;
            }
        }

        /// <summary>
        /// The league a match score belongs to: the highest one whose entry score it reaches (null
        /// below the first).
        /// </summary>
        public static s_league_info.s_league_info_data GetLeagueInfo(int score)
        {
            s_league_info.s_league_info_data league = null;
            for (int i = 1; i <= s_league_info.GetDataCount(); i++)
            {
                s_league_info.s_league_info_data data = s_league_info.GetDataById(i);
                if (data != null && score >= data.integralMin)
                {
                    league = data;
                }
            }
            return league;
        }

        /// <summary>
        /// The title shown over a ranked player: the title of that kind won at that rank or value,
        /// null when there is none.
        /// </summary>
        public static string GetTitleUIPrefabByTypeAndCondition(int type, int condition)
        {
            System.Collections.Generic.List<s_title_info.s_title_info_data> titles = s_title_info.GetDataByQuery(
                new string[] { "type", "condition" }, new string[] { "==", "==" }, new string[] { type.ToString(), condition.ToString() });
            return titles.Count > 0 ? titles[0].describe2 : null;
        }

        // pve
        /// <summary>
        /// The fixed slots of a screen's prefab that its view lists (children name0, name1...), which
        /// a placeholder prefab leaves to the screen to find.
        /// </summary>
        public static System.Collections.Generic.List<T> Slots<T>(GameObject root, string name, int count) where T : Component
        {
            System.Collections.Generic.List<T> slots = new System.Collections.Generic.List<T>();
            for (int i = 0; i < count; i++)
            {
                slots.Add(root.transform.Find(name + i).GetComponent<T>());
            }
            return slots;
        }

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
            s_league_info.s_league_info_data data = GetLeagueInfo(league);
            return data == null ? string.Empty : data.icon;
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

        /// <summary>
        /// A character model for a screen, in the worn equipment, or in the fashion suit when one
        /// is worn (a fashion weapon replaces the weapon). Ids are s_item_info rows; 0 is no
        /// equipment, -1 (or 0) no costume.
        /// </summary>
        public static Model createRoleModel(int fashionChest, int fashionWeapon, int career, string strAnimation, int head, int chest, int ring, int shoes, int necklace, int weapon, int animationType, int wingLv)
        {
            string weaponMesh = fashionWeapon > 0 ? ItemMesh(fashionWeapon) : ItemMesh(weapon);
            if (fashionChest > 0)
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

        // events

        /// <summary>
        /// How much of a resource the player has (type as the shop counts it, 3 the diamonds).
        /// </summary>
        public static int GetResNum(int type, int itemId)
        {
            return ShopMgr.Instance.GetResNum(type, itemId);
        }

        /// <summary>
        /// A damage share the server gives in hundredths of a percent, as a percent with two
        /// decimals: 1234 gives "12.34".
        /// </summary>
        public static string FormatDamagePersent(int percent)
        {
            return (percent / 100f).ToString("0.00");
        }

        /// <summary>
        /// The daily reward of a bounty rank. Config "wanted_rank_reward" lists "last rank,reward"
        /// tiers in rank order separated by ';': "1,500;10,300" gives 500 to rank 1, 300 to ranks 2
        /// to 10 and 0 below.
        /// </summary>
        public static int GetWantedListRewardNum(int rank)
        {
            foreach (string tier in SysDef.GetConfig("wanted_rank_reward").Split(';'))
            {
                string[] parts = tier.Split(',');
                if (parts.Length == 2 && rank > 0 && rank <= int.Parse(parts[0]))
                {
                    return int.Parse(parts[1]);
                }
            }
            return 0;
        }
    }
}
