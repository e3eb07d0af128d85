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

-- pets

-- cards

-- shop

-- guild

-- pvp

-- pve

-- events
