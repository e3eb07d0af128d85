-- Static game data: one table per s_* class, with the columns its gen_item reads.

-- tables of start
CREATE TABLE s_common_properties_info (id INTEGER PRIMARY KEY, name INTEGER, illustration INTEGER);
CREATE TABLE s_compound_info (id INTEGER PRIMARY KEY, type INTEGER, frontid TEXT, queenid INTEGER);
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
CREATE TABLE s_equip_strengthen_info (id INTEGER PRIMARY KEY, level INTEGER, bigType INTEGER, smallType INTEGER, gold INTEGER, item INTEGER, itemquantity INTEGER);
CREATE TABLE s_equip_synthesis_info (id INTEGER PRIMARY KEY, equipId1 INTEGER);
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
CREATE TABLE s_samsara_tower_floor (id INTEGER PRIMARY KEY, refreshDelay INTEGER, timeLimit INTEGER, icon TEXT);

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
INSERT INTO s_config_info (id, name, type, number) VALUES (91601, 'battle_boss_revive_diamond', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (91602, 'battle_boss_role_euler', 'string', '0,18000,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (91603, 'battle_boss_sound_prepare', 'string', 'boss_prepare');
INSERT INTO s_config_info (id, name, type, number) VALUES (91604, 'battle_boss_sound_fight', 'string', 'boss_fight');
INSERT INTO s_config_info (id, name, type, number) VALUES (91605, 'camera_rotation_boss', 'string', '35,0,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (91606, 'camera_fieldOfView_boss', 'float', '40');
INSERT INTO s_config_info (id, name, type, number) VALUES (91607, 'camera_position_boss', 'string', '0,12,-14');
INSERT INTO s_config_info (id, name, type, number) VALUES (91610, 'camera_rotation_samsara', 'string', '35,0,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (91611, 'camera_fieldOfView_samsara', 'float', '40');
INSERT INTO s_config_info (id, name, type, number) VALUES (91612, 'camera_position_samsara_select', 'string', '0,3,-8');
INSERT INTO s_config_info (id, name, type, number) VALUES (91613, 'camera_rotation_samsara_select', 'string', '10,0,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (91614, 'camera_fieldOfView_samsara_select', 'float', '45');
INSERT INTO s_config_info (id, name, type, number) VALUES (91615, 'pve_samsara_scene_id', 'string', 'obsidian_xuanren');
INSERT INTO s_config_info (id, name, type, number) VALUES (91616, 'pve_samsara_scene_sound', 'string', 'samsara_bg1,samsara_bg2');
INSERT INTO s_config_info (id, name, type, number) VALUES (91617, 'pvp_wanted_time_cd', 'int', '600');
INSERT INTO s_config_info (id, name, type, number) VALUES (91618, 'wanted_challenge_price', 'int', '20');
INSERT INTO s_config_info (id, name, type, number) VALUES (91619, 'wanted_cooldown_price', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (91620, 'wanted_rank_reward', 'string', '1,500;10,300;100,100');
INSERT INTO s_config_info (id, name, type, number) VALUES (91621, 'boss_oneplayer_scene_id', 'string', 'obsidian_pvp02');
INSERT INTO s_config_info (id, name, type, number) VALUES (91622, 'boss_oneplayer_scene_sound', 'string', 'boss_fight');
INSERT INTO s_config_info (id, name, type, number) VALUES (91623, 'boss_oneplayer_ui_paihang_renshu', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (91624, 'boss_oneplayer_attack_times', 'int', '3');
INSERT INTO s_multi_language (id, key, text) VALUES (10000074, NULL, 'Not enough diamonds to revive automatically.');
INSERT INTO s_multi_language (id, key, text) VALUES (10000075, NULL, 'Revived automatically for {0} diamonds.');
INSERT INTO s_multi_language (id, key, text) VALUES (10000107, NULL, 'Auto revive is on: each revive costs diamonds.');
INSERT INTO s_multi_language (id, key, text) VALUES (10000180, NULL, 'Not ranked');
INSERT INTO s_multi_language (id, key, text) VALUES (21000077, NULL, 'Buy {1} stamina for {0} diamonds?');
INSERT INTO s_multi_language (id, key, text) VALUES (21000084, NULL, 'The boss fell and another takes its place.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000085, NULL, 'The boss got away and another takes its place.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000123, NULL, 'The world boss is resting');
INSERT INTO s_multi_language (id, key, text) VALUES (21000124, NULL, 'The world boss is out');
INSERT INTO s_multi_language (id, key, text) VALUES (21000125, NULL, 'Today''s world boss is over.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000126, NULL, 'Looking for a team...');
INSERT INTO s_multi_language (id, key, text) VALUES (21000127, NULL, 'The world boss is not out yet.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000129, NULL, 'Not every member is ready.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000156, NULL, 'Boss rooms');
INSERT INTO s_multi_language (id, key, text) VALUES (21000169, NULL, 'Team up against the world boss: the room master starts once everyone is ready.');
INSERT INTO s_multi_language (id, key, text) VALUES (700355, NULL, 'Won {0} / Lost {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (700437, NULL, ' damage');
INSERT INTO s_multi_language (id, key, text) VALUES (700439, NULL, 'Raise the courage of everyone in the fight: all deal more damage for a while.');
INSERT INTO s_multi_language (id, key, text) VALUES (700441, NULL, 'You dealt {0} damage ({1}% of the boss).');
INSERT INTO s_multi_language (id, key, text) VALUES (700442, NULL, 'Rank {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (700443, NULL, 'Damage reward');
INSERT INTO s_multi_language (id, key, text) VALUES (700444, NULL, 'Last hit reward');
INSERT INTO s_multi_language (id, key, text) VALUES (700445, NULL, 'Ranking reward');
INSERT INTO s_multi_language (id, key, text) VALUES (700484, NULL, 'Full heal');
INSERT INTO s_multi_language (id, key, text) VALUES (700512, NULL, 'Get ready');
INSERT INTO s_multi_language (id, key, text) VALUES (700515, NULL, 'You carry {0}% of your HP to the next floor.');
INSERT INTO s_multi_language (id, key, text) VALUES (916001, 'Price', 'Price');
INSERT INTO s_multi_language (id, key, text) VALUES (916002, 'sure', 'OK');
INSERT INTO s_multi_language (id, key, text) VALUES (916008, 'fight_times', 'Challenges');
INSERT INTO s_multi_language (id, key, text) VALUES (916009, 'rank', 'Rank');
INSERT INTO s_multi_language (id, key, text) VALUES (916010, 'wanted_record1', '{0} challenged you and lost. You are now rank {1}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916011, 'wanted_record2', '{0} challenged you and lost.');
INSERT INTO s_multi_language (id, key, text) VALUES (916012, 'wanted_record3', '{0} challenged you and won. You fell to rank {1}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916013, 'wanted_record4', '{0} challenged you and won.');
INSERT INTO s_multi_language (id, key, text) VALUES (916014, 'wanted_record5', 'You beat {0} and rose to rank {1}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916015, 'wanted_record6', 'You beat {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916016, 'wanted_record7', 'You lost to {0} and fell to rank {1}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916017, 'wanted_record8', 'You lost to {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (916018, 'wanted_cooldown', 'Cooldown {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916019, 'wanted_in_cooldown', 'You can challenge again when the cooldown ends.');
INSERT INTO s_multi_language (id, key, text) VALUES (916020, 'wanted_reward_time', 'Reward {0} in {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (916021, 'wanted_buy_title', 'Challenges');
INSERT INTO s_multi_language (id, key, text) VALUES (916022, 'wanted_buy_details', 'Buy one more challenge?');
INSERT INTO s_multi_language (id, key, text) VALUES (916023, 'wanted_reset_title', 'Cooldown');
INSERT INTO s_multi_language (id, key, text) VALUES (916024, 'wanted_reset_details', 'End the cooldown now?');
INSERT INTO s_multi_language (id, key, text) VALUES (916025, 'wanted_history_rank', 'Best rank: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916026, 'wanted_now_rank', 'Rank now: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916027, 'wanted_history_reward', 'New best rank! {0} diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (916028, 'wanted_win', 'Victory');
INSERT INTO s_multi_language (id, key, text) VALUES (916029, 'wanted_lose', 'Defeat');
INSERT INTO s_multi_language (id, key, text) VALUES (916030, 'samsara_floor', 'Floor {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916031, 'samsara_level', 'Level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916032, 'samsara_best', 'Best: floor {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (916033, 'samsara_reset_title', 'Reset');
INSERT INTO s_multi_language (id, key, text) VALUES (916034, 'samsara_reset_details', 'Take the tower back to floor 1?');
INSERT INTO s_multi_language (id, key, text) VALUES (916035, 'boss_oneplayer_no_attack', 'No attacks left today.');
INSERT INTO s_multi_language (id, key, text) VALUES (916101, NULL, 'Flame Titan');
INSERT INTO s_multi_language (id, key, text) VALUES (916102, NULL, 'Tower Imp');
INSERT INTO s_multi_language (id, key, text) VALUES (916103, NULL, 'Limit Warden');
INSERT INTO s_npc_info (id, name, level, bornEffectTime) VALUES (9161, 916101, 60, 1500);
INSERT INTO s_npc_info (id, name, level, bornEffectTime) VALUES (9162, 916102, 20, 500);
INSERT INTO s_npc_info (id, name, level, bornEffectTime) VALUES (9163, 916103, 50, 1000);
INSERT INTO s_samsara_tower_floor (id, refreshDelay, timeLimit, icon) VALUES (1, 5, 120, 'samsara_floor_1');
INSERT INTO s_samsara_tower_floor (id, refreshDelay, timeLimit, icon) VALUES (2, 5, 120, 'samsara_floor_2');
INSERT INTO s_samsara_tower_floor (id, refreshDelay, timeLimit, icon) VALUES (3, 5, 120, 'samsara_floor_3');
INSERT INTO s_vip_info (id, samsara, value) VALUES (0, '0,20', 0);
INSERT INTO s_scene_list (id, scene) VALUES (9161, 'obsidian_pvp01');
