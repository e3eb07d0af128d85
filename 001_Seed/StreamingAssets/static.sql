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
CREATE TABLE s_equip_strengthen_info (id INTEGER PRIMARY KEY, level INTEGER, bigType INTEGER, smallType INTEGER, gold INTEGER, item INTEGER, itemquantity INTEGER, addition INTEGER);
CREATE TABLE s_equip_synthesis_info (id INTEGER PRIMARY KEY, equipId1 INTEGER, equipId2 INTEGER, item TEXT, value TEXT);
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
CREATE TABLE s_card_partner_info (id INTEGER PRIMARY KEY, quality INTEGER, partnerType INTEGER, strengthenLevelUp INTEGER, cardModel TEXT, cardBackground TEXT, starNum INTEGER, starIcon TEXT, gold INTEGER);
CREATE TABLE s_illustration_info (id INTEGER PRIMARY KEY, text INTEGER, image TEXT, ogg TEXT, time INTEGER);

-- tables of shop
CREATE TABLE s_drop_packet_info (id INTEGER PRIMARY KEY, hzdropout TEXT, hldropout TEXT, kndropout TEXT, tzdropout TEXT, packet TEXT);
CREATE TABLE s_privileged_info (id INTEGER PRIMARY KEY, buyid INTEGER, time INTEGER, text_top INTEGER, text TEXT);
CREATE TABLE s_recharge_info (id INTEGER PRIMARY KEY, cost1 REAL, cost REAL, bundleid TEXT, name TEXT, productdesc INTEGER, type INTEGER, diamond INTEGER, extra INTEGER, icon TEXT);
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
INSERT INTO s_config_info (id, name, type, number) VALUES (906001, 'filter_words', 'string', 'idiot,stupid');
INSERT INTO s_multi_facework_info (id, describe_id) VALUES (1, 909631);
INSERT INTO s_multi_facework_info (id, describe_id) VALUES (2, 909632);
INSERT INTO s_multi_language (id, key, text) VALUES (700325, NULL, 'You cannot chat until {0}/{1}/{2} {3}:{4}.');
INSERT INTO s_multi_language (id, key, text) VALUES (700625, NULL, 'The friend has been deleted.');
INSERT INTO s_multi_language (id, key, text) VALUES (7400353, '7400353', 'Room of {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (7400354, NULL, 'Invitation sent.');
INSERT INTO s_multi_language (id, key, text) VALUES (7400355, NULL, 'The room master has left, so the room is closed.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000135, NULL, 'Choose an invitation first.');
INSERT INTO s_multi_language (id, key, text) VALUES (909601, 'chat_tab_0', 'World');
INSERT INTO s_multi_language (id, key, text) VALUES (909602, 'chat_tab_1', 'Private');
INSERT INTO s_multi_language (id, key, text) VALUES (909603, 'chat_tab_2', 'Team');
INSERT INTO s_multi_language (id, key, text) VALUES (909611, 'friend_apply_sent', 'Friend request sent to {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (909612, 'friend_search_none', 'No player found.');
INSERT INTO s_multi_language (id, key, text) VALUES (909613, 'friend_offline', 'Offline for {0} h');
INSERT INTO s_multi_language (id, key, text) VALUES (909614, 'friend_offline_state', 'Offline');
INSERT INTO s_multi_language (id, key, text) VALUES (909615, 'friend_online', 'Online');
INSERT INTO s_multi_language (id, key, text) VALUES (909616, 'kakao_invite_reward', 'Invite {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (909617, 'kakao_gift_given', 'Stamina sent.');
INSERT INTO s_multi_language (id, key, text) VALUES (909621, 'mail_remain_days', 'Deleted in {0} days');
INSERT INTO s_multi_language (id, key, text) VALUES (909631, NULL, 'Hello!');
INSERT INTO s_multi_language (id, key, text) VALUES (909632, NULL, 'Well done!');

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
-- Properties, items (worn set 910001-910006, bag gear, fragment, gems, materials, usables)
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (910001, 910201, 0);
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (910002, 910202, 0);
INSERT INTO s_common_properties_info (id, name, illustration) VALUES (910003, 910203, 0);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910001, 2, 'icon_sword_1', 910101, 1, 1, 100, 0, '1,2', 1, 1, 910150, '910001', '50', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910002, 2, 'icon_ring_1', 910102, 2, 1, 60, 0, '1', 1, 1, 910150, '910001', '20', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910003, 2, 'icon_head_1', 910103, 3, 1, 60, 0, '2', 1, 1, 910150, '910002', '30', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910004, 3, 'icon_chest_1', 910104, 4, 1, 90, 0, '2', 1, 1, 910150, '910002,910003', '40,200', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910005, 2, 'icon_shoes_1', 910105, 5, 1, 50, 0, '2', 1, 1, 910150, '910002', '20', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910006, 5, 'icon_necklace_5', 910106, 6, 1, 150, 0, '1', 1, 10, 910150, '910003', '300', '910001', '15');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910007, 6, 'icon_necklace_6', 910107, 6, 1, 260, 0, '1', 1, 10, 910150, '910003', '500', '910001', '30');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910011, 3, 'icon_sword_3', 910111, 1, 1, 180, 0, '1,2', 1, 5, 910150, '910001', '90', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, GemstoneType, requireCareer, requireLevel, describe1, properties, propertiesValue, addProperties, addPropertiesValue) VALUES (910012, 2, 'icon_ring_0', 910112, 2, 1, 40, 0, '1', 1, 1, 910150, '910001', '10', '', '');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, requireCareer, describe1) VALUES (910021, 3, 'icon_sword_piece', 910121, 1, 3, 0, 0, 1, 910151);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, describe1) VALUES (910031, 2, 'icon_ruby_1', 910131, 1, 4, 10, 0, 910152);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, describe1) VALUES (910032, 3, 'icon_ruby_2', 910132, 1, 4, 25, 0, 910152);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, describe1) VALUES (910033, 2, 'icon_sapphire_1', 910133, 2, 4, 10, 0, 910152);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, fighting, upgradeexp, describe1) VALUES (910034, 3, 'icon_sapphire_2', 910134, 2, 4, 25, 0, 910152);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910041, 2, 'icon_strength_stone', 910141, 1, 5, 0, 910153);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910042, 4, 'icon_promote_book', 910142, 2, 5, 0, 910153);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910043, 3, 'icon_star_dust', 910143, 3, 5, 0, 910153);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910044, 3, 'icon_gold_leaf', 910144, 4, 5, 0, 910153);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910045, 2, 'icon_refine_essence', 910145, 1, 7, 50, 910153);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910046, 2, 'icon_gift_bag', 910146, 1, 6, 0, 910154);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype, upgradeexp, describe1) VALUES (910047, 2, 'icon_stamina_potion', 910147, 1, 8, 0, 910155);
-- Compound rows are read by id from 1 to their count: gems (type 2) and the fragment (type 101).
INSERT INTO s_compound_info (id, type, frontid, queenid, number) VALUES (1, 2, '910031', 910032, 3);
INSERT INTO s_compound_info (id, type, frontid, queenid, number) VALUES (2, 2, '910033', 910034, 3);
INSERT INTO s_compound_info (id, type, frontid, queenid, number) VALUES (3, 101, '910021', 910011, 10);
INSERT INTO s_equip_synthesis_info (id, equipId1, equipId2, item, value) VALUES (910001, 910006, 910007, '910042,910043', '1,5');
INSERT INTO s_equip_baoshi_info (id, type, open_level) VALUES (910001, 1, 1);
INSERT INTO s_equip_baoshi_info (id, type, open_level) VALUES (910002, 2, 10);
INSERT INTO s_equip_baoshi_info (id, type, open_level) VALUES (910003, 3, 20);
INSERT INTO s_equip_baoshi_info (id, type, open_level) VALUES (910004, 4, 30);
-- Strengthen levels 1 to 20 of the six role slots: level x 100 coins, a stone more every 5 levels, +5% a level.
WITH RECURSIVE n(x) AS (SELECT 0 UNION ALL SELECT x + 1 FROM n WHERE x < 119)
INSERT INTO s_equip_strengthen_info (id, level, bigType, smallType, gold, item, itemquantity, addition)
SELECT 910001 + x, x / 6 + 1, 1, x % 6 + 1, (x / 6 + 1) * 100, 910041, x / 30 + 1, (x / 6 + 1) * 5 FROM n;
-- Gild levels 1 to 5 of the six slots for career 1: gold leaf and coins; level 5 is the last (target 0).
WITH RECURSIVE n(x) AS (SELECT 0 UNION ALL SELECT x + 1 FROM n WHERE x < 29)
INSERT INTO s_equip_dujin_info (id, level, profession, part, target, item, value, type)
SELECT 910001 + x, x / 6 + 1, 1, x % 6 + 1, CASE WHEN x / 6 = 4 THEN 0 ELSE 1 END, '910044,2', (x / 6 + 1) || ',' || ((x / 6 + 1) * 500), '5,1' FROM n;
-- Refine levels 0 to 5 of the six slots for career 1, a mark a level; level 5 needs no exp (the last).
WITH RECURSIVE n(x) AS (SELECT 0 UNION ALL SELECT x + 1 FROM n WHERE x < 35)
INSERT INTO s_equip_refine_info (id, requireCareer, type, level, exp, icon, icon_number, properties, value)
SELECT 910001 + x, 1, x % 6 + 1, x / 6, CASE WHEN x / 6 = 5 THEN 0 ELSE (x / 6 + 1) * 100 END, substr('refine_mark,refine_mark,refine_mark,refine_mark,refine_mark', 1, (x / 6) * 12 - 1), x / 6, 910001, (x / 6) * 10 FROM n;
INSERT INTO s_menu_playersound_info (id, houzi, yaohu, yutu, kuangniu, jilv) VALUES (15, 'hou_strength', 'hu_strength', 'tu_strength', 'niu_strength', 50);
INSERT INTO s_config_info (id, name, type, number) VALUES (30005, 'equip_jewel_up_level', 'int', '10');
INSERT INTO s_config_info (id, name, type, number) VALUES (910001, 'potion_cooldown', 'int', '60');
INSERT INTO s_config_info (id, name, type, number) VALUES (910002, 'equip_item_upgrade_gold', 'float', '0.5');
INSERT INTO s_stronger_info (id, requireLevel, tab, tabName, title, description, icon, function) VALUES (1, 1, 1, 910301, 910311, 910312, 'strong_equip', 'equip');
INSERT INTO s_stronger_info (id, requireLevel, tab, tabName, title, description, icon, function) VALUES (2, 10, 1, 910301, 910313, 910314, 'strong_dujin', 'dujin');
INSERT INTO s_stronger_info (id, requireLevel, tab, tabName, title, description, icon, function) VALUES (3, 30, 1, 910301, 910315, 910316, 'strong_wing', 'wing');
INSERT INTO s_multi_language (id, key, text) VALUES (910101, NULL, 'Iron Sword');
INSERT INTO s_multi_language (id, key, text) VALUES (910102, NULL, 'Copper Ring');
INSERT INTO s_multi_language (id, key, text) VALUES (910103, NULL, 'Leather Cap');
INSERT INTO s_multi_language (id, key, text) VALUES (910104, NULL, 'Quilted Coat');
INSERT INTO s_multi_language (id, key, text) VALUES (910105, NULL, 'Cloth Boots');
INSERT INTO s_multi_language (id, key, text) VALUES (910106, NULL, 'Amber Necklace');
INSERT INTO s_multi_language (id, key, text) VALUES (910107, NULL, 'Sun Necklace');
INSERT INTO s_multi_language (id, key, text) VALUES (910111, NULL, 'Steel Sword');
INSERT INTO s_multi_language (id, key, text) VALUES (910112, NULL, 'Worn Ring');
INSERT INTO s_multi_language (id, key, text) VALUES (910121, NULL, 'Steel Sword Fragment');
INSERT INTO s_multi_language (id, key, text) VALUES (910131, NULL, 'Ruby');
INSERT INTO s_multi_language (id, key, text) VALUES (910132, NULL, 'Fine Ruby');
INSERT INTO s_multi_language (id, key, text) VALUES (910133, NULL, 'Sapphire');
INSERT INTO s_multi_language (id, key, text) VALUES (910134, NULL, 'Fine Sapphire');
INSERT INTO s_multi_language (id, key, text) VALUES (910141, NULL, 'Strengthen Stone');
INSERT INTO s_multi_language (id, key, text) VALUES (910142, NULL, 'Promotion Book');
INSERT INTO s_multi_language (id, key, text) VALUES (910143, NULL, 'Star Dust');
INSERT INTO s_multi_language (id, key, text) VALUES (910144, NULL, 'Gold Leaf');
INSERT INTO s_multi_language (id, key, text) VALUES (910145, NULL, 'Refine Essence');
INSERT INTO s_multi_language (id, key, text) VALUES (910146, NULL, 'Small Gift Bag');
INSERT INTO s_multi_language (id, key, text) VALUES (910147, NULL, 'Stamina Potion');
INSERT INTO s_multi_language (id, key, text) VALUES (910150, NULL, 'Equipment. Wear it or strengthen it.');
INSERT INTO s_multi_language (id, key, text) VALUES (910151, NULL, 'Ten of them make a Steel Sword.');
INSERT INTO s_multi_language (id, key, text) VALUES (910152, NULL, 'A gem for an equipment socket.');
INSERT INTO s_multi_language (id, key, text) VALUES (910153, NULL, 'A material for equipment.');
INSERT INTO s_multi_language (id, key, text) VALUES (910154, NULL, 'Open it to see what is inside.');
INSERT INTO s_multi_language (id, key, text) VALUES (910155, NULL, 'Gives back some stamina.');
INSERT INTO s_multi_language (id, key, text) VALUES (910201, NULL, 'Attack');
INSERT INTO s_multi_language (id, key, text) VALUES (910202, NULL, 'Defense');
INSERT INTO s_multi_language (id, key, text) VALUES (910203, NULL, 'HP');
INSERT INTO s_multi_language (id, key, text) VALUES (910301, NULL, 'Equipment');
INSERT INTO s_multi_language (id, key, text) VALUES (910311, NULL, 'Strengthen');
INSERT INTO s_multi_language (id, key, text) VALUES (910312, NULL, 'Strengthen your equipment with stones and coins.');
INSERT INTO s_multi_language (id, key, text) VALUES (910313, NULL, 'Gild');
INSERT INTO s_multi_language (id, key, text) VALUES (910314, NULL, 'Gild your equipment with gold leaf.');
INSERT INTO s_multi_language (id, key, text) VALUES (910315, NULL, 'Wings');
INSERT INTO s_multi_language (id, key, text) VALUES (910316, NULL, 'Raise your wings.');
INSERT INTO s_multi_language (id, key, text) VALUES (910401, 'irregularity', 'Common');
INSERT INTO s_multi_language (id, key, text) VALUES (910402, 'regular', 'Fine');
INSERT INTO s_multi_language (id, key, text) VALUES (910403, 'excellendt', 'Excellent');
INSERT INTO s_multi_language (id, key, text) VALUES (910404, 'epic', 'Epic');
INSERT INTO s_multi_language (id, key, text) VALUES (910405, 'legend', 'Legend');
INSERT INTO s_multi_language (id, key, text) VALUES (910411, 'equip_position_1_1', 'Weapon');
INSERT INTO s_multi_language (id, key, text) VALUES (910412, 'equip_position_1_2', 'Ring');
INSERT INTO s_multi_language (id, key, text) VALUES (910413, 'equip_position_1_3', 'Head');
INSERT INTO s_multi_language (id, key, text) VALUES (910414, 'equip_position_1_4', 'Chest');
INSERT INTO s_multi_language (id, key, text) VALUES (910415, 'equip_position_1_5', 'Shoes');
INSERT INTO s_multi_language (id, key, text) VALUES (910416, 'equip_position_1_6', 'Necklace');
INSERT INTO s_multi_language (id, key, text) VALUES (910421, 'compound_type_2', 'Gems');
INSERT INTO s_multi_language (id, key, text) VALUES (910431, 'equip_strength_max', 'This piece is fully strengthened.');
INSERT INTO s_multi_language (id, key, text) VALUES (910432, 'equip_strength_level', 'Strengthening needs a role level above the piece''s.');
INSERT INTO s_multi_language (id, key, text) VALUES (910433, 'equip_coin_not_enough', 'Not enough coins.');
INSERT INTO s_multi_language (id, key, text) VALUES (910434, 'equip_material_not_enough', 'Not enough materials.');
INSERT INTO s_multi_language (id, key, text) VALUES (910435, 'equip_award_not_reached', 'Every piece must reach level {0} first.');
INSERT INTO s_multi_language (id, key, text) VALUES (910436, 'equip_jewel_locked', 'This socket opens at level {0}.');
INSERT INTO s_multi_language (id, key, text) VALUES (910437, 'equip_jewel_none', 'No gem of this kind in the bag.');
INSERT INTO s_multi_language (id, key, text) VALUES (910438, 'equip_jewel_top', 'This gem is at its best already.');
INSERT INTO s_multi_language (id, key, text) VALUES (910439, 'equip_gild_max', 'This slot is fully gilded.');
INSERT INTO s_multi_language (id, key, text) VALUES (910441, 'bag_compose_not_enough', '{0} fragments are needed.');
INSERT INTO s_multi_language (id, key, text) VALUES (910442, 'bag_get_item', 'Got {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (910443, 'medicine_reset_offer', 'Refill a potion now for diamonds?');
INSERT INTO s_multi_language (id, key, text) VALUES (910444, 'medicine_recover_time', 'The next potion comes back in {0} s.');
INSERT INTO s_multi_language (id, key, text) VALUES (700574, NULL, 'The chosen materials already fill this level.');
INSERT INTO s_multi_language (id, key, text) VALUES (700575, NULL, 'This piece is fully refined.');
INSERT INTO s_multi_language (id, key, text) VALUES (700602, NULL, 'Refined: {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (700603, NULL, 'Exp');
INSERT INTO s_multi_language (id, key, text) VALUES (7400333, NULL, 'Opens at level {0}.');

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
INSERT INTO s_vip_info (id, samsara, value) VALUES (0, '0,20', 10);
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
INSERT INTO s_config_info (id, name, type, number) VALUES (915001, 'camera_rotation_pve', 'string', '45,45,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (915002, 'camera_fieldOfView_pve', 'string', '45');
INSERT INTO s_config_info (id, name, type, number) VALUES (915003, 'pve_room_list_num', 'int', '20');
INSERT INTO s_config_info (id, name, type, number) VALUES (915004, 'pve_crysis_room_member_limit', 'int', '4');
INSERT INTO s_config_info (id, name, type, number) VALUES (915005, 'pve_sweep_purchase_price', 'int', '10');
INSERT INTO s_scene_list (id, scene) VALUES (9151, 'obsidian_fuben01');
INSERT INTO s_pve_duorenfuben_info (id, zhangjie_name1, zhangjie_name2, zhangjie_level, zhangjie_fuben_id, zhangjie_fuben_tu, zhangjie_fuben_name, zhangjie_fuben_jianjie, zhangjie_fuben_jiangli, zhangjie_jiangli, zhangjie_fuben_duihua) VALUES (1, 915001, 915002, 10, '9152,9153', 'map_9152,map_9153', '915011,915012', '915021,915022', '915001,915002,915003;915001,915002,915003', '915001', '915031');
INSERT INTO s_pve_info (id, numlimit, mapName, type, requiredLevel, scene, goal, goalcondition, text01, text02, text03, star_value, star_type, costStamina, map_image, settlement_droppacketid, draw_droppacketid, mapIcon) VALUES (9152, 4, 915011, 3, 10, '9151', '0', '0', '', 0, 0, '', '', 6, 'map_9152', '915001', '915002', 'icon_9152');
INSERT INTO s_pve_info (id, numlimit, mapName, type, requiredLevel, scene, goal, goalcondition, text01, text02, text03, star_value, star_type, costStamina, map_image, settlement_droppacketid, draw_droppacketid, mapIcon) VALUES (9153, 4, 915012, 4, 12, '9151', '0', '0', '', 0, 0, '', '', 8, 'map_9153', '915001', '915003', 'icon_9153');
INSERT INTO s_pve_info (id, numlimit, mapName, type, requiredLevel, scene, goal, goalcondition, text01, text02, text03, star_value, star_type, costStamina, map_image, settlement_droppacketid, draw_droppacketid, mapIcon) VALUES (9154, 4, 915051, 1, 1, '9151', '0', '0', '915052', 0, 0, '80,120,30', '1,2,4', 5, 'map_9154', '915001', '915002', 'icon_9154');
INSERT INTO s_singlepve_info (id, ChapterName, maps) VALUES (1, 915041, '9154');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (915001, '', '', '', '', '5,915001,2');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (915002, '', '', '', '', '5,915002,1');
INSERT INTO s_drop_packet_info (id, hzdropout, hldropout, kndropout, tzdropout, packet) VALUES (915003, '', '', '', '', '5,915003,1');
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (915001, 2, 'item_915001', 915061, 1, 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (915002, 3, 'item_915002', 915062, 1, 1);
INSERT INTO s_item_info (id, quality, icon, name, smalltype, bigtype) VALUES (915003, 4, 'item_915003', 915063, 1, 3);
INSERT INTO s_multi_language (id, key, text) VALUES (915001, NULL, 'Chapter I');
INSERT INTO s_multi_language (id, key, text) VALUES (915002, NULL, 'The Burning Cave');
INSERT INTO s_multi_language (id, key, text) VALUES (915011, NULL, 'Cave Mouth');
INSERT INTO s_multi_language (id, key, text) VALUES (915012, NULL, 'Deep Cave');
INSERT INTO s_multi_language (id, key, text) VALUES (915021, NULL, 'Drive the bats from the cave mouth.');
INSERT INTO s_multi_language (id, key, text) VALUES (915022, NULL, 'Defeat the king of the cave.');
INSERT INTO s_multi_language (id, key, text) VALUES (915031, NULL, 'Something stirs in the cave. Go together, or not at all.');
INSERT INTO s_multi_language (id, key, text) VALUES (915041, NULL, 'Trial Road');
INSERT INTO s_multi_language (id, key, text) VALUES (915051, NULL, 'Trial of Strength');
INSERT INTO s_multi_language (id, key, text) VALUES (915052, NULL, 'Defeat every enemy.');
INSERT INTO s_multi_language (id, key, text) VALUES (915061, NULL, 'Iron Ore');
INSERT INTO s_multi_language (id, key, text) VALUES (915062, NULL, 'Silver Ore');
INSERT INTO s_multi_language (id, key, text) VALUES (915063, NULL, 'Gold Ore Shard');
INSERT INTO s_multi_language (id, key, text) VALUES (21000015, NULL, 'Enter a room number.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000132, NULL, 'Matching cancelled.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000159, NULL, 'Invite players or wait for them to join, then start.');
INSERT INTO s_multi_language (id, key, text) VALUES (21000167, NULL, 'At least two players are needed to start.');
INSERT INTO s_multi_language (id, key, text) VALUES (10000055, NULL, 'Claim the chapter reward');
INSERT INTO s_multi_language (id, key, text) VALUES (10100022, NULL, 'Clear the chapter to claim its reward');
INSERT INTO s_multi_language (id, key, text) VALUES (10100024, NULL, 'Cleared');
INSERT INTO s_multi_language (id, key, text) VALUES (10100011, NULL, ' level');
INSERT INTO s_multi_language (id, key, text) VALUES (915101, 'pve', 'Dungeon');
INSERT INTO s_multi_language (id, key, text) VALUES (915102, 'PVE', 'Dungeon');
INSERT INTO s_multi_language (id, key, text) VALUES (915103, 'pvp', 'Arena');
INSERT INTO s_multi_language (id, key, text) VALUES (915104, 'end_battle', 'Crisis');
INSERT INTO s_multi_language (id, key, text) VALUES (915105, 'start', 'Start');
INSERT INTO s_multi_language (id, key, text) VALUES (915106, 'ready', 'Ready');
INSERT INTO s_multi_language (id, key, text) VALUES (915107, 'cancel', 'Cancel');
INSERT INTO s_multi_language (id, key, text) VALUES (915108, 'room_normal', 'Normal');
INSERT INTO s_multi_language (id, key, text) VALUES (915109, 'room_king', 'King');
INSERT INTO s_multi_language (id, key, text) VALUES (915110, 'room_message1', 'Room number');
INSERT INTO s_multi_language (id, key, text) VALUES (915111, 'room_message2', 'No room has that number.');
INSERT INTO s_multi_language (id, key, text) VALUES (915112, 'room_message3', 'A room number is digits only.');
INSERT INTO s_multi_language (id, key, text) VALUES (915113, 'crysis_tallest', 'Highest floor {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (915114, 'buy_sweep_details', 'Buy {0} more sweeps?');
INSERT INTO s_multi_language (id, key, text) VALUES (915115, 'buy_sweep_title', 'Sweep');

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
INSERT INTO s_scene_list (id, scene) VALUES (9161, 'obsidian_pvp01');
