/*
 * Holds process-wide static settings: render depths, layer and entity names, database names and
 * paths, server addresses, account state and timing constants. Every HTTP endpoint is a string
 * built from GAME_SERVER_IP and GAME_SERVER_IP_PORT when the class is initialized, and
 * InitServerUrl rebuilds them all when another server is chosen at run time. ReadConfig loads the
 * config table into the Config dictionary that GetConfig reads, so ReadConfig has to run first.
 * persistentDataPath resolves the writable data folder once and caches it in PERSISTENT_DATA_PATH.
 */
using UnityEngine;
using System.Collections.Generic;
using Seed;

class SysDef
{
    public class RenderLayer
    {
        /// <summary>
        /// Host and zombie share depth 99, one below the map's 100.
        /// </summary>
        public const float MapLayer = 100f;
        public const float hostLayer = 99f;
        public const float zombieLayer = 99f;
    }

    public class SceneSize
    {
        /// <summary>
        /// These are read once, when the class is first used, so later resolution changes do not
        /// show here.
        /// </summary>
        public static float width = Screen.width;
        public static float height = Screen.height;
    }

    public class LimitSize
    {
        public static float width = 285;
        public static float height = 285;
    }

    public class GameEntityName
    {
        public const string mapEntity = "PFMap";
    }

    public class GAMEOBJECTLAYER
    {
        public const string PLAYER_LAYER = "Player";
        public const string EFFECT_LAYER = "Effect";
        public const string THROUGHPLAYER_LAYER = "ThroughPlayer";
        public const string MONSTER_LAYER = "Monster";
    }

    #region 数据库

    public const string STATIC_DATA_BASE_NAME = "static.db";
    public const string DYNAMIC_DATA_BASE_NAME = "dynamic.db";

    public static string RES_DATABASE_STATIC_PATH = "DataBase/static";
    public static string RES_DATABASE_DYNAMIC_PATH = "DataBase/dynamic";

    public static string STATIC_DATA_BASE_MD5 = string.Empty;           //本地静态数据库Md5
    public static string STATIC_DATA_SERVER_MD5 = string.Empty;         //服务器静态数据库Md5
    public static string PERSISTENT_DATA_PATH = string.Empty;           //临时路径

    #endregion

    /// <summary>
    /// 服务器连接生命周期
    /// </summary>
    #region 服务器连接生命周期

    public static string CLIENT_VERSION = string.Empty;        //客户端版本号
    public static string CLIENT_MD5 = string.Empty;             //客户端MD5
    public static string CLIENT_DLL = string.Empty;             //客户端DLL

    

    public static string GAME_SERVER_IP = "172.18.1.101";       //游戏服务器IP
    /// <summary>
    /// The HTTP addresses below use GAME_SERVER_IP_PORT, not this integer port; no code in this
    /// class reads GAME_SERVER_PORT.
    /// </summary>
    public static int GAME_SERVER_PORT = 2222;                  //游戏服务器Port
    public static string GAME_SERVER_IP_PORT = "8080";          //游戏服务器Port

    public static string HTTP_RES_LOAD_URL = "http://cdn.gamestudio.example/res/005/resExpansion/";


    /// <summary>
    /// Static initializers run in textual order, so the host and port fields above must stay
    /// declared before these addresses, or the addresses would be built while those fields are
    /// still null.
    /// </summary>
    public static string HTTP_DEBUG_SERVER_URL = "http://"+GAME_SERVER_IP+":"+GAME_SERVER_IP_PORT+"/account/Login4Debug?accountId="; //http调试服务器地址
        //http登陆服务器地址
    public static string HTTP_LOGIN_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/Login?";
    public static string HTTP_ENTERGAME_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/LoginByDuidJP?";//游戏进入的前置操作不区分账户的判断
    public static string HTTP_REGISTER_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/Register?";

    public static string HTTP_GETPARTITIONLIST_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/GetPartitionList";    //http获取分区列表地址
    public static string HTTP_GETPARTITIONLISTBYTOKEN_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/GetPartitionListByToken?";    //http通过token获取分区列表地址

    public static string HTTP_ANNOUNCEMENT_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/announcement/Show"; //http获取公告地址
    public static string HTTP_PRINT_POINT_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/Point";
    public static string HTTP_KOREA_BILLING_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/payment/"; //韩国sdk充值计费
    

    public static string HTTP_ACCOUNT_INHERIT = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/BindDuidJP?"; //账号继承
    #endregion 服务器连接生命周期

    /// <summary>
    /// 程序配置
    /// </summary>
    #region  程序配置
    public class ConfigInfo
    {
        public string type;
        /// <summary>
        /// Holds the row's number column, kept as a string.
        /// </summary>
        public string cvalue;
    }

    /// <summary>
    /// Keyed by the config row's name and filled only by ReadConfig.
    /// </summary>
    public static Dictionary<string, ConfigInfo> Config = new Dictionary<string, ConfigInfo>();		//程序配置信息

    public static void ReadConfig()
    {
        // Queries the config table with the condition id >= 0, passed as parallel arrays of
        // column, operator and value.
        List<s_config_info.s_config_info_data> dataCollect = s_config_info.GetDataByQuery(new string[] { "id" }, new string[] { ">=" }, new string[] { "0" });
        foreach (s_config_info.s_config_info_data datainfo in dataCollect)
        {
            ConfigInfo config = new ConfigInfo();
            config.type = datainfo.type;
            config.cvalue = datainfo.number;
            // On a duplicate name the first row read wins and later rows with that name are
            // dropped; calling ReadConfig again never overwrites existing entries.
            if (Config.ContainsKey(datainfo.name))
            {
            }
            else
            {
                Config.Add(datainfo.name, config);
            }
        }
    }

    public static string GetConfig(string key)
    {
        // A missing key, including every key before ReadConfig has run, yields an empty string
        // rather than an exception, so callers cannot tell an absent key from an empty value.
        if (Config.ContainsKey(key))
            return Config[key].cvalue;
        else
            return string.Empty;
    }
    #endregion

    /// <summary>
    /// debug 服设置
    /// </summary>
    #region  debug 服设置
    //主动设置游戏服务器IP和端口
    public static void InitServerUrl(string ip, string port)
    {
        // Each address has to be rebuilt here because its initializer ran only once; an address
        // added above needs a matching line here or it keeps pointing at the old server.
        GAME_SERVER_IP = ip;
        GAME_SERVER_IP_PORT = port;
        HTTP_DEBUG_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/Login4Debug?accountId="; //http调试服务器地址
        //http登陆服务器地址
        HTTP_LOGIN_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/Login?";

        HTTP_ENTERGAME_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/LoginByDuidJP?";

        HTTP_REGISTER_SERVER_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/Register?";

        HTTP_GETPARTITIONLIST_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/GetPartitionList";    //http获取分区列表地址

        HTTP_GETPARTITIONLISTBYTOKEN_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/GetPartitionListByToken?";    //http通过token获取分区列表地址


        HTTP_ANNOUNCEMENT_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/announcement/Show"; //http获取公告地址
        HTTP_PRINT_POINT_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/obsidian/Point";
        HTTP_KOREA_BILLING_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/payment/"; //韩国sdk充值计费

        HTTP_ACCOUNT_INHERIT = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/account/BindDuidJP?"; //账号继承


        // The platform login address lives on PlatformDefine and is refreshed along with the rest.
        PlatformDefine.HTTP_PLATFORM_LOGIN_URL = "http://" + GAME_SERVER_IP + ":" + GAME_SERVER_IP_PORT + "/platform/Login?";

        //重新初始化log，hotfix更新的url
        Main.Instance.BeginPostLog();
    }
    #endregion debug 服设置

    /// <summary>
    /// 账号公共信息
    /// </summary>
    #region 账号公共信息

    public static string Account_Token = null;     //token
    /// <summary>
    /// These start at zero or empty and hold the logged-in account and role for the whole process.
    /// </summary>
    public static int Account_Id = 0;      //当前登陆账号ID
    public static int Account_birthday = 0;
    public static int Account_rechargeamount = 0;
    public static int Account_age = 0;
    public static long Role_Id = 0;        //当前角色ID
    public static string Role_Name = string.Empty;      //当前角色名称
    public static string SDKUID = string.Empty;         //当前SDK的UID
    public static bool isDebug = false;                // debug账户

    #endregion 账户公共信息

    /// <summary>
    /// 公共函数
    /// </summary>
    #region  公共函数
    public const int MAX_FRAME = 32;

    public const int SOCK_SELECT_TIMEOUT = 30000;
    public const int SOCK_THREAD_TIMER = 20;
    public const int SOCK_CONNECT_TIMEOUT = 30000;

    public const long WAIT_PING_TIME = 30;					//等待Ping时间
    public const long PING_TIME_OUT = 60;					//Ping超时时间

    public static string persistentDataPath
    {
        get
        {
            // The path is resolved on first read and cached; if both sources come back empty,
            // every later read tries again.
            if (string.IsNullOrEmpty(PERSISTENT_DATA_PATH))
            {
                PERSISTENT_DATA_PATH = Application.persistentDataPath;
            }
            //在unity的sdk中5.5在pc中获取不到persistentDataPath，手动获取
            if (string.IsNullOrEmpty(PERSISTENT_DATA_PATH))
            {
                PERSISTENT_DATA_PATH = PlatformHelper.getPersisitentDataPath();
            }

            return PERSISTENT_DATA_PATH;
        }
    }
    #endregion 公共函数

    public const int stateCount = 100;// 状态的数量
    public const float AttackRotationTime = 0.15f;// 玩家攻击时转身的时间
    public const float hurtEndureTime = 0.5f;// 玩家受到伤害的硬直时间
    public const float hurtBanOpreateTime = 0.5f;// 玩家受到伤害后让操作无效的时间
    public const float attackBanOpreateTime = 0.3f;// 玩家攻击后让操作无效的时间

    public const int effectLevel = 3;
}
