namespace Seed
{
    /// <summary>
    /// Sub-ids of the pet package (Packages.Pet) for the requests MsgPet sends and the new-pet
    /// push. The dig requests of MsgDig take 38, 40 and 42, which this list leaves out.
    /// </summary>
    enum P
    {
        FIND_PET = 0,
        PET_UP_GRADE = 2,
        SKILL_STUDY = 4,
        SKILL_UP = 6,
        PET_PROMOTE = 8,
        CULTURE = 10,
        FIND_CULTURE = 12,
        SET_FIGHT = 14,
        BUY = 16,
        ATTACK_TARGET = 18,
        TRANSFER = 20,
        EVOLUTION = 22,
        SET_DEFEND = 24,
        ACTIVE_DEFEND_PAGE = 26,
        DEFEND_UPGRADE = 28,
        SET_FOLLOW = 30,
        EQUIP_WEAR = 32,
        EQUIP_UNWEAR = 34,
        EQUIP_SYNTHESIS = 36,
        PET_DECLINE = 44,
        ACTIVE_SPIRIT = 46,
        RECOVERY_SPIRIT = 48,
        SPRITE_PAGE = 50,
        SPRITE_REWARD = 52,
        SPRITE_FOLLOW = 54,
        SPRITE_DEVOUR = 56,
        SPRITE_SELECT_SKILL = 58,
        SYNC_NEW_PET = 60,
    }
}
