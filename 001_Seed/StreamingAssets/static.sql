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

-- pets

-- cards

-- shop

-- guild

-- pvp

-- pve

-- events
