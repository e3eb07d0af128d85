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
CREATE TABLE s_role_skill_data_info (id INTEGER PRIMARY KEY, icon TEXT, costType INTEGER, costValue INTEGER, energyMax INTEGER, energyInterval INTEGER, durationMP INTEGER, name INTEGER, describe INTEGER, career INTEGER, skillGroup INTEGER);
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
CREATE TABLE s_resources_info (id INTEGER PRIMARY KEY, name INTEGER);
CREATE TABLE s_stronger_info (id INTEGER PRIMARY KEY, requireLevel INTEGER, tab INTEGER, tabName INTEGER, title INTEGER, description INTEGER, icon TEXT, function TEXT);

-- tables of looks
CREATE TABLE s_equip_xinshou_info (id INTEGER PRIMARY KEY, profession INTEGER, skill1 INTEGER, skill2 INTEGER, skill3 INTEGER, skill4 INTEGER);
CREATE TABLE s_exp_info (id INTEGER PRIMARY KEY, exp INTEGER);
CREATE TABLE s_expression_info (id INTEGER PRIMARY KEY, requireCareer INTEGER, stepNum INTEGER, name INTEGER, icon TEXT, num INTEGER, costCoin INTEGER, costDiamond INTEGER, properties TEXT, propertiesValue TEXT, growValue TEXT);
CREATE TABLE s_jingling_info (id INTEGER PRIMARY KEY, name INTEGER);
CREATE TABLE s_menu_info (id INTEGER PRIMARY KEY, function TEXT, area INTEGER, name INTEGER, icon TEXT, special_name TEXT, hint_type INTEGER, battle_display INTEGER, isAlwayShow INTEGER, animation INTEGER);
CREATE TABLE s_skill_rune_info (id INTEGER PRIMARY KEY, runeId INTEGER, skillId INTEGER, costItem INTEGER, costNum INTEGER, odds INTEGER, oddsAdd INTEGER);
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
CREATE TABLE s_wing_info (id INTEGER PRIMARY KEY, model_id INTEGER, name INTEGER, stage INTEGER, requireLevel INTEGER, costCoin INTEGER, properties TEXT, propertiesValue TEXT);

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
INSERT INTO s_config_info (id, name, type, number) VALUES (909901, 'words_active_soul', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (909902, 'words_growth_gold', 'int', '1000');
INSERT INTO s_config_info (id, name, type, number) VALUES (909903, 'words_growth_soul', 'int', '5');
INSERT INTO s_config_info (id, name, type, number) VALUES (909904, 'words_max_property', 'int', '3');
INSERT INTO s_config_info (id, name, type, number) VALUES (909905, 'words_orange_stars', 'int', '3');
INSERT INTO s_config_info (id, name, type, number) VALUES (909906, 'words_diligence_soul', 'int', '5');
INSERT INTO s_config_info (id, name, type, number) VALUES (909907, 'stamina_buy_value', 'int', '60');
INSERT INTO s_config_info (id, name, type, number) VALUES (909908, 'stamina_buy_cost', 'string', '20,40,80');
INSERT INTO s_config_info (id, name, type, number) VALUES (909909, 'stamina_buy_limit', 'string', '2,3,4,6');
INSERT INTO s_config_info (id, name, type, number) VALUES (909910, 'package_download_level', 'int', '30');
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (909901, 909901, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (909901, NULL, 'Attack');
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (909902, 909902, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (909902, NULL, 'Defence');
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (909903, 909903, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (909903, NULL, 'Health');
INSERT INTO s_expression_info (id, requireCareer, stepNum, name, icon, num, costCoin, costDiamond, properties, propertiesValue, growValue) VALUES (909921, 1, 1, 909921, 'trump_role_1', 5, 500, 20, '909901,909903', '40,200', '8,40');
INSERT INTO s_expression_info (id, requireCareer, stepNum, name, icon, num, costCoin, costDiamond, properties, propertiesValue, growValue) VALUES (909922, 1, 2, 909922, 'trump_role_2', 8, 1000, 30, '909901,909903', '90,450', '10,50');
INSERT INTO s_expression_info (id, requireCareer, stepNum, name, icon, num, costCoin, costDiamond, properties, propertiesValue, growValue) VALUES (909923, 5, 1, 909923, 'trump_pet_1', 5, 400, 20, '909901,909902', '30,20', '6,4');
INSERT INTO s_expression_info (id, requireCareer, stepNum, name, icon, num, costCoin, costDiamond, properties, propertiesValue, growValue) VALUES (909924, 5, 2, 909924, 'trump_pet_2', 8, 800, 30, '909901,909902', '70,45', '8,5');
INSERT INTO s_multi_language (id, key, text) VALUES (909921, NULL, 'Bronze Gourd');
INSERT INTO s_multi_language (id, key, text) VALUES (909922, NULL, 'Jade Gourd');
INSERT INTO s_multi_language (id, key, text) VALUES (909923, NULL, 'Beast Bell');
INSERT INTO s_multi_language (id, key, text) VALUES (909924, NULL, 'Spirit Bell');
INSERT INTO s_wing_info (id, model_id, name, stage, requireLevel, costCoin, properties, propertiesValue) VALUES (1, 101, 909931, 1, 10, 0, '909901,909903', '20,100');
INSERT INTO s_wing_info (id, model_id, name, stage, requireLevel, costCoin, properties, propertiesValue) VALUES (2, 101, 909932, 1, 10, 2000, '909901,909903', '35,180');
INSERT INTO s_wing_info (id, model_id, name, stage, requireLevel, costCoin, properties, propertiesValue) VALUES (3, 101, 909933, 1, 10, 3000, '909901,909903', '50,260');
INSERT INTO s_wing_info (id, model_id, name, stage, requireLevel, costCoin, properties, propertiesValue) VALUES (4, 101, 909934, 2, 10, 6000, '909901,909903', '80,400');
INSERT INTO s_wing_info (id, model_id, name, stage, requireLevel, costCoin, properties, propertiesValue) VALUES (5, 101, 909935, 2, 10, 8000, '909901,909903', '110,550');
INSERT INTO s_multi_language (id, key, text) VALUES (909931, NULL, 'Feather Wings');
INSERT INTO s_multi_language (id, key, text) VALUES (909932, NULL, 'Feather Wings +1');
INSERT INTO s_multi_language (id, key, text) VALUES (909933, NULL, 'Feather Wings +2');
INSERT INTO s_multi_language (id, key, text) VALUES (909934, NULL, 'Cloud Wings');
INSERT INTO s_multi_language (id, key, text) VALUES (909935, NULL, 'Cloud Wings +1');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909941, 'skill_cleave', 1, 10, 0, 0, 0, 909941, 909942, 1, 1);
INSERT INTO s_multi_language (id, key, text) VALUES (909941, NULL, 'Cleave');
INSERT INTO s_multi_language (id, key, text) VALUES (909942, NULL, 'A wide blow at the enemies ahead.');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909942, 'skill_whirlwind', 1, 10, 0, 0, 0, 909943, 909944, 1, 1);
INSERT INTO s_multi_language (id, key, text) VALUES (909943, NULL, 'Whirlwind');
INSERT INTO s_multi_language (id, key, text) VALUES (909944, NULL, 'Spins and strikes all around.');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909943, 'skill_roar', 1, 10, 0, 0, 0, 909945, 909946, 1, 2);
INSERT INTO s_multi_language (id, key, text) VALUES (909945, NULL, 'Roar');
INSERT INTO s_multi_language (id, key, text) VALUES (909946, NULL, 'A roar that weakens the enemies near.');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909944, 'skill_ironskin', 1, 10, 0, 0, 0, 909947, 909948, 1, 2);
INSERT INTO s_multi_language (id, key, text) VALUES (909947, NULL, 'Iron Skin');
INSERT INTO s_multi_language (id, key, text) VALUES (909948, NULL, 'Takes less damage for a while.');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909945, 'rune_bleed', 1, 10, 0, 0, 0, 909949, 909950, 0, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (909949, NULL, 'Cleave: Bleed');
INSERT INTO s_multi_language (id, key, text) VALUES (909950, NULL, 'Cleave makes its targets bleed.');
INSERT INTO s_role_skill_data_info (id, icon, costType, costValue, energyMax, energyInterval, durationMP, name, describe, career, skillGroup) VALUES (909946, 'rune_stun', 1, 10, 0, 0, 0, 909951, 909952, 0, 0);
INSERT INTO s_multi_language (id, key, text) VALUES (909951, NULL, 'Cleave: Stun');
INSERT INTO s_multi_language (id, key, text) VALUES (909952, NULL, 'Cleave stuns its targets.');
INSERT INTO s_equip_xinshou_info (id, profession, skill1, skill2, skill3, skill4) VALUES (909941, 1, 909941, 909943, 909942, 909944);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909971, 1, 1, 500, 10);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909972, 1, 2, 1000, 20);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909973, 1, 3, 1500, 30);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909974, 1, 4, 2000, 40);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909975, 1, 5, 2500, 50);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909981, 2, 1, 500, 10);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909982, 2, 2, 1000, 20);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909983, 2, 3, 1500, 30);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909984, 2, 4, 2000, 40);
INSERT INTO s_skill_upgrade_info (id, type, level, costGold, costEssence) VALUES (909985, 2, 5, 2500, 50);
INSERT INTO s_skill_rune_info (id, runeId, skillId, costItem, costNum, odds, oddsAdd) VALUES (909945, 909945, 909941, 909975, 2, 50, 10);
INSERT INTO s_skill_rune_info (id, runeId, skillId, costItem, costNum, odds, oddsAdd) VALUES (909946, 909946, 909941, 909975, 3, 40, 10);
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue) VALUES (909961, 1, 'Novice Hero', 909961, '909901', '10');
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue) VALUES (909962, 1, 'Dragon Slayer', 909962, '909901,909903', '20,100');
INSERT INTO s_title_info (id, type, describe2, describe3, properties, propertiesValue) VALUES (909963, 2, 'Beast Friend', 909963, '909902', '15');
INSERT INTO s_multi_language (id, key, text) VALUES (909961, NULL, 'Reached level 10.');
INSERT INTO s_multi_language (id, key, text) VALUES (909962, NULL, 'Defeated the dragon of the old mine.');
INSERT INTO s_multi_language (id, key, text) VALUES (909963, NULL, 'Raised a pet to level 20.');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, requireCareer, properties, propertiesValue) VALUES (909971, 3, 'fashion_weapon_1', 909971, 1, 9, 1, '909901', '30');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, requireCareer, properties, propertiesValue) VALUES (909972, 4, 'fashion_weapon_2', 909972, 1, 9, 1, '909901,909903', '50,200');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, requireCareer, properties, propertiesValue) VALUES (909973, 3, 'fashion_chest_1', 909973, 2, 9, 1, '909902', '25');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, requireCareer, properties, propertiesValue) VALUES (909974, 4, 'fashion_chest_2', 909974, 2, 9, 1, '909902,909903', '40,300');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, requireCareer, properties, propertiesValue) VALUES (909975, 3, 'item_rune_stone', 909975, 0, 5, 0, '', '');
INSERT INTO s_multi_language (id, key, text) VALUES (909971, NULL, 'Lion Blade');
INSERT INTO s_multi_language (id, key, text) VALUES (909972, NULL, 'Phoenix Blade');
INSERT INTO s_multi_language (id, key, text) VALUES (909973, NULL, 'Scholar Robe');
INSERT INTO s_multi_language (id, key, text) VALUES (909974, NULL, 'Dragon Robe');
INSERT INTO s_multi_language (id, key, text) VALUES (909975, NULL, 'Rune Stone');
INSERT INTO s_multi_language (id, key, text) VALUES (700426, NULL, 'This title has run out.');
INSERT INTO s_multi_language (id, key, text) VALUES (909701, NULL, 'Lv {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909702, NULL, 'VIP {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909703, NULL, '{0}: {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909704, NULL, 'Power {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909705, NULL, '{0} days left');
INSERT INTO s_multi_language (id, key, text) VALUES (909706, NULL, 'No time limit');
INSERT INTO s_multi_language (id, key, text) VALUES (909711, NULL, 'Equipment');
INSERT INTO s_multi_language (id, key, text) VALUES (909712, NULL, 'Skills');
INSERT INTO s_multi_language (id, key, text) VALUES (909713, NULL, 'Pets');
INSERT INTO s_multi_language (id, key, text) VALUES (909714, NULL, 'Wings');
INSERT INTO s_multi_language (id, key, text) VALUES (909715, NULL, 'Artifact');
INSERT INTO s_multi_language (id, key, text) VALUES (909716, NULL, 'Titles');
INSERT INTO s_multi_language (id, key, text) VALUES (909717, NULL, 'Costumes');
INSERT INTO s_multi_language (id, key, text) VALUES (909721, NULL, 'Growth titles');
INSERT INTO s_multi_language (id, key, text) VALUES (909722, NULL, 'Pet titles');
INSERT INTO s_multi_language (id, key, text) VALUES (909731, NULL, 'Buys left today: {0}/{1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909732, NULL, 'No stamina buys are left today.');
INSERT INTO s_multi_language (id, key, text) VALUES (909733, NULL, 'Your stamina is full.');
INSERT INTO s_multi_language (id, key, text) VALUES (909741, NULL, 'The pet has joined you.');
INSERT INTO s_multi_language (id, key, text) VALUES (909751, NULL, 'Download the rest of the game ({0} MB)?');
INSERT INTO s_multi_language (id, key, text) VALUES (909801, NULL, 'Not enough gold.');
INSERT INTO s_multi_language (id, key, text) VALUES (909802, NULL, 'Not enough diamonds.');
INSERT INTO s_multi_language (id, key, text) VALUES (909803, NULL, 'This artifact is at its highest step.');
INSERT INTO s_multi_language (id, key, text) VALUES (909804, NULL, 'Step {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909805, NULL, 'Infusions {0}/{1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909806, NULL, 'Diamond infusions today: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909807, NULL, 'Arena level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909808, NULL, 'Daily reward: {0} souls');
INSERT INTO s_multi_language (id, key, text) VALUES (909821, NULL, 'Wings open at level {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (909822, NULL, 'Your wings are at the highest level.');
INSERT INTO s_multi_language (id, key, text) VALUES (909823, NULL, 'Wings upgraded: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909831, NULL, 'In use');
INSERT INTO s_multi_language (id, key, text) VALUES (909832, NULL, 'Locked');
INSERT INTO s_multi_language (id, key, text) VALUES (909833, NULL, 'Upgrade: {0} gold, {1} essence');
INSERT INTO s_multi_language (id, key, text) VALUES (909834, NULL, 'Unlock the skill to use its runes.');
INSERT INTO s_multi_language (id, key, text) VALUES (909835, NULL, 'Rune chips: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909836, NULL, 'This group is not open yet.');
INSERT INTO s_multi_language (id, key, text) VALUES (909837, NULL, 'This group is at its highest level.');
INSERT INTO s_multi_language (id, key, text) VALUES (909838, NULL, 'Not enough gold or essence.');
INSERT INTO s_multi_language (id, key, text) VALUES (909839, NULL, 'Activate the runes before it first.');
INSERT INTO s_multi_language (id, key, text) VALUES (909840, NULL, '{0}/{1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909841, NULL, 'Success rate {0}%');
INSERT INTO s_multi_language (id, key, text) VALUES (909842, NULL, 'Not enough rune stones.');
INSERT INTO s_multi_language (id, key, text) VALUES (909843, NULL, 'Rune activated.');
INSERT INTO s_multi_language (id, key, text) VALUES (909844, NULL, 'The activation failed; the next try has better odds.');
INSERT INTO s_multi_language (id, key, text) VALUES (909845, NULL, 'Use');
INSERT INTO s_multi_language (id, key, text) VALUES (909846, NULL, 'Take off');
INSERT INTO s_multi_language (id, key, text) VALUES (909851, NULL, 'Chart {0}: {1}/{2} stars lit');
INSERT INTO s_multi_language (id, key, text) VALUES (909852, NULL, 'Star {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909853, NULL, '{0} +{1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909854, NULL, '{0} +{1} (locked)');
INSERT INTO s_multi_language (id, key, text) VALUES (909855, NULL, 'Orange reward at {0} stars');
INSERT INTO s_multi_language (id, key, text) VALUES (909856, NULL, 'All orange rewards taken');
INSERT INTO s_multi_language (id, key, text) VALUES (909857, NULL, 'Area {0}: {1}');
INSERT INTO s_multi_language (id, key, text) VALUES (909858, NULL, 'Every star of this chart is lit.');
INSERT INTO s_multi_language (id, key, text) VALUES (909859, NULL, 'Not enough word souls.');
INSERT INTO s_multi_language (id, key, text) VALUES (909860, NULL, 'Light a star first.');
INSERT INTO s_multi_language (id, key, text) VALUES (909861, NULL, 'The stars properties have grown.');
INSERT INTO s_multi_language (id, key, text) VALUES (909862, NULL, 'Training +{0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909863, NULL, 'A new star is lit.');
INSERT INTO s_multi_language (id, key, text) VALUES (909864, NULL, 'Orange reward taken.');
INSERT INTO s_multi_language (id, key, text) VALUES (909865, NULL, 'Every property is locked.');
INSERT INTO s_multi_language (id, key, text) VALUES (909866, NULL, 'This star has all its properties.');
INSERT INTO s_multi_language (id, key, text) VALUES (909867, NULL, 'Light {0} stars to take this reward.');
INSERT INTO s_multi_language (id, key, text) VALUES (909868, NULL, 'This star has no property yet.');


-- pets

-- cards

-- shop

-- guild

-- pvp

-- pve

-- events
