-- Static game data: one table per s_* class, with the columns its gen_item reads.

-- tables of start
CREATE TABLE s_common_properties_info (id INTEGER PRIMARY KEY, name INTEGER, illustration INTEGER);
CREATE TABLE s_compound_info (id INTEGER PRIMARY KEY, type INTEGER, frontid TEXT, queenid INTEGER, number INTEGER);
CREATE TABLE s_config_info (id INTEGER PRIMARY KEY, name TEXT, type TEXT, number TEXT);
CREATE TABLE s_effect_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_guide_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_item_info (id INTEGER PRIMARY KEY, quality INTEGER, icon TEXT, name INTEGER, smalltype INTEGER, bigtype INTEGER, fighting INTEGER, upgradeexp INTEGER, GemstoneType TEXT, mesh TEXT, requireCareer INTEGER, describe2 INTEGER, requireLevel INTEGER, describe1 INTEGER, describe3 INTEGER, properties TEXT, propertiesValue TEXT, addProperties TEXT, addPropertiesValue TEXT);
CREATE TABLE s_multi_language (id INTEGER PRIMARY KEY, key TEXT, text TEXT);
CREATE TABLE s_npc_multiple_info (id INTEGER PRIMARY KEY, star INTEGER, hp REAL, damage REAL, armor REAL, hit REAL, dodge REAL, criticalStrike REAL, resilience REAL, mp REAL, criticalStrikeHurt REAL);
CREATE TABLE s_pass_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_print_point_info (id INTEGER PRIMARY KEY, type TEXT, condition TEXT);
CREATE TABLE s_role_combo_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_role_properties_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_role_skill_data_info (id INTEGER PRIMARY KEY, icon TEXT, costType INTEGER, costValue INTEGER, energyMax INTEGER, energyInterval INTEGER, durationMP INTEGER);
CREATE TABLE s_role_skill_effect_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_role_skill_up_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_scene_list (id INTEGER PRIMARY KEY, scene TEXT);
CREATE TABLE s_title_info (id INTEGER PRIMARY KEY, type INTEGER, describe2 TEXT, describe3 INTEGER, properties TEXT, propertiesValue TEXT);
CREATE TABLE s_vip_info (id INTEGER PRIMARY KEY, samsara TEXT, value INTEGER);

-- tables of signin
CREATE TABLE s_sha1_info (id INTEGER PRIMARY KEY, sha1 TEXT);

-- tables of world
CREATE TABLE s_cameraRoam_info (id INTEGER PRIMARY KEY, groupId INTEGER, isBeginCameraPos INTEGER, beginCameraTime INTEGER, x INTEGER, y INTEGER, z INTEGER, eulerX INTEGER, eulerY INTEGER, eulerZ INTEGER, time INTEGER, isEndCameraPos INTEGER, endCameraTime INTEGER, targetX INTEGER, targetY INTEGER, targetZ INTEGER);

-- tables of social
CREATE TABLE s_multi_facework_info (id INTEGER PRIMARY KEY, describe_id INTEGER);

-- tables of tasks
CREATE TABLE s_task_dialogue_info (id INTEGER PRIMARY KEY, npcIcon TEXT, dialogueId INTEGER, sound TEXT);
CREATE TABLE s_task_info (id INTEGER PRIMARY KEY, rewardExp INTEGER, rewardGold INTEGER, rewardEssence INTEGER, rewardBuleDiamond INTEGER, rewardItem TEXT);

-- tables of items
CREATE TABLE s_equip_baoshi_info (id INTEGER PRIMARY KEY, type INTEGER, open_level INTEGER);
CREATE TABLE s_equip_dujin_info (id INTEGER PRIMARY KEY, level INTEGER, profession INTEGER, part INTEGER, target INTEGER, item TEXT, value TEXT, type TEXT);
CREATE TABLE s_equip_refine_info (id INTEGER PRIMARY KEY, requireCareer INTEGER, type INTEGER, level INTEGER, exp INTEGER, icon TEXT, icon_number INTEGER, properties INTEGER, value INTEGER);
CREATE TABLE s_equip_strengthen_info (id INTEGER PRIMARY KEY, level INTEGER, bigType INTEGER, smallType INTEGER, gold INTEGER, item INTEGER, itemquantity INTEGER, addition INTEGER);
CREATE TABLE s_equip_synthesis_info (id INTEGER PRIMARY KEY, equipId1 INTEGER, equipId2 INTEGER, item TEXT, value TEXT);
CREATE TABLE s_menu_playersound_info (id INTEGER PRIMARY KEY, houzi TEXT, yaohu TEXT, yutu TEXT, kuangniu TEXT, jilv INTEGER);
CREATE TABLE s_resources_info (id INTEGER PRIMARY KEY);
CREATE TABLE s_stronger_info (id INTEGER PRIMARY KEY, requireLevel INTEGER, tab INTEGER, tabName INTEGER, title INTEGER, description INTEGER, icon TEXT, function TEXT);

-- tables of looks
CREATE TABLE s_equip_xinshou_info (id INTEGER PRIMARY KEY, profession INTEGER, skill1 INTEGER, skill2 INTEGER, skill3 INTEGER, skill4 INTEGER);
CREATE TABLE s_exp_info (id INTEGER PRIMARY KEY, exp INTEGER);
CREATE TABLE s_expression_info (id INTEGER PRIMARY KEY, requireCareer INTEGER, stepNum INTEGER);
CREATE TABLE s_jingling_info (id INTEGER PRIMARY KEY, name INTEGER);
CREATE TABLE s_menu_info (id INTEGER PRIMARY KEY, function TEXT, area INTEGER, name INTEGER, icon TEXT, special_name TEXT, hint_type INTEGER, battle_display INTEGER, isAlwayShow INTEGER, animation INTEGER);
CREATE TABLE s_skill_rune_info (id INTEGER PRIMARY KEY, runeId INTEGER, skillId INTEGER);
CREATE TABLE s_skill_upgrade_info (id INTEGER PRIMARY KEY, type INTEGER, level INTEGER, costGold INTEGER, costEssence INTEGER);

-- tables of pets
CREATE TABLE s_pet_active_info (id INTEGER PRIMARY KEY, type TEXT, stepNum INTEGER, skillid INTEGER);
CREATE TABLE s_pet_evolution_info (id INTEGER PRIMARY KEY, pet_id INTEGER, quality INTEGER, image_kuang TEXT, name INTEGER);
CREATE TABLE s_pet_info_info (id INTEGER PRIMARY KEY, type INTEGER, skill TEXT, icon TEXT, model TEXT, rarity INTEGER);
CREATE TABLE s_pet_levelexp_info (id INTEGER PRIMARY KEY, stepNum INTEGER, costNum TEXT);
CREATE TABLE s_pet_step_info (id INTEGER PRIMARY KEY, stepNum INTEGER, costItemNum INTEGER);
CREATE TABLE s_pet_wabao_set_info (id INTEGER PRIMARY KEY, level INTEGER, vip INTEGER, buttonhint INTEGER, hithint INTEGER);
CREATE TABLE s_skill_passivity_info (id INTEGER PRIMARY KEY, propertiesId TEXT, propertiesUpId TEXT);
CREATE TABLE s_word_progress_info (id INTEGER PRIMARY KEY, type INTEGER, level INTEGER, properties INTEGER);

-- tables of cards
CREATE TABLE s_card_draw_info (id INTEGER PRIMARY KEY, txt INTEGER, costGold INTEGER);
CREATE TABLE s_card_partner_info (id INTEGER PRIMARY KEY, quality INTEGER, partnerType INTEGER, strengthenLevelUp INTEGER, cardModel TEXT, cardBackground TEXT, starNum INTEGER, starIcon TEXT, gold INTEGER);
CREATE TABLE s_illustration_info (id INTEGER PRIMARY KEY, text INTEGER, image TEXT, ogg TEXT, time INTEGER);

-- tables of shop
CREATE TABLE s_drop_packet_info (id INTEGER PRIMARY KEY, hzdropout TEXT, hldropout TEXT, kndropout TEXT, tzdropout TEXT, packet TEXT);
CREATE TABLE s_privileged_info (id INTEGER PRIMARY KEY, buyid INTEGER, time INTEGER, text_top INTEGER, text TEXT);
CREATE TABLE s_recharge_info (id INTEGER PRIMARY KEY, cost1 REAL, cost REAL, bundleid TEXT, name TEXT, productdesc INTEGER);
CREATE TABLE s_resource_fuben_info (id INTEGER PRIMARY KEY, pvemap TEXT);
CREATE TABLE s_treasure_huodong_info (id INTEGER PRIMARY KEY, type INTEGER);

-- tables of guild
CREATE TABLE s_sociaty_contribution_info (id INTEGER PRIMARY KEY, gold REAL, money REAL, token REAL);
CREATE TABLE s_sociaty_right_info (id INTEGER PRIMARY KEY, title1_id INTEGER);

-- tables of pvp
CREATE TABLE s_league_info (id INTEGER PRIMARY KEY, name INTEGER, icon TEXT, integralMin INTEGER);
CREATE TABLE s_pvp_biwu_award_info (id INTEGER PRIMARY KEY, level_min INTEGER, level_max INTEGER, package TEXT);
CREATE TABLE s_pvp_biwu_info (id INTEGER PRIMARY KEY, allwin_number INTEGER, multi_language INTEGER, title TEXT);
CREATE TABLE s_pvp_biwu_liansheng_info (id INTEGER PRIMARY KEY, multi_language INTEGER, jifen INTEGER);
CREATE TABLE s_wing_info (id INTEGER PRIMARY KEY, model_id INTEGER);

-- tables of pve
CREATE TABLE s_pve_duorenfuben_info (id INTEGER PRIMARY KEY, zhangjie_name1 INTEGER, zhangjie_name2 INTEGER, zhangjie_level INTEGER, zhangjie_fuben_id TEXT, zhangjie_fuben_tu TEXT, zhangjie_fuben_name TEXT, zhangjie_fuben_jianjie TEXT, zhangjie_fuben_jiangli TEXT, zhangjie_jiangli TEXT, zhangjie_fuben_duihua TEXT);
CREATE TABLE s_pve_info (id INTEGER PRIMARY KEY, numlimit INTEGER, mapName INTEGER, type INTEGER, requiredLevel INTEGER, scene TEXT, goal TEXT, goalcondition TEXT, text01 TEXT, text02 INTEGER, text03 INTEGER, star_value TEXT, star_type TEXT, costStamina INTEGER, map_image TEXT, settlement_droppacketid TEXT, draw_droppacketid TEXT, mapIcon TEXT);
CREATE TABLE s_singlepve_info (id INTEGER PRIMARY KEY, ChapterName INTEGER, maps TEXT);
CREATE TABLE s_task_sub (id INTEGER PRIMARY KEY);

-- tables of events
CREATE TABLE s_npc_info (id INTEGER PRIMARY KEY, name INTEGER, level INTEGER, bornEffectTime INTEGER);
CREATE TABLE s_samsara_tower_floor (id INTEGER PRIMARY KEY, refreshDelay INTEGER, timeLimit INTEGER);

-- start
INSERT INTO s_config_info (id, name, type, number) VALUES (1, 'createcharactersound', 'string', 'createcharacter');
INSERT INTO s_config_info (id, name, type, number) VALUES (2, 'loginSound', 'string', 'login');

-- signin

-- world

-- social

-- tasks

-- items

-- looks

-- pets

-- cards

-- shop

-- guild

-- pvp

-- pve

-- events
