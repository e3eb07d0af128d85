using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The one table of message id to handler. A response comes back under the id of its request;
    /// a server push has its own id. Registering one id twice is an error.
    /// </summary>
    class NetMsgHandlerFact
    {
        public delegate void MsgHandler(NetMsg msg);

        private static Dictionary<int, MsgHandler> handlers = new Dictionary<int, MsgHandler>();

        static NetMsgHandlerFact()
        {
            // signin
            Register(Packages.Account, 0, MsgAccount.ResponseLogin);
            Register(Packages.Account, 4, MsgAccount.ResponseModifyPassWord);
            Register(Packages.Account, 6, MsgAccount.ResponsePassWordInfo);
            Register(Packages.Account, 8, MsgAccount.ResponseAccountBirthdaySet);
            Register(Packages.Role, 0, MsgAccount.ResponseCreateRole);
            Register(Packages.Role, 2, MsgAccount.ResponseRoleList);
            Register(Packages.Role, 4, MsgAccount.ResponseEnterGame);
            Register(Packages.Role, 6, MsgAccount.ResponseDeleteRole);
            Register(Packages.Announcement, 0, MsgAnnouncement.ResponseGetAnnouncement);

            // world

            // social

            // tasks

            // items

            // looks
            Register(Packages.Profile, 0, MsgProfile.ResponseProfileInfo);
            Register(Packages.Profile, 2, MsgProfile.ResponseGetStamina);
            Register(Packages.Profile, 4, MsgProfile.ResponseGetUserInfo);
            Register(Packages.Profile, 6, MsgProfile.ResponseMenuInfo);
            Register(Packages.Profile, 8, MsgProfile.ResponseSync);
            Register(Packages.Profile, 9, MsgProfile.FindVipResponse);
            Register(Packages.Profile, 11, MsgProfile.ResponseAttribute);
            Register(Packages.Profile, 13, MsgProfile.ResponseBattleScore);
            Register(Packages.Profile, 15, MsgProfile.ResponseFindProfileReport);
            Register(Packages.Profile, 17, MsgProfile.ResponseFindStaminaBuy);
            Register(Packages.Profile, 19, MsgProfile.ResponseStaminaBuy);
            Register(Packages.Profile, 21, MsgProfile.RoleVipLevelUpResponse);
            Register(Packages.Profile, 22, MsgProfile.ResponsePetCombat);
            Register(Packages.GM, 0, MsgProfile.ResponseFeedback);

            // pets
            Register(Packages.Pet, (int)P.FIND_PET, MsgPet.ResponseFindPetInfo);
            Register(Packages.Pet, (int)P.PET_UP_GRADE, MsgPet.ResponsePetCulture);
            Register(Packages.Pet, (int)P.SKILL_STUDY, MsgPet.ResponseSkillStudy);
            Register(Packages.Pet, (int)P.SKILL_UP, MsgPet.ResponseSkillUp);
            Register(Packages.Pet, (int)P.PET_PROMOTE, MsgPet.ResponsePromote);
            Register(Packages.Pet, (int)P.CULTURE, MsgPet.ResponseCulture);
            Register(Packages.Pet, (int)P.FIND_CULTURE, MsgPet.ResponseFindCulture);
            Register(Packages.Pet, (int)P.SET_FIGHT, MsgPet.ResponseFight);
            Register(Packages.Pet, (int)P.BUY, MsgPet.ResponseBuy);
            Register(Packages.Pet, (int)P.ATTACK_TARGET, MsgPet.ResponseAttackTarget);
            Register(Packages.Pet, (int)P.TRANSFER, MsgPet.ResponsePetTransfer);
            Register(Packages.Pet, (int)P.EVOLUTION, MsgPet.ResponseEvolution);
            Register(Packages.Pet, (int)P.SET_DEFEND, MsgPet.ResponseSetDefend);
            Register(Packages.Pet, (int)P.ACTIVE_DEFEND_PAGE, MsgPet.ResponseActiveDefendPage);
            Register(Packages.Pet, (int)P.DEFEND_UPGRADE, MsgPet.ResponseDefendUpgrade);
            Register(Packages.Pet, (int)P.SET_FOLLOW, MsgPet.ResponseSetFollow);
            Register(Packages.Pet, (int)P.EQUIP_WEAR, MsgPet.ResponseWearEquip);
            Register(Packages.Pet, (int)P.EQUIP_UNWEAR, MsgPet.ResponseUnWearEquip);
            Register(Packages.Pet, (int)P.EQUIP_SYNTHESIS, MsgPet.ResponseSynthetizeEquip);
            Register(Packages.Pet, (int)P.PET_DECLINE, MsgPet.ResponsePetDegrade);
            Register(Packages.Pet, (int)P.ACTIVE_SPIRIT, MsgPet.ResponseActiveSpirit);
            Register(Packages.Pet, (int)P.RECOVERY_SPIRIT, MsgPet.ResponseRecoverySpirit);
            Register(Packages.Pet, (int)P.SPRITE_PAGE, MsgPet.ResponseSpritePage);
            Register(Packages.Pet, (int)P.SPRITE_REWARD, MsgPet.ResponseSpriteReward);
            Register(Packages.Pet, (int)P.SPRITE_FOLLOW, MsgPet.ResponseSpriteFollow);
            Register(Packages.Pet, (int)P.SPRITE_DEVOUR, MsgPet.ResponseSpriteDevour);
            Register(Packages.Pet, (int)P.SPRITE_SELECT_SKILL, MsgPet.ResponseSpriteSelectSkill);
            Register(Packages.Pet, (int)P.SYNC_NEW_PET, MsgPet.ResponseSyncNewPet);
            Register(Packages.Pet, 38, MsgDig.ResponseFindDig);
            Register(Packages.Pet, 40, MsgDig.ResponseSetDig);
            Register(Packages.Pet, 42, MsgDig.ResponseReceiveDig);

            // cards

            // shop

            // guild

            // pvp
            Register(Packages.Pvp, 42, MsgTournament.ResponseContestShow);
            Register(Packages.Pvp, 44, MsgTournament.ResponseContestRanking);
            Register(Packages.Pvp, 46, MsgTournament.ResponseContestMatch);
            Register(Packages.Pvp, 48, MsgTournament.ResponseContestStart);
            Register(Packages.Pvp, 49, MsgTournament.ResponseContestFinish);
            Register(Packages.Pvp, 50, MsgTournament.ResponseContestLeave);
            Register(Packages.Pvp, 53, MsgTournament.ResponseContestReward);
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_BY_TYPE, MsgRank.ResponseFindRankingByType);
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_ORANGE, MsgRank.ResponseFindRole);
            Register(Packages.Ranking, (int)ranking.RankingMsg.RANKING_MODEL, MsgRank.ResponseRankingModel);

            // pve

            // events
            Register(Packages.Battle, 19, MsgBoss.ResponseWorldBossPage);
            Register(Packages.Battle, 2, MsgBoss.ResponseWorldBossMapEnter);
            Register(Packages.Battle, 14, MsgBoss.ResponseWorldBossExit);
            Register(Packages.Battle, 5, MsgBoss.ResponseWorldBossRevive);
            Register(Packages.Battle, 11, MsgBoss.ResponseWorldBossCourageUpResponse);
            Register(Packages.Battle, (int)battle.ID.ID_WorldBossResourceBuy, MsgBoss.ResponseWorldBossStamina);
            // world boss pushes
            Register(Packages.Battle, 60, MsgBoss.ResponseWorldBossStart);
            Register(Packages.Battle, 61, MsgBoss.ResponseWorldBossRefresh);
            Register(Packages.Battle, 62, MsgBoss.ResponseWorldBossSync);
            Register(Packages.Battle, 63, MsgBoss.ResponseWorldBossDamageSync);
            Register(Packages.Battle, 64, MsgBoss.ResponseWorldBossMemberSync);
            Register(Packages.Battle, 65, MsgBoss.ResponseWorldBossFinish);
            Register(Packages.Battle, 66, MsgBoss.ResponseWorldBossClearing);
            Register(Packages.Battle, 67, MsgBoss.ResponseWorldBossGift);
            Register(Packages.Battle, 68, MsgBoss.ResponseWorldBossEndRanking);
            Register(Packages.Battle, 69, MsgBoss.ResponseWorldBossReplace);
            Register(Packages.Wanted, 0, MsgWanted.ResponseWantedListInfo);
            Register(Packages.Wanted, 2, MsgWanted.ResponseRefresh);
            Register(Packages.Wanted, 4, MsgWanted.ResponsePurchaseChallenge);
            Register(Packages.Wanted, 6, MsgWanted.ResponseChallenge);
            Register(Packages.Wanted, 9, MsgWanted.ResponseLeave);
            Register(Packages.Wanted, 13, MsgWanted.ResponseResetCooldown);
            Register(Packages.Wanted, 14, MsgWanted.ResponseFinish);
            Register(Packages.Wanted, 15, MsgWanted.ResponseHistoryRankingReward);
            Register(Packages.Pve, (int)pve.PveMsg.GET_SAMSARA, MsgSamsara.ResponseGetSamsara);
            Register(Packages.Pve, (int)pve.PveMsg.SAMSARA_RESET, MsgSamsara.ResponseSamsaraReset);
            Register(Packages.Pve, (int)pve.PveMsg.AUTO_FIGHT, MsgSamsara.ResponseAutoFight);
            Register(Packages.Pve, (int)pve.PveMsg.SAMSARA_FIGHT, MsgSamsara.ResponseFight);
            Register(Packages.Pve, (int)pve.PveMsg.LEAVE_ROOM, MsgSamsara.ResponseLeaveRoom);
            Register(Packages.Pve, (int)pve.PveMsg.NEXT_WAVE, MsgSamsara.ResponseNextWave);
            Register(Packages.Pve, (int)pve.PveMsg.SAMSARA_MONSTER_REFRESH, MsgSamsara.ResponseMonsterRefresh);
            Register(Packages.Pve, (int)pve.PveMsg.SAMSARA_CLEAR_REWARD, MsgSamsara.ResponseClearReward);
            Register(Packages.Pve, (int)pve.PveMsg.SAMSARA_FINISH, MsgSamsara.ResponseFinish);
            Register(Packages.Pve, (int)pve.PveMsg.PLAYER_REVIVE, MsgPlayer.ResponsePlayerRevive);
            Register(Packages.Challengelimit, 3, MsgExceedLimit.ResponseEnterLimit);
            Register(Packages.Challengelimit, 5, MsgExceedLimit.ResponseExceedLimitMapEnter);
            Register(Packages.Challengelimit, 9, MsgExceedLimit.ResponseExceedLimitExit);
            Register(Packages.Challengelimit, 10, MsgExceedLimit.ResponseExceedLimitRefresh);
            Register(Packages.Challengelimit, 11, MsgExceedLimit.ResponseExceedLimitFinish);

        }

        public static void Register(int id, MsgHandler handler)
        {
            if (handlers.ContainsKey(id))
            {
                throw new ArgumentException("message id " + (id >> 16) + "-" + (id & 0xFFFF) + " has a handler already");
            }
            handlers.Add(id, handler);
        }

        private static void Register(int package, int sub, MsgHandler handler)
        {
            Register(SysUtil.MsgIdSplice(package, sub), handler);
        }

        /// <summary>
        /// A message with no handler is logged and dropped.
        /// </summary>
        public static void Handle(NetMsg msg)
        {
            MsgHandler handler;
            if (handlers.TryGetValue(msg.Id, out handler))
            {
                handler(msg);
            }
            else
            {
                Debuger.LogError("no handler for message " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
            }
        }

        /// <summary>
        /// Shows an error the client found itself (an empty field, a mismatch) and ends any wait.
        /// </summary>
        public static void ErrorMsgHandlers(string info)
        {
            ConnectingFrame.EndConnect();
            CommonDialogFrame.ShowMessage(info, string.Empty, null, false);
        }

        /// <summary>
        /// Shows the text of an error id that the sign-in server answered with.
        /// </summary>
        public static void ErrorHttpMsgHandlers(int errorId)
        {
            string info = App.game.multiLangMgr.GetText(errorId);
            if (PlatformDefine.isshowerrorid)
            {
                info += " (" + errorId + ")";
            }
            ErrorMsgHandlers(info);
        }
    }
}
