/*
 * Defines the string ids of the UI frames, plus two methods that each build a list of those ids.
 * Each id is a const string, so its value is compiled into every place that uses it, and changing
 * a value means rebuilding those callers. Any comparison sees the string value, not the field
 * name, and several values differ from their field names in case or wording.
 * RegisterFullScreenFrame returns 22 ids, or 34 when quality is low or middle.
 * RegisterNonEffectGUIFrame always returns the same 21. Each call builds a new list, so a caller
 * can change its copy without affecting later calls.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Holds no instance state; everything here is a constant or a static method, so callers never
    /// need an instance.
    /// </summary>
    public class GUIFrameID
    {
        /// <summary>
        /// The value is all lowercase, unlike the field name. This is the first id added by
        /// RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_Joystick = "joystick";
        /// <summary>
        /// The field name starts in lowercase, but the value starts with a capital C, so a
        /// comparison must use the value as written here.
        /// </summary>
        public const string FrameID_commonDialog = "CommonDialog";
        public const string FrameID_Connecting = "Connecting";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call, whatever the quality setting.
        /// </summary>
        public const string FrameID_RoomList = "RoomList";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_CreateRoom = "CreateRoom";
        /// <summary>
        /// One of only two ids that appear in both lists, full-screen and non-effect.
        /// </summary>
        public const string FrameID_RoomInside = "RoomInside";
        public const string FrameID_Revive = "Revive";
        public const string FrameID_Lottery = "Lottery";
        public const string FrameID_PVPReport = "PVPReport";
        public const string FrameID_PVPCupsReport = "PVPCupsReport";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame. BattlePlayerInfo on the next line is in neither
        /// list.
        /// </summary>
        public const string FrameID_MainPlayerInfo = "MainPlayerInfo";
        public const string FrameID_BattlePlayerInfo = "BattlePlayerInfo";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame on every call.
        /// </summary>
        public const string FrameID_MainCityFunc = "MainCityFunc";
        /// <summary>
        /// Added to the full-screen list only when quality is low or middle. On any other quality
        /// it is absent.
        /// </summary>
        public const string FrameID_Bag = "Bag";
        /// <summary>
        /// Added to the full-screen list only on low or middle quality, right after Bag.
        /// </summary>
        public const string FrameID_Profile = "Profile";
        public const string FrameID_CommonInput = "CommonInput";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Skill = "Skill";
        public const string FrameID_PvPRevive = "PvPRevive";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame on every call.
        /// </summary>
        public const string FrameID_TeamMembers = "TeamMembers";
        public const string FrameID_LoginAndRegisterDialog = "LoginAndRegisterDialog";
        /// <summary>
        /// The value is "LoginMainUI", not "LoginMain", so the field name cannot stand in for the
        /// string. This id is in both lists.
        /// </summary>
        public const string FrameID_LoginMain = "LoginMainUI";
        public const string FrameID_CreateCharacter = "CreateCharacter";
        public const string FrameID_MyCharacter = "MyCharacter";
        public const string FrameID_ChangeCharacter = "ChangeCharacter";
        public const string FrameID_ServersList = "ServersList";
        public const string FrameID_Chat = "Chat";
        public const string FrameID_PrivateChat = "PrivateChat";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Equipment = "Equipment";
        /// <summary>
        /// BattleTime, BattleName and Combo are all returned by RegisterNonEffectGUIFrame, in that
        /// order.
        /// </summary>
        public const string FrameID_BattleTime = "BattleTime";
        public const string FrameID_BattleName = "BattleName";
        public const string FrameID_Combo = "Combo";
        public const string FrameID_Pet = "Pet";
        public const string FrameID_PetSkillOpen = "PetSkillOpen";
        public const string FrameID_PetSkillUp = "PetSkillUp";
        public const string FrameID_PetPromote = "PetPromote";
        public const string FrameID_PetCulture = "PetCulture";
        public const string FrameID_Task = "Task";
        public const string FrameID_TaskTalk = "TaskTalk";
        public const string FrameID_DailyTask = "DailyTask";
        public const string FrameID_SamsaraTower = "SamsaraTower";
        public const string FrameID_SamsaraReport = "SamsaraReport";
        public const string FrameID_GuideDialog = "GuideDialog";
        public const string FrameID_Announcement = "Announcement";
        public const string FrameID_WinText = "WinText";
        public const string FrameID_Feedback = "Feedback";
        /// <summary>
        /// MonsterGuide and ActorBlood are both in the non-effect list.
        /// </summary>
        public const string FrameID_MonsterGuide = "MonsterGuide";
        public const string FrameID_ActorBlood = "ActorBlood";
        /// <summary>
        /// The value spells Disconnect with a lowercase c, unlike the field name DisConnect.
        /// </summary>
        public const string FrameID_DisConnect = "Disconnect";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_BossShout = "BossShout";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame, third after Joystick and MainCityFunc and the two
        /// shared ids.
        /// </summary>
        public const string FrameID_Notice = "Notice";
        public const string FrameID_PurchaseDialog = "PurchaseDialog";
        public const string FrameID_MemberInfo = "MemberInfo";
        public const string FrameID_ResourcePVE = "ResourcePVE";
        /// <summary>
        /// Returned by RegisterFullScreenFrame. RoomList, by contrast, is a separate id.
        /// </summary>
        public const string FrameID_PVPRoomList = "PVPRoomList";
        public const string FrameID_SelectDialog = "SelectDialog";
        public const string FrameID_SingleMatch = "SingleMatch";
        /// <summary>
        /// Returned by RegisterFullScreenFrame; WantedReport is not.
        /// </summary>
        public const string FrameID_WantedList = "WantedList";
        public const string FrameID_WantedReport = "WantedReport";
        /// <summary>
        /// Card, Swallow and FlyUp are all in the full-screen list on every call.
        /// </summary>
        public const string FrameID_Card = "Card";
        public const string FrameID_Partner = "Partner";
        public const string FrameID_Swallow = "Swallow";
        public const string FrameID_FlyUp = "FlyUp";
        public const string FrameID_EffectOpenSkillLock = "EffectOpenSkillLock";
        /// <summary>
        /// CumulativeLandGift and TargetGift join the full-screen list only on low or middle
        /// quality.
        /// </summary>
        public const string FrameID_CumulativeLandGift = "CumulativeLandGift";
        public const string FrameID_TargetGift = "TargetGift";
        public const string FrameID_ResetMedicine = "ResetMedicine";
        public const string FrameID_Mail = "Mail";
        public const string FrameID_MailContent = "MailContent";
        public const string FrameID_EffectBossBorn = "EffectBossBorn";
        public const string FrameID_MapPortal = "MapPortal";
        public const string FrameID_Vip = "Vip";
        /// <summary>
        /// The value keeps both underscores exactly as in the field name. Returned by
        /// RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_Battle_PVP_Score = "Battle_PVP_Score";
        public const string FrameID_ToolTips = "ToolTips";
        public const string FrameID_StaminaBuy = "StaminaBuy";
        public const string FrameID_TextTip = "TextTip";
        /// <summary>
        /// "Ranking" and "RankingUI" are distinct ids, and only RankingUI is in the non-effect
        /// list.
        /// </summary>
        public const string FrameID_Ranking = "Ranking";
        /// <summary>
        /// Returned by RegisterFullScreenFrame; PartnerBag is not.
        /// </summary>
        public const string FrameID_ProtectPartner = "ProtectPartner";
        public const string FrameID_PartnerBag = "PartnerBag";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Illustration = "Illustration";
        /// <summary>
        /// In the full-screen list only on low or middle quality.
        /// </summary>
        public const string FrameID_Shop = "Shop";
        public const string FrameID_AwardTip = "AwardTip";
        public const string FrameID_TaskAward = "TaskAward";
        public const string FrameID_LevelUp = "LevelUp";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_ObtainTips = "ObtainTips";
        public const string FrameID_Recharge = "Recharge";
        public const string FrameID_RechargeBuy = "RechargeBuy";
        public const string FrameID_ServerUI = "ServerUI";
        public const string FrameID_ReceiveStamina = "ReceiveStamina";
        public const string FrameID_ActiveCode = "ActiveCode";
        /// <summary>
        /// Returned by RegisterFullScreenFrame, while SinglePveMapInfo on the next line is in
        /// neither list.
        /// </summary>
        public const string FrameID_SinglePveMap = "SinglePveMap";
        public const string FrameID_SinglePveMapInfo = "SinglePveMapInfo";
        /// <summary>
        /// In the full-screen list only on low or middle quality.
        /// </summary>
        public const string FrameID_Sign = "Sign";
        public const string FrameID_NewPackage = "NewPackage";
        public const string FrameID_Seting = "Seting";
        public const string FrameID_NoEnoughCoin = "NoEnoughCoin";
        public const string FrameID_Weapon = "Weapon";
        public const string FrameID_CompetitiveReward = "CompetitiveReward";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Constellation = "Constellation";
        public const string FrameID_BattleAccounts = "BattleAccounts";
        /// <summary>
        /// LuckyCat and Activity are in the full-screen list only on low or middle quality.
        /// </summary>
        public const string FrameID_LuckyCat = "LuckyCat";
        public const string FrameID_Activity = "Activity";
        public const string FrameID_FlyStar = "FlyStar";
        /// <summary>
        /// In the full-screen list only on low or middle quality. OpenTreasureEffect is a separate
        /// id in neither list.
        /// </summary>
        public const string FrameID_OpenTreasure = "OpenTreasure";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_FightTip = "FightTip";
        public const string FrameID_EquipJewelUp = "EquipJewelUp";
        public const string FrameID_EquipOneKeyStrength = "EquipOneKeyStrength";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame; the plain Ranking id is not.
        /// </summary>
        public const string FrameID_RankingUI = "RankingUI";
        /// <summary>
        /// In the full-screen list only on low or middle quality.
        /// </summary>
        public const string FrameID_BattleActivity = "BattleActivity";
        public const string FrameID_DownLoad = "DownLoad";
        public const string FrameID_Privileged = "Privileged";
        public const string FrameID_ActivityIntroduction = "ActivityIntroduction";
        public const string FrameID_ActivityFinish = "ActivityFinish";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame; the other Activity ids are not.
        /// </summary>
        public const string FrameID_ActivityMainUI = "ActivityMainUI";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame; BossRevive is not.
        /// </summary>
        public const string FrameID_BossBattle = "BossBattle";
        public const string FrameID_BossRevive = "BossRevive";
        public const string FrameID_UpCourage = "UpCourage";
        public const string FrameID_CountDown = "CountDown";
        public const string FrameID_SamsaraTowerReward = "SamsaraTowerReward";
        public const string FrameID_SamsaraTowerTips = "SamsaraTowerTips";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame.
        /// </summary>
        public const string FrameID_BattleTask = "BattleTask";
        public const string FrameID_FriendMenu = "FriendMenu";
        public const string FrameID_PackageDownLoad = "PackageDownLoad";
        public const string FrameID_PetEvolutionSuccess = "PetEvolutionSuccess";
        public const string FrameID_PetDefend = "PetDefend";
        public const string FrameID_PetDefendPage = "PetDefendPage";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Dig = "Dig";
        public const string FrameID_OpenTreasureEffect = "OpenTreasureEffect";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_WinTap = "WinTap";
        public const string FrameID_ExpTask = "ExpTask";
        public const string FrameID_ExpTaskCancle = "ExpTaskCancle";
        public const string FrameID_ExpTaskRefresh = "ExpTaskRefresh";
        /// <summary>
        /// Returned by RegisterFullScreenFrame; PassShop and PassWin are not.
        /// </summary>
        public const string FrameID_Pass = "Pass";
        public const string FrameID_PassShop = "PassShop";
        public const string FrameID_PassWin = "PassWin";
        public const string FrameID_PetEquipSynthesise = "PetEquipSynthesise";
        public const string FrameID_PetOpenTreasure = "PetOpenTreasure";
        public const string FrameID_PetBag = "PetBag";
        public const string FrameID_PetBagShow = "PetBagShow";
        public const string FrameID_PetOpenTreasureEffect = "PetOpenTreasureEffect";
        public const string FrameID_MenuListUI = "MenuListUI";
        public const string FrameID_MaterialTip = "MaterialTip";
        public const string FrameID_WantedRanking = "WantedRanking";
        public const string FrameID_WantedReward = "WantedReward";
        public const string FrameID_IWantStronger = "IWantStronger";
        public const string FrameID_InviteFriend = "InviteFriend";
        public const string FrameID_InviteRequest = "InviteRequest";
        public const string FrameID_TaskGuide = "TaskGuide";
        public const string FrameID_PayConfirm = "PayConfirm";
        /// <summary>
        /// MyGuild and Guild are the last two ids added on low or middle quality.
        /// </summary>
        public const string FrameID_MyGuild = "MyGuild";
        public const string FrameID_MyGuildContribute = "MyGuildContribute";
        public const string FrameID_RechargeEffect = "RechargeEffect";
        public const string FrameID_LoginPlatformSelect = "LoginPlatformSelect";
        public const string FrameID_Guild = "Guild";
        public const string FrameID_StaminaTips = "StaminaTips";
        public const string FrameID_PetDegrade = "PetDegrade";
        public const string FrameID_TipBox = "TipBox";
        public const string FrameID_GuildStatus = "GuildStatus";
        public const string FrameID_SkipGuide = "SkipGuide";
        public const string FrameID_Exchange = "Exchange";
        /// <summary>
        /// Returned by RegisterFullScreenFrame; the SinglePvp match and reward ids are not.
        /// </summary>
        public const string FrameID_SinglePvp = "SinglePvp";
        public const string FrameID_SinglePvpMatch = "SinglePvpMatch";
        public const string FrameID_SinglePvpReward = "SinglePvpReward";
        /// <summary>
        /// Returned by RegisterFullScreenFrame; GuildBattleReport is not.
        /// </summary>
        public const string FrameID_GuildBattle = "GuildBattle";
        public const string FrameID_GuildBattleReport = "GuildBattleReport";
        public const string FrameID_Wing = "Wing";
        public const string FrameID_GuildTotem = "GuildTotem";
        public const string FrameID_WingEffect = "WingEffect";
        public const string FrameID_GuildOnlinePerpare = "GuildOnlinePerpare";
        public const string FrameID_GuildOnlineCountdown = "GuildOnlineCountdown";
        public const string FrameID_GuildOnlineReward = "GuildOnlineReward";
        public const string FrameID_GuildOnlineCalling = "GuildOnlineCalling";
        public const string FrameID_GuildOnlineRecover = "GuildOnlineRecover";
        /// <summary>
        /// Returned by RegisterFullScreenFrame on every call.
        /// </summary>
        public const string FrameID_Tournament = "Tournament";
        public const string FrameID_TournamentRankRewardList = "TournamentRankRewardList";
        public const string FrameID_TournamentAccounts = "TournamentAccounts";
        public const string FrameID_ExceedLimit = "ExceedLimit";
        public const string FrameID_ExceedLimitReward = "ExceedLimitReward";
        public const string FrameID_ExceedLimitHint = "ExceedLimitHint";
        public const string FrameID_ExceedLimitFinish = "ExceedLimitFinish";
        public const string FrameID_ResourceTask = "ResourceTask";
        public const string FrameID_FriendsKr = "FriendsKr";
        public const string FrameID_SkillRuneActivate = "SkillRuneActivate";
        public const string FrameID_WinHint = "WinHint";
        public const string FrameID_SecretShop = "SecretShop";
        public const string FrameID_Protocol = "Protocol";
        public const string FrameID_GoogleActivity = "GoogleActivity";
        public const string FrameID_ProtocolInfo = "ProtocolInfo";
        public const string FrameID_ShopItemBuyConfirm = "ShopItemBuyConfirm";
        /// <summary>
        /// The last id added to the full-screen list on every call, before the quality check.
        /// </summary>
        public const string FrameID_Homeland = "Homeland";
        public const string FrameID_GodTree = "GodTree";
        public const string FrameID_HomelandMessageBoard = "HomelandMessageBoard";
        public const string FrameID_HomelandGuard = "HomelandGuard";
        public const string FrameID_HomelandOccupation = "HomelandOccupation";
        public const string FrameID_HomelandFight = "HomelandFight";
        public const string FrameID_HomelandMolest = "HomelandMolest";
        public const string FrameID_FightChat = "FightChat";
        public const string FrameID_Jingling = "Jingling";
        public const string FrameID_JinglingSkill = "JinglingSkill";
        public const string FrameID_Raffle = "Raffle";
        public const string FrameID_LuckyRunner = "LuckyRunner";
        /// <summary>
        /// Returned by RegisterNonEffectGUIFrame as its last entry.
        /// </summary>
        public const string FrameID_MultiFightUI = "MultiFightUI";
        public const string FrameID_MultiFightFinish = "MultiFightFinish";
        /// <summary>
        /// The prefix here is FrameId, not FrameID, so a search for the usual prefix will miss this
        /// and the next constant.
        /// </summary>
        public const string FrameId_MultiFightEnter = "MultiFightEnter";
        /// <summary>
        /// The value is "MultifightDead" with a lowercase f, while the field name has a capital F.
        /// </summary>
        public const string FrameId_MultiFightDead = "MultifightDead";
        public const string FrameID_EmotionChat = "EmotionChat";
        public const string FrameID_CounterpartEnter = "CounterpartEnter";
        public const string FrameID_CounterpartRoomList = "CounterpartRoomList";
        public const string FrameID_CounterpartRoom = "CounterpartRoom";
        public const string FrameID_CounterpartReward = "CounterpartReward";
        public const string FrameID_CounterpartThroughReward = "CounterpartThroughReward";
        public const string FrameID_CounterpartTalk = "CounterpartTalk";
        public const string FrameID_CounterpartDoor = "CounterpartDoor";
        public const string FrameID_Commentgame = "Commentgame";
        public const string FrameID_SinglePVERoomList = "SinglePVERoomList";
        public const string FrameID_SinglePVERoom = "SinglePVERoom";
        public const string FrameID_SinglePVEReward = "SinglePVEReward";
        public const string FrameID_SinglePVEEnter = "SinglePVEEnter";
        public const string FrameID_ActivityList = "ActivityList";
        public const string FrameID_WorldBoss = "WorldBoss";
        public const string FrameID_WorldBossActivity = "WorldBossActivity";
        public const string FrameID_WorldBossFinish = "WorldBossFinish";
        public const string FrameID_WorldBossStamina = "WorldBossStamina";
        /// <summary>
        /// The field name ends in lowercase checkage, but the value starts with a capital C.
        /// </summary>
        public const string FrameID_checkage = "Checkage";
        public const string FrameID_JapanLoginDialog = "JapanLoginDialog";
        public const string FrameID_SetPassWord = "SetPassWord";
        public const string FrameID_ActivityLevelRank = "ActivityLevelRank";
        public const string FrameID_ActivityRewardInstruction = "ActivityRewardInstruction";
        /// <summary>
        /// The value is all lowercase, matching the field name.
        /// </summary>
        public const string FrameID_assess = "assess";
        public const string FrameID_TeamMemberInvite = "TeamMemberInvite";
        public const string FrameID_TeamRoomList = "TeamRoomList";
        public const string FrameID_TeamNumberInput = "TeamNumberInput";
        public const string FrameID_BossTeam = "BossTeam";
        public const string FrameID_TalkCustom = "TalkCustom";
        public const string FrameID_LevelUpAndEvolve = "LevelUpAndEvolve";
        public const string FrameID_DynamicAnnouncement = "DynamicAnnouncement";

        /// <summary>
        /// Builds the full-screen id list in two parts: 22 ids that are always added, then 12 more
        /// only on low or middle quality. For example, low quality gives 34 entries and any other
        /// quality gives 22. Only membership is returned; the list carries no other data per frame.
        /// </summary>
        public static List<string> RegisterFullScreenFrame()
        {
            // A new list is made on each call, so two calls never share one instance.
            List<string> sceneFullFrame = new List<string>();
            sceneFullFrame.Add(GUIFrameID.FrameID_RoomList);
            sceneFullFrame.Add(GUIFrameID.FrameID_CreateRoom);
            sceneFullFrame.Add(GUIFrameID.FrameID_RoomInside);
            sceneFullFrame.Add(GUIFrameID.FrameID_Skill);
            sceneFullFrame.Add(GUIFrameID.FrameID_LoginMain);
            sceneFullFrame.Add(GUIFrameID.FrameID_Equipment);
            sceneFullFrame.Add(GUIFrameID.FrameID_PVPRoomList);
            sceneFullFrame.Add(GUIFrameID.FrameID_WantedList);
            sceneFullFrame.Add(GUIFrameID.FrameID_Card);
            sceneFullFrame.Add(GUIFrameID.FrameID_Swallow);
            sceneFullFrame.Add(GUIFrameID.FrameID_FlyUp);
            sceneFullFrame.Add(GUIFrameID.FrameID_ProtectPartner);
            sceneFullFrame.Add(GUIFrameID.FrameID_Illustration);
            sceneFullFrame.Add(GUIFrameID.FrameID_SinglePveMap);
            sceneFullFrame.Add(GUIFrameID.FrameID_Constellation);
            sceneFullFrame.Add(GUIFrameID.FrameID_Dig);
            sceneFullFrame.Add(GUIFrameID.FrameID_Pass);
            sceneFullFrame.Add(GUIFrameID.FrameID_WinTap);
            sceneFullFrame.Add(GUIFrameID.FrameID_SinglePvp);
            sceneFullFrame.Add(GUIFrameID.FrameID_GuildBattle);
            sceneFullFrame.Add(GUIFrameID.FrameID_Tournament);
            sceneFullFrame.Add(GUIFrameID.FrameID_Homeland);

            // GetQulity is called for the low test, and again for the middle test only if the
            // first is false. The 12 extra ids go after the 22 base ids, so the list keeps that
            // order.
            if (CommonTools.GetQulity() == CommonTools.SysQulityE.low || CommonTools.GetQulity() == CommonTools.SysQulityE.middle)
            {
                sceneFullFrame.Add(GUIFrameID.FrameID_Bag);
                sceneFullFrame.Add(GUIFrameID.FrameID_Profile);
                sceneFullFrame.Add(GUIFrameID.FrameID_Shop);
                sceneFullFrame.Add(GUIFrameID.FrameID_BattleActivity);
                sceneFullFrame.Add(GUIFrameID.FrameID_CumulativeLandGift);
                sceneFullFrame.Add(GUIFrameID.FrameID_TargetGift);
                sceneFullFrame.Add(GUIFrameID.FrameID_OpenTreasure);
                sceneFullFrame.Add(GUIFrameID.FrameID_LuckyCat);
                sceneFullFrame.Add(GUIFrameID.FrameID_Activity);
                sceneFullFrame.Add(GUIFrameID.FrameID_Sign);
                sceneFullFrame.Add(GUIFrameID.FrameID_MyGuild);
                sceneFullFrame.Add(GUIFrameID.FrameID_Guild);
            }

            // The caller gets a list of 22 or 34 strings, never null and never empty.
            return sceneFullFrame;
        }

        /// <summary>
        /// Returns the same 21 ids on every call, with no quality check. RoomInside and LoginMain
        /// also appear in the full-screen list.
        /// </summary>
        public static List<string> RegisterNonEffectGUIFrame()
        {
            // This fully qualified type is the same List<string> used in the method above; a new
            // instance is made on each call.
            System.Collections.Generic.List<string> noEffectList = new System.Collections.Generic.List<string>();

            // Ids are added in this fixed order, and the list keeps it.
            noEffectList.Add(FrameID_Joystick);
            noEffectList.Add(FrameID_MainCityFunc);
            noEffectList.Add(FrameID_RoomInside);
            noEffectList.Add(FrameID_LoginMain);
            noEffectList.Add(FrameID_Notice);
            noEffectList.Add(FrameID_Battle_PVP_Score);
            noEffectList.Add(FrameID_BossBattle);
            noEffectList.Add(FrameID_BattleTime);
            noEffectList.Add(FrameID_BattleName);
            noEffectList.Add(FrameID_Combo);
            noEffectList.Add(FrameID_BattleTask);
            noEffectList.Add(FrameID_ActivityMainUI);
            noEffectList.Add(FrameID_MonsterGuide);
            noEffectList.Add(FrameID_TeamMembers);
            noEffectList.Add(FrameID_MainPlayerInfo);
            noEffectList.Add(FrameID_ActorBlood);
            noEffectList.Add(FrameID_ObtainTips);
            noEffectList.Add(FrameID_FightTip);
            noEffectList.Add(FrameID_RankingUI);
            noEffectList.Add(FrameID_BossShout);
            noEffectList.Add(FrameID_MultiFightUI);

            // The caller owns the returned list, since nothing here keeps a reference to it.
            return noEffectList;
        }
    }
}
