/*
 * Drives the sign-in flow end to end: each test starts its own GameRun, clicks named objects under
 * "UI Root" through Host, and waits with RunUntil or Answered until a predicate on the game's UI
 * holds. The private helpers turn screen states into those predicates: login dialog up, server
 * list loaded and not locked, common dialog text. They also chain the usual clicks from the start
 * screen to the role screen. Tests that need another server answer rewrite server.Http or game
 * replies in the GameRun constructor's lambda, before the game makes its first request. Steps must
 * follow the screens' order, since each click path exists only once its screen is up.
 */
using System;
using System.IO;
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// Each test owns one GameRun inside a using block, and the helpers read static Instance fields
    /// and App.game, so their answers only mean something while that run is live.
    /// </summary>
    public class SigninTests
    {
        /// <summary>
        /// The &amp;&amp; chain short-circuits, so guiMgr.getFrame is only reached once both dialog
        /// instances exist; the frame must also be active, because an existing but hidden dialog
        /// would let the start click miss.
        /// </summary>
        static bool LoginShown()
        {
            return JapanLoginDialog.Instance != null && LoginMainUI.Instance != null && App.game.guiMgr.getFrame("JapanLoginDialog").Active;
        }

        /// <summary>
        /// A non-empty server name label means a server was picked from the partition list, and the
        /// islock check waits out the connecting cover. Tests that refuse input rely on the
        /// reverse: an empty label after many frames shows that nobody was signed in.
        /// </summary>
        static bool ServerListShown()
        {
            return LoginMainUI.Instance != null && LoginMainUI.Instance.serverNameLab.text.Length > 0 && !ConnectingFrame.islock;
        }

        /// <summary>
        /// Returns null rather than empty text when no CommonDialog is found, so RunUntil(() =&gt;
        /// Dialog() != null) can wait for one and Assert.Equal can compare its exact text.
        /// </summary>
        static string Dialog()
        {
            return Host.Find("UI Root/CommonDialog") != null ? CommonDialog.Instance.lblText.text : null;
        }

        /// <summary>
        /// Clicks the dialog object itself, then advances one frame so the next Host call sees the
        /// screen without the dialog.
        /// </summary>
        static void CloseDialog()
        {
            Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog"));
            Host.Frames(1);
        }

        /// <summary>Start, the first server, the role list (or the creation).</summary>
        static void ToRoles(GameRun run, string screen = "ChangeCharacter")
        {
            // The path is login dialog start, then LoginMainUI start on the first server offered;
            // screen names the root child to wait for, ChangeCharacter when the account has roles
            // and CreateCharacter when the role list reply is empty.
            Assert.True(run.RunUntil(LoginShown));
            Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
            Assert.True(run.RunUntil(ServerListShown));
            Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));
            Assert.True(Answered(run, () => Host.Find("UI Root/" + screen) != null));
        }

        /// <summary>
        /// The account button lives on LoginMainUI, which LoginShown already requires. The instance
        /// is checked right after the click with no frames run, so the dialog must open within the
        /// click itself.
        /// </summary>
        static void OpenAccountDialog(GameRun run)
        {
            Assert.True(run.RunUntil(LoginShown));
            Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_account"));
            Assert.NotNull(LoginAndRegisterDialog.Instance);
        }

        /// <summary>
        /// With no overridden replies the run signs in as the role named Aki, and hasLogin is only
        /// expected to be true once the main city is reached.
        /// </summary>
        [Fact]
        public void Signs_in_picks_the_server_and_role_and_enters_the_main_city()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.Equal("Aki", App.game.localUserData.Nickname);
                Assert.True(App.game.gameStartFlow.hasLogin);
            }
        }

        /// <summary>
        /// Registration fills name, password and the repeated password; the same values must be
        /// typed in both password fields, or the dialog's own checks stop the request.
        /// </summary>
        [Fact]
        public void Registers_an_account_and_is_logged_in_with_it()
        {
            using (GameRun run = new GameRun())
            {
                OpenAccountDialog(run);
                Host.Type("UI Root/LoginAndRegisterDialog/Register_Name", "kenji");
                Host.Type("UI Root/LoginAndRegisterDialog/Register_Password", "pw1");
                Host.Type("UI Root/LoginAndRegisterDialog/Register_RePassword", "pw1");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_register"));

                // Waiting for the server list shows that the sign-in went on after registering.
                // The token comes from the register reply, and both credentials are kept in
                // PlayerPrefs under save_username and save_password.
                Assert.True(run.RunUntil(ServerListShown));
                Assert.Null(LoginAndRegisterDialog.Instance);
                Assert.Equal("token-1001", SysDef.Account_Token);
                Assert.Equal("kenji", PlayerPrefs.GetString("save_username"));
                Assert.Equal("pw1", PlayerPrefs.GetString("save_password"));
            }
        }

        /// <summary>
        /// The dialog is expected to offer the same account again once it is reopened.
        /// </summary>
        [Fact]
        public void Logs_in_with_account_and_password_which_the_dialog_offers_next_time()
        {
            using (GameRun run = new GameRun())
            {
                OpenAccountDialog(run);
                Host.Type("UI Root/LoginAndRegisterDialog/Login_Name", "kenji");
                Host.Type("UI Root/LoginAndRegisterDialog/Login_Password", "secret");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_login"));
                Assert.True(run.RunUntil(ServerListShown));
                Assert.Null(LoginAndRegisterDialog.Instance);
                // "Server 1" with status "Open" is the first server the partition list offers when
                // no overrides are given.
                Assert.Equal("Server 1", LoginMainUI.Instance.serverNameLab.text);
                Assert.Equal("Open", LoginMainUI.Instance.serverStatusLab.text);

                // Reopening the dialog must bring back the name and password typed before, so the
                // values survive the dialog being destroyed and created again.
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_account"));
                Assert.Equal("kenji", LoginAndRegisterDialog.Instance.Login_Name.value);
                Assert.Equal("secret", LoginAndRegisterDialog.Instance.Login_Password.value);
            }
        }

        /// <summary>
        /// The checks run in a fixed order: an empty name is reported first, then a missing
        /// repeated password, then unequal passwords. The login side reports a missing password. No
        /// request may leave for any of these.
        /// </summary>
        [Fact]
        public void The_account_dialog_refuses_empty_fields_and_unequal_passwords_with_its_own_messages()
        {
            using (GameRun run = new GameRun())
            {
                OpenAccountDialog(run);
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_register"));
                Assert.Equal("Please enter your account name.", Dialog());
                CloseDialog();

                Host.Type("UI Root/LoginAndRegisterDialog/Register_Name", "kenji");
                Host.Type("UI Root/LoginAndRegisterDialog/Register_Password", "pw1");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_register"));
                Assert.Equal("Please enter the password again.", Dialog());
                CloseDialog();

                Host.Type("UI Root/LoginAndRegisterDialog/Register_RePassword", "pw2");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_register"));
                Assert.Equal("The two passwords do not match.", Dialog());
                CloseDialog();

                Host.Type("UI Root/LoginAndRegisterDialog/Login_Name", "kenji");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_login"));
                // This last dialog stays open; the checks below only need it not to have started a
                // request.
                Assert.Equal("Please enter your password.", Dialog());

                // Twenty frames give a request time to start. The lock staying off and the server
                // label staying empty show that none did.
                Host.Frames(20);
                Assert.False(ConnectingFrame.islock);
                Assert.Equal(string.Empty, LoginMainUI.Instance.serverNameLab.text);
            }
        }

        [Fact]
        public void Quick_join_keeps_the_account_and_the_age_from_the_birthday_in_the_reply()
        {
            // The quick-join reply here carries birthday 199507 and amount 300, which the
            // assertions below read back through SysDef.
            using (GameRun run = new GameRun(server => server.Http["account/LoginByDuidJP"] = "{\"id\": 1002, \"token\": \"token-1002\", \"setBirthday\": \"199507\", \"amount\": 300}"))
            {
                OpenAccountDialog(run);
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_quickJoin"));
                Assert.True(run.RunUntil(ServerListShown));

                Assert.Null(LoginAndRegisterDialog.Instance);
                Assert.Equal(1002, SysDef.Account_Id);
                Assert.Equal("token-1002", SysDef.Account_Token);
                Assert.Equal(199507, SysDef.Account_birthday);
                // The birthday 199507 is read as year 1995 and month 7. With the clock in month 3
                // the birthday has not come yet this year, so one year is taken off the
                // difference; in month 7 or later it is not.
                Assert.Equal(DateTime.Now.Year - 1995 - (DateTime.Now.Month < 7 ? 1 : 0), SysDef.Account_age);
                Assert.Equal(300, SysDef.Account_rechargeamount);
            }
        }

        /// <summary>
        /// Each of the three account endpoints gets its own error id, so each expected message can
        /// be tied to exactly one request.
        /// </summary>
        [Fact]
        public void A_sign_in_reply_with_an_error_id_shows_the_error_text_and_signs_nobody_in()
        {
            using (GameRun run = new GameRun(server =>
            {
                server.Http["account/LoginByDuidJP"] = "{\"error_id\": 900201}";
                server.Http["account/Register"] = "{\"error_id\": 900202}";
                server.Http["account/BindDuidJP"] = "{\"error_id\": 900203}";
            }))
            {
                // The start button alone sends LoginByDuidJP, so its error is the first dialog to
                // appear, before any typing.
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(() => Dialog() != null));
                Assert.Equal("Wrong account name or password.", Dialog());
                CloseDialog();

                // Carrying over goes through BindDuidJP, whose error must give its own text, not
                // the generic login one.
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_inheritWindow"));
                Host.Type("UI Root/JapanLoginDialog/inheritWindow/Login_Name", "1001");
                Host.Type("UI Root/JapanLoginDialog/inheritWindow/Login_Password", "secret");
                Assert.True(Host.Click("UI Root/JapanLoginDialog/inheritWindow/JapanLoginDialog_inherit"));
                Assert.True(run.RunUntil(() => Dialog() != null));
                Assert.Equal("No account has this id and password.", Dialog());
                CloseDialog();

                // The account button can still be clicked after the failed sign-ins, because
                // LoginMainUI exists as soon as the login dialog is shown.
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_account"));
                Host.Type("UI Root/LoginAndRegisterDialog/Register_Name", "kenji");
                Host.Type("UI Root/LoginAndRegisterDialog/Register_Password", "pw1");
                Host.Type("UI Root/LoginAndRegisterDialog/Register_RePassword", "pw1");
                Assert.True(Host.Click("UI Root/LoginAndRegisterDialog/LoginAndRegisterDialog_register"));
                Assert.True(run.RunUntil(() => Dialog() != null));
                Assert.Equal("This account name is already taken.", Dialog());

                // As with refused input, a failed reply must leave no connecting lock and no
                // server chosen.
                Host.Frames(20);
                Assert.False(ConnectingFrame.islock);
                Assert.Equal(string.Empty, LoginMainUI.Instance.serverNameLab.text);
            }
        }

        /// <summary>
        /// An empty carry-over form is refused before anything is sent. Id "1001" and "secret" then
        /// succeed against the server as the test sets it up.
        /// </summary>
        [Fact]
        public void Carries_an_account_over_with_its_id_and_password()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_inheritWindow"));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/inheritWindow/JapanLoginDialog_inherit"));
                Assert.Equal("Please enter your account name.", Dialog());
                CloseDialog();

                Host.Type("UI Root/JapanLoginDialog/inheritWindow/Login_Name", "1001");
                Host.Type("UI Root/JapanLoginDialog/inheritWindow/Login_Password", "secret");
                Assert.True(Host.Click("UI Root/JapanLoginDialog/inheritWindow/JapanLoginDialog_inherit"));

                // Success is shown as an ObtainTips toast, and the dialog switches back from the
                // carry-over window to its enter window.
                Assert.True(run.RunUntil(() => Host.Find("UI Root/ObtainTips") != null));
                Assert.Contains("The account has been carried over to this device.", Host.Show("UI Root/ObtainTips"));
                Assert.False(JapanLoginDialog.Instance.inheritWindow.activeSelf);
                Assert.True(JapanLoginDialog.Instance.enterWindow.activeSelf);
            }
        }

        [Fact]
        public void The_server_list_shows_used_and_recommended_servers_and_a_pick_connects_to_it()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(ServerListShown));
                // The server button opens ServerUI on its first page, with used ("commonly") and
                // recommended servers.
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_server"));

                // The new server is recommended before the open one.
                ServerUI view = ServerUI.Instance;
                // Grid children are named after server ids. Only server 1 has been used, while the
                // recommended grid holds both, with server 2, marked "New", ahead of server 1.
                Assert.Equal(new[] { "1" }, view.commonlyGrid.transform.Cast<Transform>().Select(t => t.name));
                Assert.Equal(new[] { "2", "1" }, view.recommendGrid.transform.Cast<Transform>().Select(t => t.name));
                Assert.Equal("New", view.recommendGrid.transform.Find("2/status").GetComponent<UILabel>().text);
                // Tag "1" groups the servers, and its label text is "Servers 1".
                Assert.Equal("Servers 1", view.tagGrid.transform.Find("1/name").GetComponent<UILabel>().text);

                // Picking a tag replaces the first page, so commonlyPanel is hidden and the
                // ordinary grid of that tag is shown.
                Assert.True(Host.Click("UI Root/ServerUI/tagGrid/1"));
                Assert.False(view.commonlyPanel.activeSelf);
                Assert.True(Host.Click("UI Root/ServerUI/ordinaryPanel/ordinaryGrid/2"));

                // Picking server 2 connects at once and leads to the role screen. The pick is kept
                // in PlayerPrefs as the server id and the game port as a string, and ServerUI is
                // closed.
                Assert.True(Answered(run, () => Host.Find("UI Root/ChangeCharacter") != null));
                Assert.Equal(2, PlayerPrefs.GetInt("obsidian_server_id"));
                Assert.Equal(run.Server.GamePort.ToString(), PlayerPrefs.GetString("obsidian_port"));
                Assert.Null(ServerUI.Instance);
            }
        }

        [Fact]
        public void A_server_with_a_notice_shows_it_and_one_under_maintenance_is_not_entered()
        {
            // Server 2 is under maintenance and server 1 carries a notice; both point at the test
            // game port, and the history list is empty.
            using (GameRun run = new GameRun(server => server.Http["obsidian/GetPartitionListByToken"] = "{\"history\": [], \"all\": ["
                + "{\"id\": 2, \"ip\": \"127.0.0.1:" + server.GamePort + "\", \"name\": \"Server 2\", \"status\": 1, \"maintain\": 1, \"content\": \"\"},"
                + "{\"id\": 1, \"ip\": \"127.0.0.1:" + server.GamePort + "\", \"name\": \"Server 1\", \"status\": 1, \"maintain\": 0, \"content\": \"Closed until noon.\"}]}"))
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(ServerListShown));
                // Without used servers the first one that is not down is offered.
                Assert.Equal("Server 1", LoginMainUI.Instance.serverNameLab.text);
                // A server with notice text shows that text as a dialog on start instead of
                // connecting.
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));
                Assert.Equal("Closed until noon.", Dialog());
                CloseDialog();

                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_server"));
                Assert.True(Host.Click("UI Root/ServerUI/tagGrid/1"));
                Assert.Equal("Server 2", ServerUI.Instance.ordinaryGrid.transform.Find("2/name").GetComponent<UILabel>().text);
                // Picking the server under maintenance must do nothing visible. ServerUI stays, no
                // login happens, and the game server receives no message at all.
                Assert.True(Host.Click("UI Root/ServerUI/ordinaryPanel/ordinaryGrid/2"));
                Host.Frames(20);
                Assert.NotNull(ServerUI.Instance);
                Assert.False(App.game.gameStartFlow.hasLogin);
                Assert.Empty(run.Server.Received);
            }
        }

        [Fact]
        public void A_server_list_with_no_used_servers_offers_the_first_open_one()
        {
            // This list has no "history" key at all, which must be treated like an empty history.
            using (GameRun run = new GameRun(server => server.Http["obsidian/GetPartitionListByToken"] = "{\"all\": ["
                + "{\"id\": 1, \"ip\": \"127.0.0.1:" + server.GamePort + "\", \"name\": \"Server 1\", \"status\": 1, \"maintain\": 0, \"content\": \"\"}]}"))
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(ServerListShown));
                Assert.Equal("Server 1", LoginMainUI.Instance.serverNameLab.text);
            }
        }

        [Fact]
        public void A_refused_or_dropped_game_server_connection_shows_the_connect_error_and_goes_back_to_the_login()
        {
            // The existing partition list reply is rewritten so every server points at port 1,
            // where no game server listens, so the connection is refused.
            using (GameRun run = new GameRun(server => server.Http["obsidian/GetPartitionListByToken"] = server.Http["obsidian/GetPartitionListByToken"].Replace(":" + server.GamePort, ":1")))
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(ServerListShown));
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));
                Assert.True(run.RunUntil(() => Dialog() != null));
                Assert.Equal("Could not reach the server. Please check your connection.", Dialog());
                // GUILoaing must be off again, so the loading cover is not left over the error
                // dialog.
                Assert.False(App.game.sceneMgr.GUILoaing);
                // Confirming the dialog returns to the login screen, as it does for the dropped
                // connection in the second run.
                Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog_Sure"));
                Assert.True(run.RunUntil(LoginShown));
            }
            // A second, separate run in the same test covers a connection lost after entering the
            // city.
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // Dropped while a request waits for its answer under the connecting cover.
                run.Server.Stop();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/crysis"));
                // The connecting cover appears within the click that sends the request, and it
                // must be gone once the error dialog shows.
                Assert.NotNull(Host.Find("UI Root/Connecting"));
                Assert.True(run.RunUntil(() => Dialog() != null));
                Assert.Equal("Could not reach the server. Please check your connection.", Dialog());
                Assert.Null(Host.Find("UI Root/Connecting"));
                Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog_Sure"));
                Assert.True(run.RunUntil(LoginShown));
            }
        }

        [Fact]
        public void Picks_the_second_role_and_enters_the_game_with_it()
        {
            using (GameRun run = new GameRun())
            {
                // The role list opens with the role played last in front and selected.
                ToRoles(run);
                // The role played last comes first and is selected.
                Assert.Equal("Aki", ChangeCharacter.Instance.NickName.text);
                // Tap2 selects the second role, and the request from the enter click must carry
                // its id 10002.
                Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_Tap2"));
                Assert.Equal("Ren", ChangeCharacter.Instance.NickName.text);
                Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_enter"));

                Assert.True(Answered(run, () => MainCityFunc.Instance != null));
                // Sent decodes the request the game server received under package 2, sub 4 as
                // role.EnterGame.
                Assert.Equal(10002, Sent<role.EnterGame>(run, 2, 4).role_id);
                Assert.Null(Host.Find("UI Root/ChangeCharacter"));
            }
        }

        [Fact]
        public void An_account_without_roles_creates_one_and_the_new_role_is_selected()
        {
            // An empty role list reply to (2, 2) makes the role step open CreateCharacter instead
            // of ChangeCharacter.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 2, 2, new role.RoleListResponse())))
            {
                ToRoles(run, "CreateCharacter");
                Assert.Null(Host.Find("UI Root/ChangeCharacter"));
                Assert.True(Host.Click("UI Root/CreateCharacter/CreateCharacter_create"));
                // Creating without a name is refused by the screen itself with a dialog.
                Assert.Equal("Please enter a name for your character.", Dialog());
                CloseDialog();

                // The replies are swapped before the create click, so the role list fetched after
                // creation holds Aki and the new Mika. Although last_login_role_id is 10001, the
                // new role 10005 must come out selected.
                role.RoleListResponse roles = new role.RoleListResponse { last_login_role_id = 10001 };
                roles.list.Add(new role.RoleListResponse.RoleInfo { role_id = 10001, name = "Aki", career = 1, level = 12, equipment = new role.EquipmentInfo() });
                roles.list.Add(new role.RoleListResponse.RoleInfo { role_id = 10005, name = "Mika", career = 3, level = 1, equipment = new role.EquipmentInfo() });
                GameRun.Reply(run.Server, 2, 2, roles);
                GameRun.Reply(run.Server, 2, 0, new role.CreateRoleResponse { role_id = 10005 });
                // Tap3 chooses the career sent as 3 in the CreateRole request below.
                Assert.True(Host.Click("UI Root/CreateCharacter/CreateCharacter_Tap3"));
                Host.Type("UI Root/CreateCharacter/NickName", "Mika");
                Assert.True(Host.Click("UI Root/CreateCharacter/CreateCharacter_create"));

                Assert.True(Answered(run, () => Host.Find("UI Root/ChangeCharacter") != null));
                role.CreateRole sent = Sent<role.CreateRole>(run, 2, 0);
                Assert.Equal(3, sent.career);
                Assert.Equal("Mika", sent.name);
                Assert.Equal("Mika", ChangeCharacter.Instance.NickName.text);
                Assert.Null(Host.Find("UI Root/CreateCharacter"));
            }
        }

        [Fact]
        public void Deletes_a_role_only_after_the_confirmation_and_goes_back_to_the_login()
        {
            using (GameRun run = new GameRun())
            {
                ToRoles(run);
                Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_delete"));
                // The confirmation names the selected role, which is Aki, the first role.
                Assert.Equal("Delete Aki? This cannot be undone.", SelectDialog.Instance.lblText.text);
                // Button1 cancels. After twenty frames no delete request (2, 6) has gone out and
                // the role screen stays.
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button1"));
                Host.Frames(20);
                Assert.False(WasSent(run, 2, 6));
                Assert.NotNull(Host.Find("UI Root/ChangeCharacter"));

                Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_delete"));
                // Button2 confirms. The delete request carries Aki's id 10001, and the game
                // returns to the login screen.
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button2"));
                Assert.True(run.RunUntil(LoginShown));
                Assert.Equal(10001, Sent<role.Delete>(run, 2, 6).role_id);
            }
        }

        [Fact]
        public void A_locked_account_is_told_until_when_and_sent_back_to_the_login()
        {
            // The login reply (5, 0) carries a lockedAt time, which must stop the sign-in before
            // the role list request (2, 2).
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 5, 0, new account.LoginResponse { account_id = 1001, lockedAt = 1700000000 })))
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                Assert.True(run.RunUntil(ServerListShown));
                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));

                Assert.True(run.RunUntil(() => Dialog() != null));
                DateTime until = DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime;
                // The time is local, and its parts are joined without zero padding, so a minute of
                // 5 shows as ":5" and not ":05".
                Assert.Equal("This account is locked until " + until.Year + "/" + until.Month + "/" + until.Day + " " + until.Hour + ":" + until.Minute + ".", Dialog());
                Assert.False(WasSent(run, 2, 2));

                Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog_Sure"));
                Assert.True(run.RunUntil(LoginShown));
            }
        }

        [Fact]
        public void Changes_the_password_from_the_settings_screen()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/setting"));
                Assert.True(Host.Click("UI Root/Seting/Seting_password"));
                Assert.True(Answered(run, () => SetPassWord.Instance != null));
                // Opening the password screen closes the settings frame, so only SetPassWord
                // remains.
                Assert.Null(SetingFrame.Instance);
                Assert.Equal("1001", SetPassWord.Instance.accountIDLab.text);
                DateTime set = DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime;
                // Unlike the lock message, this date also shows seconds, again without zero
                // padding.
                Assert.Equal("Last set on " + set.Year + "/" + set.Month + "/" + set.Day + " " + set.Hour + ":" + set.Minute + ":" + set.Second, SetPassWord.Instance.dateLab.text);
                // No password yet: the screen is titled for setting one.
                Assert.True(SetPassWord.Instance.firstSetTitle.activeSelf);

                Host.Type("UI Root/SetPassWord/passWord", "abc123");
                Host.Type("UI Root/SetPassWord/rePassWord", "abc123");
                Assert.True(Host.Click("UI Root/SetPassWord/SetPassWord_confirm"));

                // The screen closes only once the server has answered. The request (5, 4) carries
                // the new password, and a toast confirms it.
                Assert.True(Answered(run, () => SetPassWord.Instance == null));
                Assert.Equal("abc123", Sent<account.ModifyBindPassword>(run, 5, 4).password);
                Assert.Contains("Password saved.", Host.Show("UI Root/ObtainTips"));
            }
        }

        /// <summary>
        /// The checks come in a fixed order: empty password, then missing repeated password, then
        /// unequal ones. No request (5, 4) may be sent, and the screen stays open.
        /// </summary>
        [Fact]
        public void The_password_screen_refuses_an_empty_or_unequal_password()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/setting"));
                Assert.True(Host.Click("UI Root/Seting/Seting_password"));
                Assert.True(Answered(run, () => SetPassWord.Instance != null));

                Assert.True(Host.Click("UI Root/SetPassWord/SetPassWord_confirm"));
                Assert.Equal("Please enter your password.", Dialog());
                CloseDialog();
                Host.Type("UI Root/SetPassWord/passWord", "abc123");
                Assert.True(Host.Click("UI Root/SetPassWord/SetPassWord_confirm"));
                Assert.Equal("Please enter the password again.", Dialog());
                CloseDialog();
                Host.Type("UI Root/SetPassWord/rePassWord", "abc124");
                Assert.True(Host.Click("UI Root/SetPassWord/SetPassWord_confirm"));
                Assert.Equal("The two passwords do not match.", Dialog());

                Host.Frames(20);
                Assert.False(WasSent(run, 5, 4));
                Assert.NotNull(SetPassWord.Instance);
            }
        }

        [Fact]
        public void Shows_the_sign_in_announcements_on_the_login_and_the_game_servers_in_the_city()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginShown));
                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
                // The announcements open together with the server list, so the wait requires both
                // before clicking.
                Assert.True(run.RunUntil(() => DynamicAnnouncement.Instance != null && ServerListShown()));
                Assert.Equal("Welcome", DynamicAnnouncement.Instance.titleLab.text);
                // The first tab shows "Welcome". Clicking the titleGrid child named "1" switches
                // title and content to the maintenance notice.
                Assert.True(Host.Click("UI Root/DynamicAnnouncement/titleGrid/1"));
                Assert.Equal("Maintenance", DynamicAnnouncement.Instance.titleLab.text);
                Assert.Equal("The servers are down for maintenance every Tuesday from 4:00 to 6:00.", DynamicAnnouncement.Instance.contentLab.text);
                // Clicking the announcement's own object closes it, and the wait confirms that its
                // instance is gone.
                Assert.True(Host.Click("UI Root/DynamicAnnouncement/DynamicAnnouncement"));
                Assert.True(run.RunUntil(() => DynamicAnnouncement.Instance == null));

                Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));
                Assert.True(Answered(run, () => Host.Find("UI Root/ChangeCharacter") != null));
                Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_enter"));
                Assert.True(run.RunUntil(() => Host.Find("UI Root/Announcement") != null));
                // Host.Show renders a label as its name followed by its text in quotes, so
                // splitting on '"' and taking element 1 yields the text of the first quoted label.
                Assert.Equal("Double experience in every dungeon this weekend.", Host.Show("UI Root/Announcement/TextMsg").Split('"')[1]);
            }
        }
    }
}
