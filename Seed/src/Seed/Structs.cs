/*
 * Declares enums and callback delegate types for splash-screen text keys, character and equipment
 * property codes, room, card and tip kinds, update and download status steps, platform callback
 * kinds and bundle-loading callbacks. The types hold no state and call nothing; their meaning lies
 * in the integer each member carries. Where members are numbered implicitly, each value follows
 * declaration order, so inserting or reordering members changes the integers that are stored or
 * compared.
 */
using UnityEngine;
using System;

/// <summary>
/// Members count up from 0, but the two aliases reuse earlier values without taking new ones, so
/// lang_alter_updateres_title is 11 and splash_lang_num ends at 37, the number of distinct keys.
/// </summary>
enum SPLASH_LANG_ENUM
{
    lang_checkapp = 0,  //检查并更新应用配置文件...
    lang_checkres,  //检查并更新资源文件......
    lang_preparedisk,   //设备存储空间准备中...
    lang_start,   //启动游戏进程...
    lang_downloadingapp,    //应用文件下载中...
    lang_downloadingres,    //资源文件下载中...
    lang_reading_install_app,   //读取安装包数据...
    lang_alter_updateapp_title,     //error
    lang_alter_updateapp_context,   
    lang_alter_updateapp_cancel,    //continue play
    lang_alter_updateapp_enter,     //break play
    /// <summary>
    /// These aliases take the integers of lang_alter_updateapp_cancel (9) and
    /// lang_alter_updateapp_enter (10); the next implicit member continues from 10 and gets 11, so
    /// no key collides.
    /// </summary>
    lang_alter_updateapp_continue = lang_alter_updateapp_cancel,    //continue play
    lang_alter_updateapp_break = lang_alter_updateapp_enter,        //break play
    lang_alter_updateres_title,     //error
    lang_alter_updateres_context,
    lang_alter_updateres_cancel,    //continue play
    lang_alter_updateres_enter,    //start game
    lang_alter_updateres_background_enter,     //start game to use old res
    lang_alter_not_updateres_background_enter,     //start game to use old res
    lang_alter_nettype_title,
    lang_alter_nettype_nonet,
    lang_alter_nettype_context,
    lang_alter_nettype_cancel,
    lang_alter_nettype_enter,
    lang_update_suggest, //update res tips by server
    lang_login_error,
    lang_login_error_id,
    lang_enter,
    lang_canot_connect_to_resServer,
    lang_continue_after_setting_net,    //check setting
    lang_no_enough_disk,
    lang_upgrade_error,
    lang_reading_upgrade_app,
    lang_install_app,
    lang_alter_first_start_context,
    lang_alter_first_start_title,
    ERROR_TITLE,
    ERROR_BOTH,
    ERROR_CONFIRM,
    splash_lang_num
}

namespace Seed
{
    /// <summary>
    /// Primary and secondary properties run from force = 1 to mpRecover = 17 in steps of one; no
    /// member has a value from 18 to 23, 26 or 27.
    /// </summary>
    public enum PropE : int
    {
        force = 1,              //力量
        theurgy = force + 1,    //法力
        spirit = theurgy + 1,   //精神

        hp = spirit + 1,        //生命值
        mp = hp + 1,

        //二级属性
        damage = mp + 1,                //攻击
        armor = damage + 1,             //护甲
        magicPower = armor + 1,         //魔法强度
        magicDefence = magicPower + 1, //魔法防御
        theurgyPower = magicDefence + 1,    //法力强度
        theurgyResist = theurgyPower + 1,  //法术抗性

        hit = theurgyResist + 1,   //命中
        dodge = hit + 1,            //闪避
        strike = dodge + 1,         //暴击
        resilence = strike + 1,     //韧性
        criticalDamage = resilence + 1,//暴击伤害
        mpRecover = criticalDamage + 1,//法力回复


        /// <summary>
        /// Numbering restarts explicitly at 24 here, so defenceDamage becomes 25.
        /// </summary>
        AddDamage = 24,      //是最后附加的
        defenceDamage,  //是最后吸收的

        /// <summary>
        /// count is 28, above every member value, and is not the number of members.
        /// </summary>
        count = 28,
    }

    public enum RewardType
    {
        Single = 1,
        Team = 2,
    }

    /// <summary>
    /// Both room enums have the same members numbered 0, 1 and 2, but they are distinct types, so
    /// converting between them needs an explicit cast.
    /// </summary>
    public enum RoomInsideType
    {
        PVE,
        PVP,
        TheEndBattle,
    }

    public enum RoomListType
    {
        PVE,
        PVP,
        TheEndBattle,
    }

    public enum CardType:int
    {
        LANDLADY = 1,
        MONKSHA = 2,
    }

    public enum SkillCostTypeE
    {
        Null = 0,
        MP = 1,
        MPPercent = 2,
        HPPercent = 3,
    }

    public enum SkillEffectTypeE
    {
        Speed = 13,
    }

    public enum TipType
    {
        TT_Task = 1,
        TT_FlyUp,
        TT_GradeUp,
        WeightTip,
        HealthTip,
        LevelTip
    }

    public enum ItemSmallTypeE:int
    {
        Null = 0,
        Strength = 1,
        Promote = 2,
        Synthesise = 3,
        Culture = 4,
    }
    /// <summary>
    /// Repeats the names and values 0 to 4 of ItemSmallTypeE and adds Jewel, Devour and Gild as 5
    /// to 7.
    /// </summary>
    public enum EquipTypeE : int
    {
        Null = 0,
        Strength = 1,
        Promote = 2,
        Synthesise = 3,
        Culture = 4,
        Jewel = 5,
        Devour = 6,
        Gild = 7,
    }
    public enum EquipRoleTypeE : int
    {
        Null = 0,
        Role = 1,
        Pet = 2,
    }
    /// <summary>
    /// Role and Pet keep the values 1 and 2 of EquipRoleTypeE; RoleAll and PetAll add 3 and 4.
    /// </summary>
    public enum EquipBigTypeE : int
    {
        Null = 0,
        Role = 1,
        Pet = 2,
        RoleAll = 3,
        PetAll = 4,
    }
    public enum UseType
    {
        Soul = 1,
        Coin = 2,
    }

    public enum AssetManagerStatus
    {
        Idle,
        LoadAssetFiles,
        LoadExpansionFiles,
        MoveFilesAssetToExpansion,
        RemoveFilesFromExpansion,
        LoadServerChunkConfig,
        LoadLocalChunkConfig,
        NotEnoughDiskForAssetFiles,
        End,
    }

    /// <summary>
    /// Pet gets 2 implicitly from Role = 1.
    /// </summary>
    public enum WeaponType
    {
        Role = 1,
        Pet,
    }

    /// <summary>
    /// Values run from damage = 1 to fighting = 11, so PropCount is 12; an array indexed directly
    /// by these values needs 12 slots, with slot 0 matching no member.
    /// </summary>
    public enum WeaponPropType
    {
        damage = 1,
        magicPower,
        armor,
        magicDefence,
        hp,
        manaRegen,
        hit,
        dodge,
        criticalStrike,
        resilience,
        fighting,

        PropCount,
    }

    public enum counterpartRoomTag
    {
        friend = 1,     //好友
        arround = 2,    //附近
        team = 3,       //战队
        world = 4,      //世界
        guild = 5,      //行会
    }

    public enum DownLoadStatus 
    {
        Idle,             //空闲
        LoadResIndex,    //加载文件索引
        LoadResEntity,  //加载文件实体
        Error,         //出错
    }


    /// <summary>
    /// The implicit values 0 to 12 follow declaration order, with End at 12, so moving a step
    /// changes the number of each step after it.
    /// </summary>
    public enum SplashStatus
    {
        Idle,                     //空闲状态

        RequestPlatFormInfo,     //更新前先向平台请求渠道信息，包括当前渠道的语言版本，如果平台不提供语言，就用设备的语言
        NetTypeConfirm,          //限制当前处于wifi或者3G环境下是否可以更新

        CopyNecessaryFiles,    //解压资源

        RequestCdnUrl,      //向【词条网点】请求【内容网点列表】
        RequestUpgradeConfig,   //向【内容网点】请求【应用更新配置信息】
        InitSplashLang,         //初始化闪屏游戏启动界面的语言包

        WaitConfirmUpgradeApp, //如果有【应用更新配置信息】更新，那么会发起更新请求。
        UpgradeApp,            //更新应用，且加载资源管理模块（更新应用后，会立即杀死该核心进程，所以实际上，必须从这里才能走入下一个流程）

        InitAssetManager,      //初始化资源模块

        RepareRequestCdnUrl,  //这不是一个普通的流程，只有在远端资源索引配置表中找不到客户端要的资源的时候，才会走入，所以你可以先忽略这里。
        RequestAppVersion,    //收到了来自连ESServer的重定向通知，这也不是一个普通的流程，只有在收到重定向包的时候才会走子函数。

        End,
    }

    public enum ResLoadStatus
    {
        Idle,                           //空闲状态

        GainStreamingAssetFiles,       //获得填充在其中的文件列表

        MoveFilesAssetToExpansion,    //移动在其中的文件到其它地方 ,用于初始化DataPath中数据，与 removeFilesFromExpansion 函数功能类似

        CopyNecessaryFiles,           //拷贝essential文件集合到SD卡中

        LoadData,                     //加载数据

    }

    /// <summary>
    /// Implicit values are 0 to 3 in declaration order, with DownLoadOver as 3.
    /// </summary>
    public enum ChunkType
    {
        UnEnableDownLoad ,             // 无法开始下载此资源块，原因：由于链接CGTServer失败，所以无法知道此资源块的信息
        EnableDownLoadBackGround ,     // 可以开始后台下载此资源块，使用情况：当玩家在游戏过程中，没有来请求这个ResID，可以将该资源块下载到储存空间中
        EnableDownLoadForce,     //强制下载此资源块，使用情况：当玩家请求ResID，而ResID多了几个资源，可以开始下载这个资源
        DownLoadOver,       // 此资源块已经被下载成功
    }

    public delegate void SyncResource(int resource_id, long resource_value, int resource_change, int resource_from);
    delegate void PurchaseCallBack();
    delegate void SelectCallBack(int choice);
    delegate void MsgCallBack(int choice);

    /// <summary>
    /// Implicit values 0 to 16 follow declaration order, and OBSIDIAN_QUICKJOINCALLBACK is 16.
    /// </summary>
    internal enum PLATFORM_CALLBACK_FUN
    {
        ALTERVIEW,
        SYSTEMINFO,
        INITFINISHED,
        LOGIN,
        LOGINFAILED,
        OBSIDIAN_LOGIN,
        LOGOUT,
        UPGRADEAPP,
        DEVICETOKEN,
        RECHARGE,
        ASSETS,
        ANTIADDICTION,
        GAMEPAUSE,
        CHANNEL_PAYINFO,
        INVITE_FRIENDS,
        FRIENDS,
        OBSIDIAN_QUICKJOINCALLBACK,
    }

    enum CommentType
    {
        purchase,
        guide
    }

    //资源加载回调
    public delegate void LoadBundleCallBack(UnityEngine.Object bundle, string tag);

    /// <summary>
    /// Passes the AssetBundle itself together with its bundle name and a second name string.
    /// </summary>
    public delegate void CreateBundleCallBack(AssetBundle bundle, string bundleName, string depthBundleName);

    public delegate void InstantiateCallBack(string bundleName, UnityEngine.Object gameObject, string tag);
}
