/*
 * Dispatches each incoming NetMsg to one static handler method chosen by its message id, and turns
 * errors found by the client or returned by the sign-in server into a dialog. The static
 * constructor fills one shared dictionary by calling the private Register(package, sub, handler).
 * That overload builds the int key with SysUtil.MsgIdSplice and passes it to the public
 * Register(id, handler), which refuses any key already present. Handle then looks up msg.Id and
 * calls the matching handler, or logs the id and drops the message. ErrorHttpMsgHandlers turns an
 * error id into localized text and passes it to ErrorMsgHandlers, which ends the connecting wait
 * and shows the text.
 */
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
        /// <summary>
        /// Every handler receives the whole NetMsg and returns nothing, so each one reads its own
        /// payload and reports results only through its side effects. The static methods in the
        /// table are converted to this delegate as method groups.
        /// </summary>
        public delegate void MsgHandler(NetMsg msg);

        /// <summary>
        /// Shared by every caller for the life of the process. Keys are the combined ids and values
        /// are handlers, and nothing in this class ever removes an entry. A static field
        /// initializer runs before the static constructor body, so the dictionary already exists
        /// when the first Register call in that body adds to it.
        /// </summary>
        private static Dictionary<int, MsgHandler> handlers = new Dictionary<int, MsgHandler>();

        /// <summary>
        /// Runs once, before the first use of any static member, so the whole table is built before
        /// Handle can run. If two lines below give the same id, Register throws inside this
        /// constructor. The runtime reports that as a TypeInitializationException, and every later
        /// access to the class fails the same way. A clash therefore surfaces at the first message,
        /// not at the line that caused it. The group headings only help reading: one package
        /// appears under several headings, and uniqueness is checked across the whole table.
        /// </summary>
        static NetMsgHandlerFact()
        {
            // signin
            Register(Packages.Account, 0, MsgAccount.ResponseLogin);
            // Account 0 and Role 0 can both be registered only because SysUtil.MsgIdSplice gives
            // them different combined ids. Duplicates are judged on that combined int, never on
            // the sub-id alone.
            Register(Packages.Account, 4, MsgAccount.ResponseModifyPassWord);
            Register(Packages.Account, 6, MsgAccount.ResponsePassWordInfo);
            Register(Packages.Account, 8, MsgAccount.ResponseAccountBirthdaySet);
            // Role messages go to MsgAccount like the account ones, so the handler class does not
            // follow the package. To find where a message lands, search this table by package and
            // sub-id, not by class name.
            Register(Packages.Role, 0, MsgAccount.ResponseCreateRole);
            Register(Packages.Role, 2, MsgAccount.ResponseRoleList);
            Register(Packages.Role, 4, MsgAccount.ResponseEnterGame);
            Register(Packages.Role, 6, MsgAccount.ResponseDeleteRole);
            // Announcement has a single entry at sub-id 0.
            Register(Packages.Announcement, 0, MsgAnnouncement.ResponseGetAnnouncement);

            // world
            Register(Packages.Raid, 4, MsgScene.ResponseChangeMap);
            // The Pve package is split across MsgPVE, MsgInviteFriend, MsgTask, MsgCounterpart,
            // MsgCrysis, MsgSamsara and MsgPlayer. A new Pve sub-id has to be checked against all
            // of their entries, both literal and enum-based.
            Register(Packages.Pve, 2, MsgPVE.ResponseLeaveRoom);

            // social (pushes on free sub-ids: 13-1 lock, 13-3 system notice, 26-12 new mail, 4-82 and 4-83
            // dungeon invitation and member joined)
            Register(Packages.Chat, (int)chat.MessageCmd.kSendMessageCMD, MsgChat.ResponseMessage);
            // Literal sub-ids such as 1 and 3 sit among enum-derived ones in the same package. A
            // clash between a literal and an enum member is caught only when the constructor runs,
            // by the throw in Register.
            Register(Packages.Chat, 1, MsgChat.ResponseLock);
            // The emotion message shares the Chat package and the same handler class as ordinary
            // chat messages, but it takes its sub-id from chat.ChatCmd rather than
            // chat.MessageCmd.
            Register(Packages.Chat, (int)chat.ChatCmd.kPveMatchSendEmotionCMD, MsgChat.ResponsePveMatchEmotion);
            Register(Packages.Chat, 3, MsgChat.ResponseSystemNotice);
            Register(Packages.Contact, 0, MsgFriends.ResponseFriendsList);
            Register(Packages.Contact, 3, MsgFriends.ResponseAddFriend);
            Register(Packages.Contact, 7, MsgFriends.ResponseDeleteFriend);
            Register(Packages.Contact, 9, MsgFriends.ResponseRefuseFriend);
            // After 0, the Contact entries use odd sub-ids two apart, from 3 to 25. A new Contact
            // entry that reuses one of these numbers makes the constructor throw.
            Register(Packages.Contact, 11, MsgFriends.ResponseSearchFriend);
            Register(Packages.Contact, 15, MsgFriends.ResponseFindKaKao);
            Register(Packages.Contact, 17, MsgFriends.ResponseKaKaoInvitation);
            Register(Packages.Contact, 19, MsgFriends.ResponseKaKaoInvitationGiftGet);
            Register(Packages.Contact, 21, MsgFriends.ResponseKaKaoInvitationToRole);
            Register(Packages.Contact, 23, MsgFriends.ResponseKaKaoGiveGift);
            Register(Packages.Contact, 25, MsgFriends.ResponseKaKaoGetGift);
            // Mail uses odd sub-ids 1 to 11 for request-paired replies.
            Register(Packages.Mail, 1, MsgMail.FindMailResponse);
            Register(Packages.Mail, 3, MsgMail.ReadMailResponse);
            Register(Packages.Mail, 5, MsgMail.ReceiveAttachmentResponse);
            Register(Packages.Mail, 7, MsgMail.DelMailResponse);
            Register(Packages.Mail, 9, MsgMail.DelOpenMailResponse);
            Register(Packages.Mail, 11, MsgMail.FindCloseMailResponse);
            // Mail 12 breaks the odd pattern. The comment above lists it as a push, so
            // HasNewMailResponse can run with no mail request outstanding.
            Register(Packages.Mail, 12, MsgMail.HasNewMailResponse);
            // Protocol_PVE members and the literal pushes 82 and 83 are mixed in one package. The
            // order of registration has no effect on dispatch. It only decides which of two
            // clashing lines throws: always the later one.
            Register(Packages.Pve, (int)Protocol_PVE.CREATE, MsgInviteFriend.ResponseInviteCreate);
            Register(Packages.Pve, (int)Protocol_PVE.FRIEND, MsgInviteFriend.ResponseInviteFriend);
            // Pve 82 is one of the pushes named in the social heading, so ResponseInviteNotice can
            // arrive without any request from this client.
            Register(Packages.Pve, 82, MsgInviteFriend.ResponseInviteNotice);
            Register(Packages.Pve, (int)Protocol_PVE.ACCEPT, MsgInviteFriend.ResponseInviteAccept);
            Register(Packages.Pve, 83, MsgInviteFriend.ResponseInviteJoinNotice);
            Register(Packages.Pve, (int)Protocol_PVE.START, MsgInviteFriend.ResponseInviteStart);
            Register(Packages.Pve, (int)Protocol_PVE.LEAVE, MsgInviteFriend.ResponseInviteLeave);

            // tasks
            Register(Packages.Task, (int)task.ID.ID_FindRoleTask, MsgTask.ResponseFindRoleTask);
            // Task requests take their sub-ids from task.ID members, while the three pushes after
            // them use raw 14, 15 and 16 in the same package.
            Register(Packages.Task, (int)task.ID.ID_AcceptTask, MsgTask.ResponseAcceptTask);
            Register(Packages.Task, (int)task.ID.ID_CancelTask, MsgTask.ResponseCancelTask);
            Register(Packages.Task, (int)task.ID.ID_SubmitTask, MsgTask.ResponseSubmitTask);
            Register(Packages.Task, (int)task.ID.ID_FreshTaskDaily, MsgTask.ResponseFreshTaskDaily);
            Register(Packages.Task, (int)task.ID.ID_ExpCancel, MsgTask.ResponseExpCancel);
            Register(Packages.Task, (int)task.ID.ID_ExpList, MsgTask.ResponseExpList);
            // the server's pushes of a task made active, accepted for the role, or with new conditions
            Register(Packages.Task, 14, MsgTask.ResponseActiveTaskAtuo);
            // These three handlers receive server pushes, so they can run at any time while the
            // Task package is live, not only after a task request.
            Register(Packages.Task, 15, MsgTask.ResponseAcceptTaskAtuo);
            Register(Packages.Task, 16, MsgTask.ResponseUpdateTaskAtuo);
            // MsgTask also receives one Dialogue message and one Pve message, so task handling is
            // reached from three packages, not only from Task.
            Register(Packages.Dialogue, (int)dialogue.ID.ID_DialogueNPC, MsgTask.ResponseDialogueNPC);
            Register(Packages.Pve, (int)pve.ID.ID_EnterResource, MsgTask.ResponseEnterResource);

            // items
            Register(Packages.Pkg, 0, MsgUserInfo.ResponseFindMainBagObj);
            // Bag and item messages use Pkg 0 to 15 here and Pkg 28 below. The fashion messages at
            // Pkg 18 to 27 are registered under the looks heading, so a new Pkg sub-id must avoid
            // both ranges.
            Register(Packages.Pkg, 3, MsgUserInfo.ResponseSellItem);
            Register(Packages.Pkg, 5, MsgUserInfo.ResponseUseItem);
            Register(Packages.Pkg, 9, MsgUserInfo.ResponseDecompose);
            Register(Packages.Pkg, 11, MsgUserInfo.ResponseWear);
            Register(Packages.Pkg, 13, MsgUserInfo.ResponseDecomposeGreen);
            Register(Packages.Pkg, 15, MsgUserInfo.ResponseDecomposeBlue);
            // Pkg 28 is the package sync. It sits apart from the request/response pairs and has no
            // request listed next to it.
            Register(Packages.Pkg, 28, MsgUserInfo.ResponseSyncPackage);
            // Equipment replies use Equip sub-ids 0 to 25.
            Register(Packages.Equip, 0, MsgEquipment.ResponseFindRoleEquip);
            Register(Packages.Equip, 2, MsgEquipment.ResponsePowerEquip);
            Register(Packages.Equip, 7, MsgEquipment.ResponsePromoteEquip);
            Register(Packages.Equip, 14, MsgEquipment.ResponseOneKeyPowerEquip);
            Register(Packages.Equip, 16, MsgEquipment.ResponseReceivePowerReward);
            Register(Packages.Equip, 18, MsgEquipment.ResponseRefineSummary);
            Register(Packages.Equip, 20, MsgEquipment.ResponseRefine);
            Register(Packages.Equip, 23, MsgEquipment.ResponseGildSummary);
            Register(Packages.Equip, 25, MsgEquipment.ResponseGild);
            // Stone messages are handled by MsgEquipment, the same class as Equip, even though
            // they belong to their own package.
            Register(Packages.Stone, 0, MsgEquipment.ResponseSynthesis);
            Register(Packages.Stone, 2, MsgEquipment.ResponseSetStone);
            Register(Packages.Stone, 4, MsgEquipment.ResponseRemoveStone);
            Register(Packages.Stone, 6, MsgEquipment.ResponseSynthesisStone);
            // Potion replies use even sub-ids 0, 2 and 4.
            Register(Packages.Potion, 0, MsgMedicine.ResponseUseMedicine);
            Register(Packages.Potion, 2, MsgMedicine.ResponseAutoDiamond);
            Register(Packages.Potion, 4, MsgMedicine.ResponseResetCooldown);

            // looks
            Register(Packages.Profile, 0, MsgProfile.ResponseProfileInfo);
            Register(Packages.Profile, 2, MsgProfile.ResponseGetStamina);
            Register(Packages.Profile, 4, MsgProfile.ResponseGetUserInfo);
            Register(Packages.Profile, 6, MsgProfile.ResponseMenuInfo);
            // Profile 8 and 9 are consecutive, unlike the mostly odd numbering around them.
            // Profile 23 and 25 are taken further down by MsgCounterpart, so the Profile package
            // is shared by two handler classes.
            Register(Packages.Profile, 8, MsgProfile.ResponseSync);
            Register(Packages.Profile, 9, MsgProfile.FindVipResponse);
            Register(Packages.Profile, 11, MsgProfile.ResponseAttribute);
            Register(Packages.Profile, 13, MsgProfile.ResponseBattleScore);
            Register(Packages.Profile, 15, MsgProfile.ResponseFindProfileReport);
            Register(Packages.Profile, 17, MsgProfile.ResponseFindStaminaBuy);
            Register(Packages.Profile, 19, MsgProfile.ResponseStaminaBuy);
            Register(Packages.Profile, 21, MsgProfile.RoleVipLevelUpResponse);
            Register(Packages.Profile, 22, MsgProfile.ResponsePetCombat);
            // The GM package has a single entry, and it goes to MsgProfile.
            Register(Packages.GM, 0, MsgProfile.ResponseFeedback);
            Register(Packages.Trump, 0, MsgWeapon.ShowResponse);
            Register(Packages.Trump, 2, MsgWeapon.ReceiveDailyRewardResponse);
            Register(Packages.Trump, 4, MsgWeapon.ImmitSoulResponse);
            Register(Packages.Wing, 2, MsgWing.ResponseWingUpgrade);
            // Skill replies use even sub-ids 0 to 12.
            Register(Packages.Skill, 0, MsgSkill.ResponseSkillList);
            Register(Packages.Skill, 2, MsgSkill.ResponseUpgradeLevel);
            Register(Packages.Skill, 4, MsgSkill.ResponseActivateRune);
            Register(Packages.Skill, 6, MsgSkill.ResponseSwitchSkill);
            Register(Packages.Skill, 8, MsgSkill.ResponseSwitchRune);
            Register(Packages.Skill, 10, MsgSkill.ResponseBattleSkillList);
            Register(Packages.Skill, 12, MsgSkill.ResponseConfirmSkill);
            // Title uses title.TitleMsg members for LIST, ENABLE and DISABLE, plus a raw 6 for
            // sync. If any of those members equals 6, the raw entry throws.
            Register(Packages.Title, (int)title.TitleMsg.LIST, MsgRoleTitle.ResponseList);
            Register(Packages.Title, (int)title.TitleMsg.ENABLE, MsgRoleTitle.ResponseEnable);
            Register(Packages.Title, (int)title.TitleMsg.DISABLE, MsgRoleTitle.ResponseDisable);
            Register(Packages.Title, 6, MsgRoleTitle.ResponseSync);
            // Every Words entry comes from words.WordsCmd, so their uniqueness depends entirely on
            // that enum's values.
            Register(Packages.Words, (int)words.WordsCmd.kFindWordsCMD, MsgConstellation.ResponseFindWords);
            Register(Packages.Words, (int)words.WordsCmd.kGrowthSoulCMD, MsgConstellation.ResponseGrowthSoul);
            Register(Packages.Words, (int)words.WordsCmd.kAddSoulPropertyCMD, MsgConstellation.ResponseAddSoulProperty);
            Register(Packages.Words, (int)words.WordsCmd.kFindDiligenceCMD, MsgConstellation.ResponseFindDiligence);
            Register(Packages.Words, (int)words.WordsCmd.kDiligenceCMD, MsgConstellation.ResponseDiligence);
            Register(Packages.Words, (int)words.WordsCmd.kActiveWordsCMD, MsgConstellation.ResponseActiveWords);
            Register(Packages.Words, (int)words.WordsCmd.kReceiveStarsCMD, MsgConstellation.ResponseReceiveStars);
            // These fashion entries share the Pkg package with the item entries above, and are
            // registered here only for grouping.
            Register(Packages.Pkg, 18, MsgUserInfo.FindPackageFashionResponse);
            Register(Packages.Pkg, 21, MsgUserInfo.WearFashionResponse);
            Register(Packages.Pkg, 23, MsgUserInfo.UnWearFashionResponse);
            Register(Packages.Pkg, 25, MsgUserInfo.FashExtendTimeResponse);
            Register(Packages.Pkg, 27, MsgUserInfo.BuyFashionResponse);

            // pets
            Register(Packages.Pet, (int)P.FIND_PET, MsgPet.ResponseFindPetInfo);
            // All Pet entries up to SYNC_NEW_PET take their sub-ids from P's members.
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
            // MsgDig shares the Pet package with literal 38, 40 and 42. These numbers must stay
            // clear of every value used by the P entries above, and only the duplicate check in
            // Register enforces that.
            Register(Packages.Pet, 38, MsgDig.ResponseFindDig);
            Register(Packages.Pet, 40, MsgDig.ResponseSetDig);
            Register(Packages.Pet, 42, MsgDig.ResponseReceiveDig);

            // cards
            Register(Packages.Card, 2, MsgCard.FindCardTempResponse);
            // Card replies use even sub-ids 2 to 14.
            Register(Packages.Card, 4, MsgCard.ExtractCardResponse);
            Register(Packages.Card, 6, MsgCard.BanquetsResponse);
            Register(Packages.Card, 8, MsgCard.FindCardInfoReponse);
            Register(Packages.Card, 10, MsgCard.LevelUpResponse);
            Register(Packages.Card, 12, MsgCard.PowerUpResponse);
            Register(Packages.Card, 14, MsgCard.UseCardResponse);

            // shop
            Register(Packages.Shop, 0, MsgShop.ResponseFindByType);
            // Shop replies use 0 to 9. Sub-id 10 is marked as a notice, so it stands apart from
            // the request pairs.
            Register(Packages.Shop, 2, MsgShop.ResponseBuy);
            Register(Packages.Shop, 4, MsgShop.ResponseFindShopLab);
            Register(Packages.Shop, 7, MsgShop.ResponseKakaoStoreList);
            Register(Packages.Shop, 9, MsgShop.ResponseKakaoStoreBuy);
            Register(Packages.Shop, 10, MsgShop.ResponseKakaoStoreNotice);
            // Payment replies are 0 to 6, then 13, 14 and 15. ErrorMsgHandlers below is how
            // payment and other flows report client-side failures.
            Register(Packages.Payment, 0, MsgPayment.ResponseFirstRechargeList);
            Register(Packages.Payment, 2, MsgPayment.ResponseCreateOrder);
            Register(Packages.Payment, 4, MsgPayment.GetFirstRechargeRewardResponse);
            Register(Packages.Payment, 6, MsgPayment.ApplePayResponse);
            Register(Packages.Payment, 13, MsgPayment.PaymentResultResponse);
            Register(Packages.Payment, 14, MsgPayment.ResponsePrivilegeCardBuy);
            Register(Packages.Payment, 15, MsgPayment.GooglePlayBillingResponse);
            // The Gift package is split across MsgGift, MsgActivities and MsgRechargeActivity. It
            // mixes odd literals (1 to 23 and 32 to 45) with gift.ActivityMsg members, so any new
            // Gift entry must be checked against both sets.
            Register(Packages.Gift, 1, MsgGift.ResponseFindInfo);
            Register(Packages.Gift, 3, MsgGift.ResponseReceive);
            Register(Packages.Gift, 5, MsgGift.ResponseTargetList);
            Register(Packages.Gift, 7, MsgGift.ResponseTargetCollect);
            Register(Packages.Gift, 9, MsgGift.FindGiftVipResponse);
            Register(Packages.Gift, 11, MsgGift.ReceiveVipGiftResponse);
            // Gift 13 to 19 go to MsgActivities rather than MsgGift, while the sub-ids stay in the
            // Gift numbering.
            Register(Packages.Gift, 13, MsgActivities.ResponseActiveCode);
            Register(Packages.Gift, 15, MsgActivities.ResponseDailyStamina);
            Register(Packages.Gift, 17, MsgActivities.ResponseFindSign);
            Register(Packages.Gift, 19, MsgActivities.ResponseSign);
            Register(Packages.Gift, 21, MsgGift.ResponseCatShow);
            Register(Packages.Gift, 23, MsgGift.ResponseCatPurchase);
            // The gift.ActivityMsg values must not match any literal Gift sub-id in this table, or
            // the constructor throws.
            Register(Packages.Gift, (int)gift.ActivityMsg.SHOW, MsgRechargeActivity.ResponseActivityShow);
            Register(Packages.Gift, (int)gift.ActivityMsg.BANNER_CLICK, MsgRechargeActivity.ResponseActivityBannerClick);
            Register(Packages.Gift, (int)gift.ActivityMsg.BUTTON_CLICK, MsgRechargeActivity.ResponseActivityButtonClick);
            Register(Packages.Gift, 32, MsgGift.ResponseFindLucky);
            Register(Packages.Gift, 34, MsgGift.ResponseReceiveLucky);
            Register(Packages.Gift, 36, MsgGift.ResponsePrivilegeCardShow);
            Register(Packages.Gift, 39, MsgGift.ResponseActivityIntegral);
            Register(Packages.Gift, 41, MsgGift.ResponseGoldDrawShow);
            Register(Packages.Gift, 43, MsgGift.ResponseGoldDraw);
            Register(Packages.Gift, 45, MsgGift.ResponseReceiveNormalLucky);
            Register(Packages.Gift, (int)gift.ActivityMsg.RANKING_ROLE_LEVEL, MsgRechargeActivity.ResponseRankingRoleLevel);
            // Battle 0 goes to MsgActivities. Battle is also used by MsgTeam (21 to 41) and
            // MsgBoss (2 to 19 and 60 to 69), so its sub-ids are spread over three classes.
            Register(Packages.Battle, 0, MsgActivities.ResponseBattleActivities);
            // Lucky entries come entirely from lucky.LuckyCardMsg.
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_ENTER, MsgRaffle.ResponseRaffleEnter);
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_CLICK, MsgRaffle.ResponseRaffleCardOpen);
            Register(Packages.Lucky, (int)lucky.LuckyCardMsg.LUCKY_CARD_RESET, MsgRaffle.ResponseRaffleCardReset);
            // Homeland 7, 9 and 11 go to MsgGodTree, while the rest of the package uses
            // Protocol_Homeland members further down. A clash between the two sets throws when the
            // constructor runs.
            Register(Packages.Homeland, 7, MsgGodTree.ResponseTreePage);
            Register(Packages.Homeland, 9, MsgGodTree.ResponseBless);
            Register(Packages.Homeland, 11, MsgGodTree.ResponseAcquire);

            // guild
            Register(Packages.Group, 0, MsgGuild.CreateGroupResponse);
            // The Group package is split: MsgGuild takes 0, 4, 15 and 17, and MsgMyGuild takes the
            // rest, including push 45.
            Register(Packages.Group, 4, MsgGuild.ApplyGroupResponse);
            Register(Packages.Group, 15, MsgGuild.FindGroupAllResponse);
            Register(Packages.Group, 17, MsgGuild.FindGroupByNameResponse);
            Register(Packages.Group, 2, MsgMyGuild.ResponseEditGroup);
            Register(Packages.Group, 6, MsgMyGuild.ResponseAcceptApply);
            Register(Packages.Group, 8, MsgMyGuild.ResponseRefuseApply);
            Register(Packages.Group, 10, MsgMyGuild.ResponseOpratePosition);
            Register(Packages.Group, 12, MsgMyGuild.ResponseKickMember);
            Register(Packages.Group, 19, MsgMyGuild.ResponseEnterGroup);
            Register(Packages.Group, 21, MsgMyGuild.ResponseFindGroupSkill);
            Register(Packages.Group, 23, MsgMyGuild.ResponseFindMember);
            Register(Packages.Group, 25, MsgMyGuild.ResponseExitGroup);
            Register(Packages.Group, 27, MsgMyGuild.ResponseFindApply);
            Register(Packages.Group, 30, MsgMyGuild.ResponseBuildUpgrade);
            Register(Packages.Group, 32, MsgMyGuild.ResponseFindBuilds);
            Register(Packages.Group, 34, MsgMyGuild.ResponseContribute);
            Register(Packages.Group, 36, MsgMyGuild.ResponseFindGroupShop);
            Register(Packages.Group, 38, MsgMyGuild.ResponseShopBuy);
            Register(Packages.Group, 40, MsgMyGuild.ResponseFindGroupByMoney);
            Register(Packages.Group, 42, MsgMyGuild.ResponseGroupSkillUpgrade);
            Register(Packages.Group, 44, MsgMyGuild.ResponseCancelDissolute);
            // push: the answer to the player's application
            Register(Packages.Group, 45, MsgMyGuild.ResponseGroupApply);
            // Guild is a separate package from Group, so Guild 12 and Group 12 are different keys
            // as long as SysUtil.MsgIdSplice keeps the package part.
            Register(Packages.Guild, 12, MsgMyGuild.ResponseList);
            Register(Packages.Guild, 14, MsgMyGuild.ResponseBattleApply);
            Register(Packages.Guild, 16, MsgMyGuild.ResponseBattleRanking);
            Register(Packages.Guild, 18, MsgGuildBattle.ResponseChallengeJoin);
            Register(Packages.Guild, 20, MsgGuildBattle.ResponseBattleEnter);
            Register(Packages.Guild, 22, MsgGuildBattle.ResponseLeave);
            Register(Packages.Guild, 24, MsgGuildBattle.ResponseBattlePrepareSummary);
            Register(Packages.Guild, 26, MsgGuildBattle.ResponseBattleFightSummary);
            // The MsgHomeland entries come entirely from Protocol_Homeland.
            Register(Packages.Homeland, (int)Protocol_Homeland.PAGEREQUEST, MsgHomeland.ResponseHomePage);
            Register(Packages.Homeland, (int)Protocol_Homeland.LISTREQUEST, MsgHomeland.ResponseFriendList);
            Register(Packages.Homeland, (int)Protocol_Homeland.OPERATEREQUEST, MsgHomeland.ResponseOperate);
            Register(Packages.Homeland, (int)Protocol_Homeland.LEVELUPDATE, MsgHomeland.ResponseHomeLevelUpdate);
            Register(Packages.Homeland, (int)Protocol_Homeland.MESSAGEREQUEST, MsgHomeland.ResponseHomeMessage);
            Register(Packages.Homeland, (int)Protocol_Homeland.MESSAGEWRITE, MsgHomeland.ResponseSendHomeMessage);
            Register(Packages.Homeland, (int)Protocol_Homeland.MESSAGEDELETE, MsgHomeland.ResponseDeleteHomeMessage);
            Register(Packages.Homeland, (int)Protocol_Homeland.RECORDLOGREQUEST, MsgHomeland.ResponseHomeRecordLog);
            Register(Packages.Homeland, (int)Protocol_Homeland.OCCUPYENTER, MsgHomeland.ResponseHomelandOccupationEnter);
            Register(Packages.Homeland, (int)Protocol_Homeland.OCCUPYATTACK, MsgHomeland.ResponseHomelandFightStart);
            Register(Packages.Homeland, (int)Protocol_Homeland.CHESTRECEIVE, MsgHomeland.ResponseHomelandChestReceive);
            Register(Packages.Homeland, (int)Protocol_Homeland.INTERACTIONENTER, MsgHomeland.ResponseHomelandMolestEnter);
            Register(Packages.Homeland, (int)Protocol_Homeland.INTERACTION, MsgHomeland.ResponseHomelandMolest);

            // pvp
            Register(Packages.Pvp, 42, MsgTournament.ResponseContestShow);
            // Tournament entries use Pvp 42 to 53, and single and chaos PvP use 80 to 93.
            // Tournament numbering has gaps (43, 45, 47, 51, 52), and so does PvP at 84.
            Register(Packages.Pvp, 44, MsgTournament.ResponseContestRanking);
            Register(Packages.Pvp, 46, MsgTournament.ResponseContestMatch);
            Register(Packages.Pvp, 48, MsgTournament.ResponseContestStart);
            Register(Packages.Pvp, 49, MsgTournament.ResponseContestFinish);
            Register(Packages.Pvp, 50, MsgTournament.ResponseContestLeave);
            Register(Packages.Pvp, 53, MsgTournament.ResponseContestReward);
            Register(Packages.Pvp, 80, MsgPVP.ResponseSinglePvp);
            Register(Packages.Pvp, 81, MsgPVP.ResponseSingleStartMatch);
            Register(Packages.Pvp, 82, MsgPVP.ResponseSingleStart);
            Register(Packages.Pvp, 83, MsgPVP.ResponseSingleFinish);
            Register(Packages.Pvp, 85, MsgPVP.ResponseChaosPage);
            Register(Packages.Pvp, 86, MsgPVP.ResponseChaosMatch);
            Register(Packages.Pvp, 87, MsgPVP.ResponseChaosStart);
            Register(Packages.Pvp, 88, MsgPVP.ResponseChaosSyncList);
            Register(Packages.Pvp, 89, MsgPVP.ResponseChaosScore);
            Register(Packages.Pvp, 90, MsgPVP.ResponseChaosDead);
            Register(Packages.Pvp, 91, MsgPVP.ResponseChaosRevive);
            Register(Packages.Pvp, 92, MsgPVP.ResponseChaosLeave);
            Register(Packages.Pvp, 93, MsgPVP.ResponseChaosFinish);
            // Ranking entries come from ranking.RankingMsg. FIND_RANKING_ORANGE is routed to
            // ResponseFindRole.
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_BY_TYPE, MsgRank.ResponseFindRankingByType);
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_ORANGE, MsgRank.ResponseFindRole);
            Register(Packages.Ranking, (int)ranking.RankingMsg.RANKING_MODEL, MsgRank.ResponseRankingModel);

            // pve
            Register(Packages.Pve, 0, MsgPVE.ResponseSingleProcess);
            // Pve 147 and 141 are registered out of numeric order. Order has no effect on lookup,
            // because Handle finds entries by key.
            Register(Packages.Pve, 147, MsgPVE.ResponseSweep);
            Register(Packages.Pve, 141, MsgPVE.ResponseGetChallengeInfo);
            // MsgCounterpart uses Pve 7, 88 and the run from 110 to 138. Pve 82 and 83 are taken
            // above by MsgInviteFriend, so numbers near 88 need care.
            Register(Packages.Pve, 7, MsgCounterpart.ResponseCreateRoom);
            Register(Packages.Pve, 88, MsgCounterpart.ResponseStartSingleMatch);
            Register(Packages.Pve, 110, MsgCounterpart.ResponseInviteJoinRoom);
            Register(Packages.Pve, 112, MsgCounterpart.ResponseTitlePage);
            Register(Packages.Pve, 114, MsgCounterpart.ResponseRoomList);
            Register(Packages.Pve, 119, MsgCounterpart.ResponseLeaveRoom);
            Register(Packages.Pve, 121, MsgCounterpart.ResponseJoinRoom);
            Register(Packages.Pve, 123, MsgCounterpart.ResponseStartTeamMatch);
            Register(Packages.Pve, 125, MsgCounterpart.ResponseRequestFirstReward);
            Register(Packages.Pve, 127, MsgCounterpart.ResponseRequestThroughReward);
            Register(Packages.Pve, 129, MsgCounterpart.ResponseRequestGetThroughReward);
            Register(Packages.Pve, 131, MsgCounterpart.ResponseStart);
            Register(Packages.Pve, 133, MsgCounterpart.ResponseFinish);
            Register(Packages.Pve, 135, MsgCounterpart.ResponseGetCurrentRoomList);
            Register(Packages.Pve, 136, MsgCounterpart.ResponseRefreshDoor);
            Register(Packages.Pve, 138, MsgCounterpart.ResponsesetRoomShow);
            // MsgCounterpart also takes Raid 32 and Profile 23 and 25, so its messages arrive
            // under three packages.
            Register(Packages.Raid, 32, MsgCounterpart.ResponseRequestArround);
            Register(Packages.Profile, 23, MsgCounterpart.ResponseGetConfig);
            Register(Packages.Profile, 25, MsgCounterpart.ResponseSetConfig);
            // MsgCrysis uses Pve 49 to 71, with consecutive pairs such as 55 and 56 and 58 and 59
            // among the odd numbers.
            Register(Packages.Pve, 49, MsgCrysis.ResponseRoomList);
            Register(Packages.Pve, 51, MsgCrysis.ResponseCreateRoom);
            Register(Packages.Pve, 53, MsgCrysis.ResponseJoinRoom);
            Register(Packages.Pve, 55, MsgCrysis.ResponseMemberJoin);
            Register(Packages.Pve, 56, MsgCrysis.ResponseLeaveRoom);
            Register(Packages.Pve, 58, MsgCrysis.MasterChange);
            Register(Packages.Pve, 59, MsgCrysis.ResponsePrepare);
            Register(Packages.Pve, 61, MsgCrysis.ResponseStart);
            Register(Packages.Pve, 63, MsgCrysis.ResponseStartWaiting);
            Register(Packages.Pve, 65, MsgCrysis.ResponseQuickJoin);
            Register(Packages.Pve, 67, MsgCrysis.ResponseMonsterRefresh);
            Register(Packages.Pve, 69, MsgCrysis.ResponseSearchRoom);
            Register(Packages.Pve, 71, MsgCrysis.ResponseClearReward);
            // MsgTeam uses Battle 21 to 41. Battle 22 to 25 are consecutive, and 21 and 22 sit
            // between the world boss numbers 19 and 60.
            Register(Packages.Battle, 21, MsgTeam.ResponseTeamRoomList);
            Register(Packages.Battle, 22, MsgTeam.BattleRoomResponse);
            Register(Packages.Battle, 23, MsgTeam.CreateRoomResponse);
            Register(Packages.Battle, 24, MsgTeam.ResponseRoleBeInvited);
            Register(Packages.Battle, 25, MsgTeam.JoinRoomResponse);
            Register(Packages.Battle, 27, MsgTeam.ResponseInviteRole);
            Register(Packages.Battle, 29, MsgTeam.ResponseKickRole);
            Register(Packages.Battle, 31, MsgTeam.ResponseExistRoom);
            Register(Packages.Battle, 33, MsgTeam.BattleRoomPrepareResponse);
            Register(Packages.Battle, 35, MsgTeam.ResponseMatchRoom);
            Register(Packages.Battle, 39, MsgTeam.ResponseBattleRoomStart);
            Register(Packages.Battle, 41, MsgTeam.ResponseMoveRoomMaster);
            // Crossgate entries use mostly odd sub-ids, with 8 to 18 even.
            Register(Packages.Crossgate, 1, MsgPass.ResponseFindCrossGate);
            Register(Packages.Crossgate, 3, MsgPass.ResponseResetGate);
            Register(Packages.Crossgate, 5, MsgPass.ResponseCrossAttack);
            Register(Packages.Crossgate, 8, MsgPass.ResponseFindShop);
            Register(Packages.Crossgate, 10, MsgPass.ResponseResetShop);
            Register(Packages.Crossgate, 12, MsgPass.ResponseBuyShop);
            Register(Packages.Crossgate, 14, MsgPass.ResponseReceiveGate);
            Register(Packages.Crossgate, 16, MsgPass.ResponseFinishGateAttack);
            Register(Packages.Crossgate, 18, MsgPass.ResponseLeave);

            // events
            Register(Packages.Battle, 19, MsgBoss.ResponseWorldBossPage);
            // World boss requests use Battle 2, 5, 11, 14 and 19 plus one battle.ID member, and
            // its pushes use 60 to 69.
            Register(Packages.Battle, 2, MsgBoss.ResponseWorldBossMapEnter);
            Register(Packages.Battle, 14, MsgBoss.ResponseWorldBossExit);
            Register(Packages.Battle, 5, MsgBoss.ResponseWorldBossRevive);
            Register(Packages.Battle, 11, MsgBoss.ResponseWorldBossCourageUpResponse);
            Register(Packages.Battle, (int)battle.ID.ID_WorldBossResourceBuy, MsgBoss.ResponseWorldBossStamina);
            // world boss pushes
            Register(Packages.Battle, 60, MsgBoss.ResponseWorldBossStart);
            // These Battle pushes (60 to 69) can reach MsgBoss at any time the server sends them,
            // not only after a request.
            Register(Packages.Battle, 61, MsgBoss.ResponseWorldBossRefresh);
            Register(Packages.Battle, 62, MsgBoss.ResponseWorldBossSync);
            Register(Packages.Battle, 63, MsgBoss.ResponseWorldBossDamageSync);
            Register(Packages.Battle, 64, MsgBoss.ResponseWorldBossMemberSync);
            Register(Packages.Battle, 65, MsgBoss.ResponseWorldBossFinish);
            Register(Packages.Battle, 66, MsgBoss.ResponseWorldBossClearing);
            Register(Packages.Battle, 67, MsgBoss.ResponseWorldBossGift);
            Register(Packages.Battle, 68, MsgBoss.ResponseWorldBossEndRanking);
            Register(Packages.Battle, 69, MsgBoss.ResponseWorldBossReplace);
            // Wanted entries run from 0 to 15, with 13 and 14 consecutive.
            Register(Packages.Wanted, 0, MsgWanted.ResponseWantedListInfo);
            Register(Packages.Wanted, 2, MsgWanted.ResponseRefresh);
            Register(Packages.Wanted, 4, MsgWanted.ResponsePurchaseChallenge);
            Register(Packages.Wanted, 6, MsgWanted.ResponseChallenge);
            Register(Packages.Wanted, 9, MsgWanted.ResponseLeave);
            Register(Packages.Wanted, 13, MsgWanted.ResponseResetCooldown);
            Register(Packages.Wanted, 14, MsgWanted.ResponseFinish);
            Register(Packages.Wanted, 15, MsgWanted.ResponseHistoryRankingReward);
            // MsgSamsara and MsgPlayer take their Pve sub-ids from pve.PveMsg. These must not
            // equal any literal Pve sub-id above, such as 2, 7, 49 to 71, 82, 83, 88 or 110 to
            // 147.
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
            // Challengelimit entries use 3, 5 and 9 to 11.
            Register(Packages.Challengelimit, 3, MsgExceedLimit.ResponseEnterLimit);
            Register(Packages.Challengelimit, 5, MsgExceedLimit.ResponseExceedLimitMapEnter);
            Register(Packages.Challengelimit, 9, MsgExceedLimit.ResponseExceedLimitExit);
            Register(Packages.Challengelimit, 10, MsgExceedLimit.ResponseExceedLimitRefresh);
            Register(Packages.Challengelimit, 11, MsgExceedLimit.ResponseExceedLimitFinish);

        }

        /// <summary>
        /// Public, so callers can add handlers after the static table is built. The same rule
        /// holds: an id already present, whether from the table or an earlier call, throws and
        /// keeps the existing handler. Calling this first triggers the static constructor if it has
        /// not run. A null handler is accepted here, but Handle would then throw a
        /// NullReferenceException when it invokes it.
        /// </summary>
        public static void Register(int id, MsgHandler handler)
        {
            // Checked before Add so the exception names the message id. Dictionary.Add would also
            // throw on a duplicate, but only with a generic key message.
            if (handlers.ContainsKey(id))
            {
                // The id is printed as its upper and lower 16 bits. For example, 0x00040052 prints
                // as 4-82. The shift is arithmetic, so an id with its top bit set prints a
                // negative first number.
                throw new ArgumentException("message id " + (id >> 16) + "-" + (id & 0xFFFF) + " has a handler already");
            }
            handlers.Add(id, handler);
        }

        private static void Register(int package, int sub, MsgHandler handler)
        {
            // Dispatch works only when NetMsg.Id is built the same way as SysUtil.MsgIdSplice
            // builds this key. Otherwise the handler is never found.
            Register(SysUtil.MsgIdSplice(package, sub), handler);
        }

        /// <summary>
        /// A message with no handler is logged and dropped.
        /// </summary>
        public static void Handle(NetMsg msg)
        {
            MsgHandler handler;
            // Before the lookup, reading msg.Id throws a NullReferenceException if msg is null.
            if (handlers.TryGetValue(msg.Id, out handler))
            {
                // The handler runs on the caller's thread before Handle returns. Nothing here
                // catches an exception, so anything the handler throws goes straight to Handle's
                // caller.
                handler(msg);
            }
            else
            {
                // An id with no handler is logged with the same upper and lower split as
                // Register's message, and the message is dropped. It is not kept for a handler
                // registered later.
                Debuger.LogError("no handler for message " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
            }
        }

        /// <summary>
        /// Shows an error the client found itself (an empty field, a mismatch) and ends any wait.
        /// </summary>
        public static void ErrorMsgHandlers(string info)
        {
            // Runs before the dialog, so any pending connecting wait is ended whether or not a
            // reply ever arrived.
            ConnectingFrame.EndConnect();
            CommonDialogFrame.ShowMessage(info, string.Empty, null, false);
        }

        /// <summary>
        /// Shows the text of an error id that the sign-in server answered with.
        /// </summary>
        public static void ErrorHttpMsgHandlers(int errorId)
        {
            // The id is used directly as the multi-language text key, so the text shown is
            // whatever that key maps to.
            string info = App.game.multiLangMgr.GetText(errorId);
            if (PlatformDefine.isshowerrorid)
            {
                // With PlatformDefine.isshowerrorid set, an errorId of 1001 gives "<text> (1001)".
                // With it clear, only the text is shown.
                info += " (" + errorId + ")";
            }
            // Routing through ErrorMsgHandlers means a sign-in error also ends the connecting
            // wait, exactly like a client-side error.
            ErrorMsgHandlers(info);
        }
    }
}
