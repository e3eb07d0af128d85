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
CREATE TABLE s_task_info (id INTEGER PRIMARY KEY, rewardExp INTEGER, rewardGold INTEGER, rewardEssence INTEGER, rewardBuleDiamond INTEGER, rewardItem TEXT, name INTEGER, describe INTEGER, icon TEXT, acceptNpc INTEGER, acceptTalk TEXT, submitNpc INTEGER, submitTalk TEXT, star INTEGER, costStamina INTEGER);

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
CREATE TABLE s_resource_fuben_info (id INTEGER PRIMARY KEY, pvemap TEXT, name INTEGER, icon TEXT, description INTEGER, level INTEGER, dropItem INTEGER);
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
CREATE TABLE s_task_sub (id INTEGER PRIMARY KEY, taskId INTEGER, npcId INTEGER, duplicateId INTEGER, mapId INTEGER, outTalkType INTEGER, talk TEXT);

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
-- Configs: the daily tasks' open level, the experience tasks' daily limit and refresh price.
INSERT INTO s_config_info (id, name, type, number) VALUES (150001, 'open_dailytask_lv', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (150002, 'exp_task_daily_times', 'int', '11');
INSERT INTO s_config_info (id, name, type, number) VALUES (150003, 'exp_task_refresh_coin', 'int', '20');
-- Two town NPCs, task items (150202 a fragment), the task dungeon and the resource stages.
INSERT INTO s_npc_info (id, name, level, bornEffectTime) VALUES (15001, 150101, 30, 0);
INSERT INTO s_npc_info (id, name, level, bornEffectTime) VALUES (15002, 150102, 25, 0);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (150201, 2, 'icon_wolf_fang', 150111, 1, 5);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (150202, 3, 'icon_exp_scroll_piece', 150112, 1, 3);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (150203, 4, 'icon_coin_pouch', 150113, 1, 6);
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15041, 150141, 1, 1, 5, 'icon_15041');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15011, 150131, 1, 10, 6, 'icon_15011');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15012, 150132, 1, 12, 8, 'icon_15012');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15013, 150133, 1, 20, 10, 'icon_15013');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15021, 150134, 1, 8, 6, 'icon_15021');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15022, 150135, 1, 16, 8, 'icon_15022');
INSERT INTO s_pve_info (id, mapName, type, requiredLevel, costStamina, mapIcon) VALUES (15031, 150136, 1, 5, 6, 'icon_15031');
-- Resource dungeon kinds 1 (stones), 2 (coins), 3 (experience), as the activity list names them.
INSERT INTO s_resource_fuben_info (id, pvemap, name, icon, description, level, dropItem) VALUES (1, '15031', 150151, 'res_stone', 150161, 5, 150201);
INSERT INTO s_resource_fuben_info (id, pvemap, name, icon, description, level, dropItem) VALUES (2, '15021,15022', 150152, 'res_coin', 150162, 8, 150203);
INSERT INTO s_resource_fuben_info (id, pvemap, name, icon, description, level, dropItem) VALUES (3, '15011,15012,15013', 150153, 'res_exp', 150163, 15, 150202);
-- Tasks: main 1501 (a talk with 15002) and 1502 (the dungeon), branch 1511 (fangs) and 1512,
-- daily 1521-1523, experience 1531-1533.
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1501, 200, 500, 0, 10, '150201|2', 150401, 150451, '', 15001, '1501,1502', 15001, '1505', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1502, 300, 600, 20, 0, '', 150402, 150452, '', 15001, '', 15001, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1511, 120, 300, 0, 0, '150203|1', 150411, 150461, '', 15002, '', 15002, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1512, 150, 200, 0, 0, '', 150412, 150462, '', 15002, '', 15002, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1521, 100, 200, 0, 0, '150202|1', 150421, 150471, 'daily_dungeon', 0, '', 0, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1522, 100, 200, 0, 0, '150203|1,150201|3', 150422, 150472, 'daily_level', 0, '', 0, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1523, 80, 100, 0, 0, '150201|1', 150423, 150473, 'daily_talk', 0, '', 0, '', 0, 0);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1531, 400, 100, 0, 0, '', 150431, 150481, '', 0, '', 0, '', 2, 4);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1532, 600, 150, 0, 0, '', 150432, 150482, '', 0, '', 0, '', 3, 6);
INSERT INTO s_task_info (id, rewardExp, rewardGold, rewardEssence, rewardBuleDiamond, rewardItem, name, describe, icon, acceptNpc, acceptTalk, submitNpc, submitTalk, star, costStamina) VALUES (1533, 900, 200, 0, 0, '', 150433, 150483, '', 0, '', 0, '', 5, 8);
-- Steps: 1501's talk with 15002; 1512's talk on finishing a round of its dungeon.
INSERT INTO s_task_sub (id, taskId, npcId, duplicateId, mapId, outTalkType, talk) VALUES (1501, 1501, 15002, 0, 0, 0, '1503,1504');
INSERT INTO s_task_sub (id, taskId, npcId, duplicateId, mapId, outTalkType, talk) VALUES (1502, 1512, 0, 1504, 15041, 1, '1506');
-- Talk lines: npcIcon "0" and "-1" are the player's own portrait.
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1501, 'npc_elder', 150301, 'talk_elder');
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1502, '0', 150302, '');
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1503, 'npc_smith', 150303, 'talk_smith');
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1504, '-1', 150304, '');
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1505, 'npc_elder', 150305, 'talk_elder');
INSERT INTO s_task_dialogue_info (id, npcIcon, dialogueId, sound) VALUES (1506, 'npc_smith', 150306, '');
INSERT INTO s_multi_language (id, key, text) VALUES (150101, NULL, 'Elder Ma');
INSERT INTO s_multi_language (id, key, text) VALUES (150102, NULL, 'Smith Lu');
INSERT INTO s_multi_language (id, key, text) VALUES (150111, NULL, 'Wolf fang');
INSERT INTO s_multi_language (id, key, text) VALUES (150112, NULL, 'Experience scroll piece');
INSERT INTO s_multi_language (id, key, text) VALUES (150113, NULL, 'Coin pouch');
INSERT INTO s_multi_language (id, key, text) VALUES (150131, NULL, 'Training Grounds I');
INSERT INTO s_multi_language (id, key, text) VALUES (150132, NULL, 'Training Grounds II');
INSERT INTO s_multi_language (id, key, text) VALUES (150133, NULL, 'Training Grounds III');
INSERT INTO s_multi_language (id, key, text) VALUES (150134, NULL, 'Gold Mine I');
INSERT INTO s_multi_language (id, key, text) VALUES (150135, NULL, 'Gold Mine II');
INSERT INTO s_multi_language (id, key, text) VALUES (150136, NULL, 'Stone Quarry');
INSERT INTO s_multi_language (id, key, text) VALUES (150141, NULL, 'Wolf Den');
INSERT INTO s_multi_language (id, key, text) VALUES (150151, NULL, 'Stones');
INSERT INTO s_multi_language (id, key, text) VALUES (150152, NULL, 'Coins');
INSERT INTO s_multi_language (id, key, text) VALUES (150153, NULL, 'Experience');
INSERT INTO s_multi_language (id, key, text) VALUES (150161, NULL, 'Strengthening stones for your gear.');
INSERT INTO s_multi_language (id, key, text) VALUES (150162, NULL, 'Coins for every need.');
INSERT INTO s_multi_language (id, key, text) VALUES (150163, NULL, 'Experience to grow stronger.');
INSERT INTO s_multi_language (id, key, text) VALUES (150301, NULL, 'The pass is closed. Take this letter to Smith Lu.');
INSERT INTO s_multi_language (id, key, text) VALUES (150302, NULL, 'I will go at once.');
INSERT INTO s_multi_language (id, key, text) VALUES (150303, NULL, 'A letter from the elder? Then the wolves are back.');
INSERT INTO s_multi_language (id, key, text) VALUES (150304, NULL, 'I will tell the elder.');
INSERT INTO s_multi_language (id, key, text) VALUES (150305, NULL, 'Well done. Here is your reward.');
INSERT INTO s_multi_language (id, key, text) VALUES (150306, NULL, 'The den is quiet now. Let us go back.');
INSERT INTO s_multi_language (id, key, text) VALUES (150401, NULL, 'The Elder''s Letter');
INSERT INTO s_multi_language (id, key, text) VALUES (150402, NULL, 'Wolves at the Gate');
INSERT INTO s_multi_language (id, key, text) VALUES (150411, NULL, 'Fangs for the Smith');
INSERT INTO s_multi_language (id, key, text) VALUES (150412, NULL, 'The Wolf Den');
INSERT INTO s_multi_language (id, key, text) VALUES (150421, NULL, 'Daily training');
INSERT INTO s_multi_language (id, key, text) VALUES (150422, NULL, 'Growing up');
INSERT INTO s_multi_language (id, key, text) VALUES (150423, NULL, 'Say hello');
INSERT INTO s_multi_language (id, key, text) VALUES (150431, NULL, 'Escort the caravan');
INSERT INTO s_multi_language (id, key, text) VALUES (150432, NULL, 'Hunt the boar');
INSERT INTO s_multi_language (id, key, text) VALUES (150433, NULL, 'Guard the bridge');
INSERT INTO s_multi_language (id, key, text) VALUES (150451, NULL, 'Bring the elder''s letter to Smith Lu.');
INSERT INTO s_multi_language (id, key, text) VALUES (150452, NULL, 'Drive the wolves out of their den.');
INSERT INTO s_multi_language (id, key, text) VALUES (150461, NULL, 'Smith Lu needs wolf fangs.');
INSERT INTO s_multi_language (id, key, text) VALUES (150462, NULL, 'Clear the Wolf Den for Smith Lu.');
INSERT INTO s_multi_language (id, key, text) VALUES (150471, NULL, 'Clear a training ground.');
INSERT INTO s_multi_language (id, key, text) VALUES (150472, NULL, 'Reach level 10.');
INSERT INTO s_multi_language (id, key, text) VALUES (150473, NULL, 'Greet Elder Ma.');
INSERT INTO s_multi_language (id, key, text) VALUES (150481, NULL, 'Bring the caravan safely to town.');
INSERT INTO s_multi_language (id, key, text) VALUES (150482, NULL, 'Hunt the boar in the woods.');
INSERT INTO s_multi_language (id, key, text) VALUES (150483, NULL, 'Hold the bridge until dusk.');
INSERT INTO s_multi_language (id, key, text) VALUES (150501, 'task_condition_1', 'Talk to {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (150502, 'task_condition_2', 'Clear {0} ({1}/1)');
INSERT INTO s_multi_language (id, key, text) VALUES (150503, 'task_condition_3', 'Reach level {0} (now {1})');
INSERT INTO s_multi_language (id, key, text) VALUES (150504, 'task_condition_4', 'Collect {0} ({1}/{2})');
INSERT INTO s_multi_language (id, key, text) VALUES (150505, 'task_step_accept', 'Accept it from {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (150506, 'task_step_submit', 'Report to {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (150507, 'task_btn_accept', 'Accept');
INSERT INTO s_multi_language (id, key, text) VALUES (150508, 'task_btn_go', 'Go');
INSERT INTO s_multi_language (id, key, text) VALUES (150509, 'task_btn_submit', 'Submit');
INSERT INTO s_multi_language (id, key, text) VALUES (150510, 'task_btn_cancel', 'Give up');
INSERT INTO s_multi_language (id, key, text) VALUES (150511, 'task_daily_task_title', 'Daily tasks');
INSERT INTO s_multi_language (id, key, text) VALUES (150512, 'hint_open_dailytask', 'Daily tasks open at level {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (150513, 'level_open_lock', 'Opens at level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (150514, 'resource_no_times', 'No entries left today.');
INSERT INTO s_multi_language (id, key, text) VALUES (150515, 'resource_cool_time', 'The dungeon is cooling down.');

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
