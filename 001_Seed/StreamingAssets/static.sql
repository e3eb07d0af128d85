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
-- errors the sign-in server answers with (error_id)
INSERT INTO s_multi_language (id, key, text) VALUES (900201, NULL, 'Wrong account name or password.');
INSERT INTO s_multi_language (id, key, text) VALUES (900202, NULL, 'This account name is already taken.');
INSERT INTO s_multi_language (id, key, text) VALUES (900203, NULL, 'No account has this id and password.');
-- server states (CommonTools.GetServerStatusName)
INSERT INTO s_multi_language (id, key, text) VALUES (900301, 'server_status_1', 'Open');
INSERT INTO s_multi_language (id, key, text) VALUES (900303, 'server_status_3', 'New');
