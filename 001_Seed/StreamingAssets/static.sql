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
CREATE TABLE s_recharge_info (id INTEGER PRIMARY KEY, cost1 REAL, cost REAL, bundleid TEXT, name TEXT, productdesc INTEGER, type INTEGER, diamond INTEGER, extra INTEGER, icon TEXT);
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
INSERT INTO s_multi_language (id, key, text) VALUES (5549, NULL, '% off');
INSERT INTO s_multi_language (id, key, text) VALUES (5691, NULL, 'Bonus {0} diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (700371, NULL, 'VIP {0} is needed to buy this item');
INSERT INTO s_multi_language (id, key, text) VALUES (700593, NULL, '{0} USD');
INSERT INTO s_multi_language (id, key, text) VALUES (700595, NULL, '{0} USD');
INSERT INTO s_multi_language (id, key, text) VALUES (21000000, NULL, '{0}/{1} - {2}/{3}');
INSERT INTO s_multi_language (id, key, text) VALUES (21000069, NULL, 'Rank {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (21000070, NULL, 'Rank {0} to {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (21000120, NULL, 'No activity is open now');
INSERT INTO s_multi_language (id, key, text) VALUES (8000385, NULL, ' blessed your tree at {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (8000398, NULL, 'Your tree gave {0} produce');
INSERT INTO s_multi_language (id, key, text) VALUES (27000001, 'shopRestrictDay', '{0} left today');
INSERT INTO s_multi_language (id, key, text) VALUES (27000002, 'shopRestrictWeek', '{0} left this week');
INSERT INTO s_multi_language (id, key, text) VALUES (27000003, 'shopRestrictRole', '{0} left');
INSERT INTO s_multi_language (id, key, text) VALUES (27000004, 'shop_res_not_enough', 'You do not have enough to pay for it');
INSERT INTO s_multi_language (id, key, text) VALUES (27000005, '21000086', '{0} d {1} h {2} min left');
INSERT INTO s_multi_language (id, key, text) VALUES (27000006, 'Activity_Countdown', '{0} d {1} h {2} min left');
INSERT INTO s_multi_language (id, key, text) VALUES (27000007, 'Activity_Time_Quantum', '{0}-{1}-{2} {3}:00 to {4}-{5}-{6} {7}:00');
INSERT INTO s_multi_language (id, key, text) VALUES (27000008, 'Activity_GF_VIP', 'VIP {0} or higher');
INSERT INTO s_multi_language (id, key, text) VALUES (27000009, 'Activity_GF_VIP_Check', '{0} VIP experience missing');
INSERT INTO s_multi_language (id, key, text) VALUES (27000010, 'Activity_GF_Diamond', '{0} diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (27000011, 'Activity_GF_Diamond_Check', '{0} diamonds missing');
INSERT INTO s_multi_language (id, key, text) VALUES (27000012, 'active_code_empty', 'Enter a gift code');
INSERT INTO s_multi_language (id, key, text) VALUES (27000013, 'clg_free_title', 'Day {0} gift');
INSERT INTO s_multi_language (id, key, text) VALUES (27000014, 'clg_vip_title', 'Day {0} recharge gift');
INSERT INTO s_multi_language (id, key, text) VALUES (27000015, 'clg_vip_warning', 'Recharge once to take the recharge gifts');
INSERT INTO s_multi_language (id, key, text) VALUES (27000016, 'god_tree_level', 'Tree level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000017, 'hint_privileged_get', 'You got {0} for {1} days');
INSERT INTO s_multi_language (id, key, text) VALUES (27000018, 'lucky_cat_level', 'Lucky cat level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000019, 'lucky_cat_multiple', 'The cat gave x{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000020, 'lucky_runner_count', '{0} draws left today');
INSERT INTO s_multi_language (id, key, text) VALUES (27000021, 'lucky_runner_no_count', 'No draws left today');
INSERT INTO s_multi_language (id, key, text) VALUES (27000022, 'open_treasure_not_enough', 'You do not have enough to draw');
INSERT INTO s_multi_language (id, key, text) VALUES (27000023, 'pet_combat', 'Combat power {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000024, 'privileged_buy_for_day', 'Buy {0} for {1} days?');
INSERT INTO s_multi_language (id, key, text) VALUES (27000025, 'privileged_card_remain_day', '{0} days left');
INSERT INTO s_multi_language (id, key, text) VALUES (27000026, 'privileged_name_1', 'Silver card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000027, 'privileged_name_2', 'Gold card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000028, 'privileged_name_3', 'Diamond card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000029, 'raffle_cost', '{0} diamonds a card, free in {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000030, 'raffle_free', 'Free');
INSERT INTO s_multi_language (id, key, text) VALUES (27000031, 'raffle_news', '{0} won {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000032, 'raffle_not_enough', 'You do not have enough diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (27000033, 'receive_stamina_success', 'You got {0} stamina');
INSERT INTO s_multi_language (id, key, text) VALUES (27000034, 'sign_already', 'You have signed in today');
INSERT INTO s_multi_language (id, key, text) VALUES (27000035, 'sign_month', 'Sign-in of month {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (27000036, 'vip_page', 'VIP {0} gift');
INSERT INTO s_multi_language (id, key, text) VALUES (27000101, NULL, '60 diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (27000102, NULL, '300 diamonds');
INSERT INTO s_multi_language (id, key, text) VALUES (27000103, NULL, 'Month card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000104, NULL, 'Silver card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000105, NULL, 'Gold card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000106, NULL, 'Diamond card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000110, NULL, 'Grants 10% more experience');
INSERT INTO s_multi_language (id, key, text) VALUES (27000111, NULL, 'Grants 20% more experience');
INSERT INTO s_multi_language (id, key, text) VALUES (27000112, NULL, 'Grants 30% more experience');
INSERT INTO s_multi_language (id, key, text) VALUES (27000113, NULL, 'One more free draw a day');
INSERT INTO s_multi_language (id, key, text) VALUES (27000120, NULL, 'Silver privilege card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000121, NULL, 'Gold privilege card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000122, NULL, 'Diamond privilege card');
INSERT INTO s_multi_language (id, key, text) VALUES (27000201, NULL, 'Items');
INSERT INTO s_multi_language (id, key, text) VALUES (27000202, NULL, 'Gems');
INSERT INTO s_multi_language (id, key, text) VALUES (27000211, NULL, 'Potion');
INSERT INTO s_multi_language (id, key, text) VALUES (27000212, NULL, 'Scroll');
INSERT INTO s_multi_language (id, key, text) VALUES (27000213, NULL, 'Ruby');
INSERT INTO s_multi_language (id, key, text) VALUES (27000214, NULL, 'Reach level {0}');
INSERT INTO s_config_info (id, name, type, number) VALUES (2701, 'shop_filter_arena', 'int', '2');
INSERT INTO s_config_info (id, name, type, number) VALUES (2702, 'daily_stamina_value', 'int', '60');
INSERT INTO s_config_info (id, name, type, number) VALUES (2703, 'daily_stamina_time', 'string', '12-14;18-20');
INSERT INTO s_config_info (id, name, type, number) VALUES (2704, 'activity_fund_require_vip', 'int', '3');
INSERT INTO s_config_info (id, name, type, number) VALUES (2705, 'activity_fund_require_diamond', 'int', '1000');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (1, 0.99, 6, 'recharge.60', '27000101', 0, 1, 60, 6, 'recharge_1');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (2, 4.99, 30, 'recharge.300', '27000102', 0, 1, 300, 30, 'recharge_2');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (3, 3.99, 25, 'recharge.month', '27000103', 0, 2, 100, 0, 'recharge_month');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (4, 0.99, 6, 'privileged.1', '27000104', 0, 3, 0, 0, '');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (5, 2.99, 18, 'privileged.2', '27000105', 0, 3, 0, 0, '');
INSERT INTO s_recharge_info (id, cost1, cost, bundleid, name, productdesc, type, diamond, extra, icon) VALUES (6, 4.99, 30, 'privileged.3', '27000106', 0, 3, 0, 0, '');
INSERT INTO s_privileged_info (id, buyid, time, text_top, text) VALUES (1, 4, 30, 27000120, '27000110');
INSERT INTO s_privileged_info (id, buyid, time, text_top, text) VALUES (2, 5, 30, 27000121, '27000111,27000113');
INSERT INTO s_privileged_info (id, buyid, time, text_top, text) VALUES (3, 6, 30, 27000122, '27000112,27000113');
INSERT INTO s_vip_info (id, samsara, value) VALUES (0, '', 10);
INSERT INTO s_vip_info (id, samsara, value) VALUES (1, '', 100);
INSERT INTO s_vip_info (id, samsara, value) VALUES (2, '', 300);
INSERT INTO s_vip_info (id, samsara, value) VALUES (3, '', 1000);
INSERT INTO s_vip_info (id, samsara, value) VALUES (4, '', 3000);
INSERT INTO s_vip_info (id, samsara, value) VALUES (5, '', 0);
INSERT INTO s_item_info (id, quality, icon, name) VALUES (27001, 1, 'item_potion', 27000211);
INSERT INTO s_item_info (id, quality, icon, name) VALUES (27002, 2, 'item_scroll', 27000212);
INSERT INTO s_item_info (id, quality, icon, name) VALUES (27003, 4, 'item_ruby', 27000213);
INSERT INTO s_treasure_huodong_info (id, type) VALUES (1, 3);

-- guild

-- pvp

-- pve

-- events
