-- world
INSERT INTO s_config_info (id, name, type, number) VALUES (5001, 'maincity_map_portal', 'string', '10001');
INSERT INTO s_config_info (id, name, type, number) VALUES (5002, 'camera_rotation_city', 'string', '50,135,0');
INSERT INTO s_config_info (id, name, type, number) VALUES (5003, 'camera_fieldOfView_city', 'string', '45');
INSERT INTO s_config_info (id, name, type, number) VALUES (5004, 'profile_stamina_max', 'string', '100');
INSERT INTO s_scene_list (id, scene, name, level, icon, type) VALUES (1, 'obsidian_yingdi', 901001, 1, 'map_yingdi', 1);
INSERT INTO s_scene_list (id, scene, name, level, icon, type) VALUES (2, 'obsidian_xianjing01', 901002, 10, 'map_xianjing01', 1);
INSERT INTO s_multi_language (id, key, text) VALUES (901001, NULL, 'Camp');
INSERT INTO s_multi_language (id, key, text) VALUES (901002, NULL, 'Trap Valley');
INSERT INTO s_multi_language (id, key, text) VALUES (901003, 'map_portal_level', 'Level {0}');
INSERT INTO s_multi_language (id, key, text) VALUES (901004, 'map_not_found', 'That town is not on the map.');
