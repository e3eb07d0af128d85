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
CREATE TABLE s_title_info (id INTEGER PRIMARY KEY, type INTEGER, describe2 TEXT, describe3 INTEGER, properties TEXT, propertiesValue TEXT, condition INTEGER);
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
CREATE TABLE s_resources_info (id INTEGER PRIMARY KEY, name INTEGER, icon TEXT);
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
CREATE TABLE s_card_partner_info (id INTEGER PRIMARY KEY, quality INTEGER, partnerType INTEGER, strengthenLevelUp INTEGER, cardModel TEXT, cardBackground TEXT, starNum INTEGER, starIcon TEXT, gold INTEGER, name INTEGER);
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
CREATE TABLE s_samsara_tower_floor (id INTEGER PRIMARY KEY, refreshDelay INTEGER, timeLimit INTEGER, icon TEXT);

-- start
INSERT INTO s_config_info (id, name, type, number) VALUES (1, 'createcharactersound', 'string', 'createcharacter');
INSERT INTO s_config_info (id, name, type, number) VALUES (2, 'loginSound', 'string', 'login');

-- signin
INSERT INTO s_multi_language (id, key, text) VALUES (700323, NULL, 'Version {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (700324, NULL, 'This account is locked until {0}/{1}/{2} {3}:{4}.');
INSERT INTO s_multi_language (id, key, text) VALUES (700542, NULL, 'Sign-in failed. Please try again.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000041, NULL, 'Last set on {0}/{1}/{2} {3}:{4}:{5}');
INSERT INTO s_multi_language (id, key, text) VALUES (900001, NULL, 'Please enter your account name.');
INSERT INTO s_multi_language (id, key, text) VALUES (900002, NULL, 'Please enter your password.');
INSERT INTO s_multi_language (id, key, text) VALUES (900003, NULL, 'Please enter the password again.');
INSERT INTO s_multi_language (id, key, text) VALUES (900004, NULL, 'The two passwords do not match.');
INSERT INTO s_multi_language (id, key, text) VALUES (900005, NULL, 'Please enter a name for your character.');
INSERT INTO s_multi_language (id, key, text) VALUES (900101, NULL, 'Could not reach the server. Please check your connection.');
INSERT INTO s_multi_language (id, key, text) VALUES (900102, NULL, 'This device has no id, so it cannot sign in.');
INSERT INTO s_multi_language (id, key, text) VALUES (900103, NULL, 'Servers');
INSERT INTO s_multi_language (id, key, text) VALUES (900104, NULL, 'The account has been carried over to this device.');
INSERT INTO s_multi_language (id, key, text) VALUES (900105, NULL, 'Delete {0}? This cannot be undone.');
INSERT INTO s_multi_language (id, key, text) VALUES (900106, NULL, 'Password saved.');
INSERT INTO s_multi_language (id, key, text) VALUES (900111, NULL, 'Monkey');
INSERT INTO s_multi_language (id, key, text) VALUES (900112, NULL, 'Demon fox');
INSERT INTO s_multi_language (id, key, text) VALUES (900113, NULL, 'Jade rabbit');
INSERT INTO s_multi_language (id, key, text) VALUES (900114, NULL, 'Mad bull');
INSERT INTO s_multi_language (id, key, text) VALUES (900201, NULL, 'Wrong account name or password.');
INSERT INTO s_multi_language (id, key, text) VALUES (900202, NULL, 'This account name is already taken.');
INSERT INTO s_multi_language (id, key, text) VALUES (900203, NULL, 'No account has this id and password.');
INSERT INTO s_multi_language (id, key, text) VALUES (900301, 'server_status_1', 'Open');
INSERT INTO s_multi_language (id, key, text) VALUES (900303, 'server_status_3', 'New');

-- world

-- social

-- tasks

-- items

-- looks
INSERT INTO s_exp_info (id, exp) VALUES (1, 100);
INSERT INTO s_exp_info (id, exp) VALUES (2, 250);
INSERT INTO s_exp_info (id, exp) VALUES (3, 450);
INSERT INTO s_exp_info (id, exp) VALUES (4, 700);
INSERT INTO s_exp_info (id, exp) VALUES (5, 1000);
INSERT INTO s_exp_info (id, exp) VALUES (6, 1400);
INSERT INTO s_exp_info (id, exp) VALUES (7, 1900);
INSERT INTO s_exp_info (id, exp) VALUES (8, 2500);
INSERT INTO s_exp_info (id, exp) VALUES (9, 3200);
INSERT INTO s_exp_info (id, exp) VALUES (10, 4000);
INSERT INTO s_exp_info (id, exp) VALUES (11, 4900);
INSERT INTO s_exp_info (id, exp) VALUES (12, 5900);
INSERT INTO s_exp_info (id, exp) VALUES (13, 7000);
INSERT INTO s_exp_info (id, exp) VALUES (14, 8200);
INSERT INTO s_exp_info (id, exp) VALUES (15, 9500);
INSERT INTO s_exp_info (id, exp) VALUES (16, 10900);
INSERT INTO s_exp_info (id, exp) VALUES (17, 12400);
INSERT INTO s_exp_info (id, exp) VALUES (18, 14000);
INSERT INTO s_exp_info (id, exp) VALUES (19, 15700);
INSERT INTO s_exp_info (id, exp) VALUES (20, 17500);
INSERT INTO s_jingling_info (id, name) VALUES (1, 909530);
INSERT INTO s_resources_info (id, name) VALUES (20, 909520);
INSERT INTO s_resources_info (id, name) VALUES (21, 909521);
INSERT INTO s_resources_info (id, name) VALUES (23, 909523);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (101, 'Activity', 0, 909541, 'menu_activity', '', 0, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (102, 'mail', 0, 909542, 'menu_mail', '', 1, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (201, 'equip', 1, 909543, 'menu_equip', '', 0, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (202, 'skill', 1, 909544, 'menu_skill', '', 0, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (203, 'pet', 1, 909545, 'menu_pet', '', 0, 0, 1, 1);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (301, 'friend', 2, 909546, 'menu_friend', '', 0, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (302, 'guild', 2, 909547, 'menu_guild', '', 0, 0, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (401, 'dailytask', 3, 909548, 'menu_dailytask', '', 0, 1, 1, 0);
INSERT INTO s_menu_info (id, function, area, name, icon, special_name, hint_type, battle_display, isAlwayShow, animation) VALUES (501, 'secretShop', 5, 909549, 'menu_secretshop', '', 0, 1, 1, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (8000315, NULL, '{0} has appeared!');
INSERT INTO s_multi_language (id, key, text) VALUES (909501, 'obtain_tip', '{0} +{1} (now {2})');
INSERT INTO s_multi_language (id, key, text) VALUES (909502, 'obtain_exp', 'Experience +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909503, 'obtain_coin', 'Gold +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909504, 'obtain_diamond', 'Diamonds +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909505, 'obtain_essence', 'Essence +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909506, 'obtain_denounce', 'Infamy +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909507, 'obtain_pet_soul', 'Pet soul +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909508, 'obtain_words_soul', 'Word soul +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909509, 'obtain_cross_experience', 'Cross-server experience +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909510, 'obtain_stamina', 'Stamina +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909511, 'obtain_crystal', 'Crystal +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909512, 'appreciate_feedback', 'Thank you for your feedback.');
INSERT INTO s_multi_language (id, key, text) VALUES (909513, 'hint_privileged_card_award0', 'Weekly card: {0} diamonds received.');
INSERT INTO s_multi_language (id, key, text) VALUES (909514, 'hint_privileged_card_award1', 'Monthly card: {0} diamonds received.');
INSERT INTO s_multi_language (id, key, text) VALUES (909515, 'hint_privileged_card_award2', 'Lifetime card: {0} diamonds received.');
INSERT INTO s_multi_language (id, key, text) VALUES (909520, NULL, 'Spirit');
INSERT INTO s_multi_language (id, key, text) VALUES (909521, NULL, 'Spirit fragments');
INSERT INTO s_multi_language (id, key, text) VALUES (909523, NULL, 'Boss stamina');
INSERT INTO s_multi_language (id, key, text) VALUES (909530, NULL, 'A golden spirit');
INSERT INTO s_multi_language (id, key, text) VALUES (909541, NULL, 'Online award');
INSERT INTO s_multi_language (id, key, text) VALUES (909542, NULL, 'Mail');
INSERT INTO s_multi_language (id, key, text) VALUES (909543, NULL, 'Equipment');
INSERT INTO s_multi_language (id, key, text) VALUES (909544, NULL, 'Skills');
INSERT INTO s_multi_language (id, key, text) VALUES (909545, NULL, 'Pets');
INSERT INTO s_multi_language (id, key, text) VALUES (909546, NULL, 'Friends');
INSERT INTO s_multi_language (id, key, text) VALUES (909547, NULL, 'Guild');
INSERT INTO s_multi_language (id, key, text) VALUES (909548, NULL, 'Daily tasks');
INSERT INTO s_multi_language (id, key, text) VALUES (909549, NULL, 'Secret shop');

-- pets

-- cards
INSERT INTO s_card_draw_info (id, txt, costGold) VALUES (1, 24000001, 1000);
INSERT INTO s_card_draw_info (id, txt, costGold) VALUES (2, 24000002, 2000);
INSERT INTO s_card_draw_info (id, txt, costGold) VALUES (3, 24000003, 5000);
INSERT INTO s_card_draw_info (id, txt, costGold) VALUES (4, 24000004, 0);
INSERT INTO s_card_draw_info (id, txt, costGold) VALUES (5, 24000005, 0);
INSERT INTO s_card_partner_info (id, quality, partnerType, strengthenLevelUp, cardModel, cardBackground, starNum, starIcon, gold, name) VALUES (1001, 1, 1, 10, 'partner_1001', 'card_bg_1', 1, 'card_star', 0, 24000011);
INSERT INTO s_card_partner_info (id, quality, partnerType, strengthenLevelUp, cardModel, cardBackground, starNum, starIcon, gold, name) VALUES (1002, 2, 2, 20, 'partner_1002', 'card_bg_2', 2, 'card_star', 0, 24000012);
INSERT INTO s_card_partner_info (id, quality, partnerType, strengthenLevelUp, cardModel, cardBackground, starNum, starIcon, gold, name) VALUES (1003, 3, 1, 30, 'partner_1003', 'card_bg_3', 3, 'card_star', 0, 24000013);
INSERT INTO s_card_partner_info (id, quality, partnerType, strengthenLevelUp, cardModel, cardBackground, starNum, starIcon, gold, name) VALUES (1011, 2, 1, 20, 'partner_1011', 'card_bg_2', 2, 'card_star', 0, 24000014);
INSERT INTO s_card_partner_info (id, quality, partnerType, strengthenLevelUp, cardModel, cardBackground, starNum, starIcon, gold, name) VALUES (9001, 1, 0, 0, 'card_gold', 'card_bg_1', 1, 'card_star', 500, 24000015);
INSERT INTO s_illustration_info (id, text, image, ogg, time) VALUES (1, 24000031, '', 'illustration_voice_1', 2);
INSERT INTO s_illustration_info (id, text, image, ogg, time) VALUES (2, 0, 'illustration_2', 'illustration_voice_2', 2);
INSERT INTO s_config_info (id, name, type, number) VALUES (21002, 'supertao_banquet_diamond', 'int', '100');
INSERT INTO s_multi_language (id, key, text) VALUES (10156, NULL, 'Not enough gold.');
INSERT INTO s_multi_language (id, key, text) VALUES (10159, NULL, 'Not enough diamonds.');
INSERT INTO s_multi_language (id, key, text) VALUES (10267, NULL, 'The table is full: take the cards first.');
INSERT INTO s_multi_language (id, key, text) VALUES (12033, NULL, 'No card could be taken: the partner list is full.');
INSERT INTO s_multi_language (id, key, text) VALUES (24000001, NULL, 'Coin banquet');
INSERT INTO s_multi_language (id, key, text) VALUES (24000002, NULL, 'Diamond banquet');
INSERT INTO s_multi_language (id, key, text) VALUES (24000003, NULL, 'Miracle banquet');
INSERT INTO s_multi_language (id, key, text) VALUES (24000004, NULL, 'Peach banquet');
INSERT INTO s_multi_language (id, key, text) VALUES (24000005, NULL, 'Grand peach banquet');
INSERT INTO s_multi_language (id, key, text) VALUES (24000011, NULL, 'Fox spirit');
INSERT INTO s_multi_language (id, key, text) VALUES (24000012, NULL, 'Stone guard');
INSERT INTO s_multi_language (id, key, text) VALUES (24000013, NULL, 'Wind dancer');
INSERT INTO s_multi_language (id, key, text) VALUES (24000014, NULL, 'Fox sage');
INSERT INTO s_multi_language (id, key, text) VALUES (24000015, NULL, 'Gold purse');
INSERT INTO s_multi_language (id, key, text) VALUES (24000021, 'card_no_material', 'Pick a partner to use up first.');
INSERT INTO s_multi_language (id, key, text) VALUES (24000022, 'card_level_max', 'This partner is at its level limit.');
INSERT INTO s_multi_language (id, key, text) VALUES (24000031, NULL, 'Long ago, the partners came down from the mountain.');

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
INSERT INTO s_config_info (id, name, type, number) VALUES (880001, 'camera_rotation_pvp', 'string', '40,180,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (880002, 'camera_fieldOfView_pvp', 'float', '40');
INSERT INTO s_config_info (id, name, type, number) VALUES (880003, 'camera_rotation_pve', 'string', '45,180,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (880004, 'camera_fieldOfView_pve', 'float', '45');
INSERT INTO s_config_info (id, name, type, number) VALUES (880005, 'war_time', 'int', '5');
INSERT INTO s_scene_list (id, scene) VALUES (801, 'obsidian_pvp01');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh) VALUES (880001, 4, 'icon_contest_box', 880101, 1, 2, 'contest_box');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh) VALUES (880002, 3, 'icon_contest_medal', 880102, 1, 2, 'contest_medal');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880011, 5, 'icon_hou_head', 880171, 1, 1, 'hou_head_01', 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880012, 3, 'icon_hou_chest', 880172, 2, 1, 'hou_chest_01', 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880013, 3, 'icon_hou_ring', 880173, 3, 1, 'hou_ring_01', 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880014, 3, 'icon_hou_shoes', 880174, 4, 1, 'hou_shoes_01', 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880015, 3, 'icon_hou_necklace', 880175, 5, 1, 'hou_necklace_01', 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, mesh, requireCareer) VALUES (880016, 5, 'icon_hou_weapon', 880176, 6, 1, 'hou_weapon_01', 1);
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (880001, '', '', '', '', '5,880001,3');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (880002, '', '', '', '', '5,880002,20');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (880003, '', '', '', '', '5,880001,1');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (880004, '', '', '', '', '5,880002,10');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (880005, '', '', '', '', '5,880002,5');
INSERT INTO s_pvp_biwu_info (id, allwin_number, multi_language, title) VALUES (1, 5, 880111, '880001,880002');
INSERT INTO s_pvp_biwu_info (id, allwin_number, multi_language, title) VALUES (2, 8, 880112, '880001,880002');
INSERT INTO s_pvp_biwu_award_info (id, level_min, level_max, package) VALUES (1, 1, 1, '880001,880002');
INSERT INTO s_pvp_biwu_award_info (id, level_min, level_max, package) VALUES (2, 2, 3, '880003,880004');
INSERT INTO s_pvp_biwu_award_info (id, level_min, level_max, package) VALUES (3, 4, 10, '880005');
INSERT INTO s_pvp_biwu_liansheng_info (id, multi_language, jifen) VALUES (3, 880121, 5);
INSERT INTO s_pvp_biwu_liansheng_info (id, multi_language, jifen) VALUES (5, 880121, 10);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880001, 5, 'title_contest_champion', 880131, '', '', 1);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880002, 5, 'title_contest_master', 880132, '', '', 2);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880003, 1, 'title_level_50', 880133, '', '', 50);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880004, 2, 'title_pet_first', 880134, '', '', 1);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880005, 3, 'title_equip_first', 880135, '', '', 1);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue, condition) VALUES (880006, 4, 'title_pve_first', 880136, '', '', 1);
INSERT INTO s_league_info (id, name, icon, integralMin) VALUES (1, 880141, 'league_bronze', 0);
INSERT INTO s_league_info (id, name, icon, integralMin) VALUES (2, 880142, 'league_silver', 100);
INSERT INTO s_league_info (id, name, icon, integralMin) VALUES (3, 880143, 'league_gold', 300);
INSERT INTO s_wing_info (id, model_id) VALUES (1, 101);
INSERT INTO s_multi_language (id, key, text) VALUES (700690, NULL, 'You beat {0}: +{1} points (fight {2})');
INSERT INTO s_multi_language (id, key, text) VALUES (700691, NULL, 'You lost to {0} (fight {1})');
INSERT INTO s_multi_language (id, key, text) VALUES (700692, NULL, 'Fight once today');
INSERT INTO s_multi_language (id, key, text) VALUES (700693, NULL, 'Win once today');
INSERT INTO s_multi_language (id, key, text) VALUES (700694, NULL, 'Win {0} fights today');
INSERT INTO s_multi_language (id, key, text) VALUES (700696, NULL, 'Tournament rules: win fights to earn points; the best of each group get rank rewards.');
INSERT INTO s_multi_language (id, key, text) VALUES (880101, NULL, 'Contest chest');
INSERT INTO s_multi_language (id, key, text) VALUES (880102, NULL, 'Contest medal');
INSERT INTO s_multi_language (id, key, text) VALUES (880111, NULL, 'Group 1 (level 20-29)');
INSERT INTO s_multi_language (id, key, text) VALUES (880112, NULL, 'Group 2 (level 30-39)');
INSERT INTO s_multi_language (id, key, text) VALUES (880121, NULL, '{0} wins in a row: +{1} points');
INSERT INTO s_multi_language (id, key, text) VALUES (880141, NULL, 'Bronze league');
INSERT INTO s_multi_language (id, key, text) VALUES (880142, NULL, 'Silver league');
INSERT INTO s_multi_language (id, key, text) VALUES (880143, NULL, 'Gold league');
INSERT INTO s_multi_language (id, key, text) VALUES (880151, 'score', 'Points');
INSERT INTO s_multi_language (id, key, text) VALUES (880152, 'rankLevel', 'Level');
INSERT INTO s_multi_language (id, key, text) VALUES (880153, 'career', 'Class');
INSERT INTO s_multi_language (id, key, text) VALUES (880154, 'combat', 'Power');
INSERT INTO s_multi_language (id, key, text) VALUES (880155, 'phase', 'Phase');
INSERT INTO s_multi_language (id, key, text) VALUES (880156, 'matchName', 'League');
INSERT INTO s_multi_language (id, key, text) VALUES (880157, 'pet', 'Pet');
INSERT INTO s_multi_language (id, key, text) VALUES (880158, 'singleMatch', 'Single match');
INSERT INTO s_multi_language (id, key, text) VALUES (880159, 'teamMatch', 'Team match');
INSERT INTO s_multi_language (id, key, text) VALUES (880160, 'wanted', 'Wanted');
INSERT INTO s_multi_language (id, key, text) VALUES (880161, 'career_1', 'Monkey');
INSERT INTO s_multi_language (id, key, text) VALUES (880162, 'career_2', 'Tiger');
INSERT INTO s_multi_language (id, key, text) VALUES (880163, 'career_3', 'Bull');
INSERT INTO s_multi_language (id, key, text) VALUES (880164, 'career_4', 'Rabbit');
INSERT INTO s_multi_language (id, key, text) VALUES (10000154, NULL, '{0} kills');
INSERT INTO s_multi_language (id, key, text) VALUES (10000177, NULL, 'Leave the chaos battle now?');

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
