/*
 * Covers chat, friends, mail and team invitations, once a GameRun has entered the main city. Tests
 * script the game server's answers by putting lists of (id, message) pairs into server.Replies
 * under the (package, sub) of the request that sets them off; Push and Said build those pairs.
 * After the UI clicks, the tests check both the screen, through Host.Show text, transform scales
 * and hint flags, and the requests the server got, decoded by Sent. Visibility is judged by
 * localScale, Vector3.one for shown and Vector3.zero for hidden, because the screens hide rows and
 * buttons by scaling them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using chat;
using contact;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// Every test runs its own GameRun in a using block and reaches the main city first, so each
    /// screen opens from the town's menu.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// Pairs a message with the wire id for (package, sub), the element form of the
        /// server.Replies lists. The pair's id may differ from the request the list is keyed under,
        /// as the invitation pushes sent after a chat request show.
        /// </summary>
        static (int, object) Push(int package, int sub, object message)
        {
            return (GameServer.Server.Id(package, sub), message);
        }

        /// <summary>
        /// Builds a chat push as sent by role id with name; the screens render it as "name: text".
        /// </summary>
        static SendMessageResponse Said(long id, string name, MessageType type, string text)
        {
            return new SendMessageResponse { send_id = id, send_name = name, type = type, message_detail = text };
        }

        /// <summary>The requests of that id the server got, decoded.</summary>
        static List<T> Sent<T>(GameRun run, int package, int sub)
        {
            // Keeps the received requests whose id matches (package, sub) and deserializes each
            // body with protobuf, in the order received; an empty list means none was sent. As a
            // member of this class, this Sent is found before any method of that name brought in
            // by the static import.
            return run.Server.Received.Where(r => r.Id == GameServer.Server.Id(package, sub))
                .Select(r => ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(r.Body))).ToList();
        }

        /// <summary>
        /// A substring test on the Host.Show dump, which renders labels as name "text", so callers
        /// can match fragments such as label1 "Taro".
        /// </summary>
        static bool Shows(string path, string text)
        {
            return Host.Show(path).Contains(text);
        }

        /// <summary>
        /// Reads the "hint" child of the town menu item for that function; its active flag is the
        /// red dot the tests expect to follow unread mail and private messages.
        /// </summary>
        static bool Hint(GameRun run, string function)
        {
            return MenuItem(run, function).transform.FindChild("hint").gameObject.activeSelf;
        }

        /// <summary>
        /// The tag, when given, picks among objects sharing the path, such as a tab number or a
        /// role id. One frame passes after the click so the next check sees its effect.
        /// </summary>
        static void Click(string path, string tag = null)
        {
            Assert.True(Host.Click(path, tag));
            Host.Frames(1);
        }

        /// <summary>Says text on the chat screen (opened from the town's menu), as a person does.</summary>
        static void Say(GameRun run, string text)
        {
            // The chat screen is opened only when it is not already up, so repeated Say calls
            // reuse the same screen and its current channel.
            if (Host.Find("UI Root/Chat") == null)
            {
                Menu(run, "chat");
            }
            Assert.True(Host.Type("UI Root/Chat/inputLab", text));
            Click("UI Root/Chat/Chat_Submit");
        }

        // Chat

        [Fact]
        public void A_world_message_goes_out_filtered_and_the_answers_show_in_their_channels()
        {
            // Both pushes answer the first chat request (13, 0): a world line with the filtered
            // text and a private line from Mei.
            using (GameRun run = new GameRun(server => server.Replies[(13, 0)] = new List<(int, object)>
            {
                Push(13, 0, Said(10001, "Aki", MessageType.kWorld, "you *****")),
                Push(13, 0, Said(10002, "Mei", MessageType.kPrivate, "Be nice.")),
            }))
            {
                run.EnterMainCity();
                Menu(run, "chat");
                Say(run, "you idiot");

                // The screen shows the server's filtered version, "you *****", and the request
                // carries the same filtered text in the world channel, so filtering happens before
                // sending.
                Assert.True(run.RunUntil(() => Shows("UI Root/Chat/messageTra", "Aki: you *****")));
                Assert.Equal(MessageType.kWorld, Sent<SendMessage>(run, 13, 0)[0].type);
                Assert.Equal("you *****", Sent<SendMessage>(run, 13, 0)[0].detail);
                // The input field is cleared once the line is sent.
                Assert.Equal("", Chat.Instance.inputLab.value);
                Assert.DoesNotContain("Be nice", Host.Show("UI Root/Chat/messageTra"));
                // An unread private message lights the friends button; its tab holds it.
                Assert.True(run.RunUntil(() => Hint(run, "friend")));
                // Chat_Tag "1" is the private channel: it holds Mei's line, and the world line is
                // not shown there.
                Click("UI Root/Chat/Chat_Tag", "1");
                Assert.True(Shows("UI Root/Chat/messageTra", "Mei: Be nice."));
                Assert.False(Shows("UI Root/Chat/messageTra", "Aki: you"));
            }
        }

        [Fact]
        public void A_private_talk_opens_from_a_senders_name_and_blank_messages_are_not_sent()
        {
            using (GameRun run = new GameRun(server => server.Replies[(13, 0)] = new List<(int, object)>
            {
                Push(13, 0, Said(10001, "Aki", MessageType.kPrivate, "Hi")),
                Push(13, 0, Said(10002, "Mei", MessageType.kPrivate, "Psst")),
            }))
            {
                run.EnterMainCity();
                Menu(run, "chat");
                // A line of spaces only must not be sent; the single SendMessage counted below
                // proves it.
                Say(run, "   ");
                // The name link of a message: the sender's tip, then a private talk with him.
                Click("UI Root/Chat/Chat_Role", "10002");
                Assert.True(run.RunUntil(() => Chat.Instance.roleTipNameLab.text == "Mei"));
                Click("UI Root/Chat/Chat_PrivateChat");
                Assert.True(run.RunUntil(() => PrivateChatFrame.Instance != null && PrivateChat.Instance.nameLab.text == "Mei"));

                Assert.True(Host.Type("UI Root/PrivateChat/input", "Hi"));
                Click("UI Root/PrivateChat/Private_Submit");
                Assert.True(Shows("UI Root/PrivateChat/messageTra", "Aki: Hi"));
                Assert.True(run.RunUntil(() => Shows("UI Root/PrivateChat/messageTra", "Mei: Psst")));
                // The server's copy of one's own line was dropped.
                Assert.Single(PrivateChat.Instance.messageTra.GetComponentsInChildren<ChatMessage>().Where(m => m.messageLab.text == "Aki: Hi"));
                SendMessage sent = Assert.Single(Sent<SendMessage>(run, 13, 0));
                Assert.Equal(MessageType.kPrivate, sent.type);
                // The private request targets Mei's role id 10002, taken from the message whose
                // name link was clicked.
                Assert.Equal(10002, sent.target_id);

                Assert.True(Host.Type("UI Root/PrivateChat/input", " "));
                Click("UI Root/PrivateChat/Private_Submit");
                Host.Frames(20);
                Assert.Single(Sent<SendMessage>(run, 13, 0));
                // Read while the window was open: no hint on the friends button.
                Click("UI Root/PrivateChat/PrivateChat_Close");
                Assert.Null(Host.Find("UI Root/PrivateChat"));
                // Mei's line arrived while the private window was open, so it counts as read and
                // the friends button gets no hint.
                Assert.False(Hint(run, "friend"));
            }
        }

        [Fact]
        public void A_match_message_shows_a_bubble_over_its_sender_and_lands_in_the_team_channel()
        {
            using (GameRun run = new GameRun(server => server.Replies[(13, 0)] = new List<(int, object)>
            {
                Push(13, 0, Said(10001, "Aki", MessageType.kPveMatch, "Go!")),
            }))
            {
                run.EnterMainCity();
                Menu(run, "chat");
                // Chat_Tag "2" is the team channel. A line said there goes out as kTeam, and the
                // reply comes back typed kPveMatch.
                Click("UI Root/Chat/Chat_Tag", "2");
                Say(run, "Go!");

                Assert.True(run.RunUntil(() => Shows("UI Root/Chat/messageTra", "Aki: Go!")));
                Assert.Equal(MessageType.kTeam, Sent<SendMessage>(run, 13, 0)[0].type);
                // A kPveMatch line also puts a chat bubble with its text over the sender, besides
                // showing in the team channel.
                Assert.Contains(UnityEngine.Object.FindObjectsOfType<ChatBubble>(), b => b.chatContent.text == "Go!");
            }
        }

        [Fact]
        public void Chat_pushes_show_the_lock_time_and_the_system_notices_one_after_another()
        {
            int lockedAt = 1790000000;
            DateTime until = DateTimeOffset.FromUnixTimeSeconds(lockedAt).LocalDateTime;
            using (GameRun run = new GameRun(server => server.Replies[(13, 0)] = new List<(int, object)>
            {
                // The chat request is answered with a lock push (13, 1) and two system notices
                // (13, 3).
                Push(13, 1, new LockResponse { lockedAt = lockedAt }),
                Push(13, 3, new SystemNoticeResponse { info = "Boss in ten minutes." }),
                Push(13, 3, new SystemNoticeResponse { info = "Double drops today." }),
            }))
            {
                run.EnterMainCity();
                Say(run, "hello");

                Assert.True(run.RunUntil(() => Shows("UI Root/Notice", "Boss in ten minutes.")));
                // The lock push shows a toast with the local unlock time, its parts joined without
                // zero padding.
                Assert.True(Shows("UI Root/ObtainTips", "You cannot chat until " + until.Year + "/" + until.Month + "/" + until.Day + " " + until.Hour + ":" + until.Minute + "."));
                // The notices show one at a time: after 100 frames the second has replaced the
                // first, and 101 frames later no notice is left.
                Host.Frames(100);
                Assert.True(Shows("UI Root/Notice", "Double drops today."));
                Host.Frames(101);
                Assert.Null(Host.Find("UI Root/Notice"));
            }
        }

        // Friends

        /// <summary>The Nth shown row (from 1) of the game friends.</summary>
        static string FriendRow(int n)
        {
            // The bracket suffix picks the nth clone counted from 1, so FriendRow(3) names
            // ".../gfCopyItem(Clone)[3]/" and callers append a button name.
            return "UI Root/FriendsKr/gfPanelCol/trans/gfCopyItem(Clone)[" + n + "]/";
        }

        [Fact]
        public void The_friend_list_passes_a_request_and_deletes_a_friend_from_his_menu()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "friend");
                Assert.True(run.RunUntil(() => Shows("UI Root/FriendsKr/gfPanelCol", "Ken")));
                // An offline friend shows how long ago he was online, here 2 hours, in
                // notOlTimeLab.
                Assert.True(Shows("UI Root/FriendsKr/gfPanelCol", "notOlTimeLab \"Offline for 2 h\""));
                Assert.Equal("2", FriendsKr.Instance.selfFriendNumbLab[0].text);
                FriendsKrItem ken = FriendsKr.Instance.GetMyFriendsGameObjectByRoleId(10003).GetComponent<FriendsKrItem>();
                // Ken has asked to be a friend, so his accept and refuse buttons are shown.
                // Accepting hides them and raises the friend count from 2 to 3.
                Assert.Equal(Vector3.one, ken.buttonTra.localScale);

                // Mei, Taro, then Ken, who asked.
                Click(FriendRow(3) + "passButtonEvent");
                Assert.True(run.RunUntil(() => FriendsKr.Instance.selfFriendNumbLab[0].text == "3"));
                Assert.Equal(Vector3.zero, ken.buttonTra.localScale);

                Click(FriendRow(2) + "playerButtonEvent");
                Assert.True(Shows("UI Root/FriendMenu", "label1 \"Taro\""));
                // The delete button's tag is the friend's role id, 10004, which is also sent in
                // the DelFriend request (14, 7).
                Click("UI Root/FriendMenu/FriendMenu_Delete", "10004");
                Assert.True(run.RunUntil(() => Host.Find("UI Root/FriendMenu") == null));
                Assert.False(Shows("UI Root/FriendsKr/gfPanelCol", "Taro"));
                Assert.Equal("2", FriendsKr.Instance.selfFriendNumbLab[0].text);
                Assert.Equal(10004, Sent<DelFriend>(run, 14, 7)[0].friend_id);
            }
        }

        [Fact]
        public void A_refused_request_leaves_the_list_and_a_search_finds_players_to_ask()
        {
            // An empty search reply (14, 11) makes the first real search find nobody.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 14, 11, new SearchFriendResponse())))
            {
                run.EnterMainCity();
                Menu(run, "friend");
                Assert.True(run.RunUntil(() => Shows("UI Root/FriendsKr/gfPanelCol", "Ken")));
                // One who asked has no menu; refusing takes him off the list.
                Click(FriendRow(3) + "playerButtonEvent");
                // A row of someone who only asked opens no friend menu. Refusing him sends his
                // role id in a Refuse request (14, 9) and removes him from the list.
                Assert.Null(Host.Find("UI Root/FriendMenu"));
                Click(FriendRow(3) + "refuseButtonEvent");
                Assert.True(run.RunUntil(() => !Shows("UI Root/FriendsKr/gfPanelCol", "Ken")));
                Assert.Equal(10003, Sent<Refuse>(run, 14, 9)[0].target_id);

                Click("UI Root/FriendsKr/FriendsKr_Tag", "1");
                Assert.Equal("10001", FriendsKr.Instance.selfRoleIdLab.text);
                // A search of spaces only is not sent, and no SearchFriend request appears.
                Assert.True(Host.Type("UI Root/FriendsKr/SearchIpt", "  "));
                Click("UI Root/FriendsKr/FriendsKr_Search");
                Assert.Empty(Sent<SearchFriend>(run, 14, 11));
                Assert.True(Host.Type("UI Root/FriendsKr/SearchIpt", "Nobody"));
                Click("UI Root/FriendsKr/FriendsKr_Search");
                Assert.True(run.RunUntil(() => Shows("UI Root/ObtainTips", "No player found.")));

                // Removing the override lets the next search get a reply that lists Rin, whom the
                // test then asks to be a friend.
                run.Server.Replies.TryRemove((14, 11), out _);
                Assert.True(Host.Type("UI Root/FriendsKr/SearchIpt", "Rin"));
                Click("UI Root/FriendsKr/FriendsKr_Search");
                Assert.True(run.RunUntil(() => Shows("UI Root/FriendsKr/agfPanelCol", "Rin")));
                Click("UI Root/FriendsKr/agfPanelCol/trans/agfCopyItem(Clone)[1]/addButtonEvent");
                Assert.True(run.RunUntil(() => Shows("UI Root/ObtainTips", "Friend request sent to Rin.")));
                Assert.Equal(10005, Sent<AddFriend>(run, 14, 3)[0].friend_id);
            }
        }

        [Fact]
        public void Messenger_friends_show_their_roles_here_and_stamina_gifts_go_both_ways()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "friend");
                Click("UI Root/FriendsKr/FriendsKr_Tag", "2");
                // The platform's friends, from the sign-in server.
                Assert.True(run.RunUntil(() => Shows("UI Root/FriendsKr/kfPanelCol", "Sora K")));
                // Opening tab 2 sends the platform friend ids from sign-in to the game server in
                // FindKaKao (14, 15), and the rows come back with role names.
                Assert.Equal(new[] { "k-yui", "k-sora" }, Sent<FindKaKao>(run, 14, 15)[0].kakao_ids);
                FriendsKrKakaoItem[] rows = FriendsKr.Instance.kfPanelCol.trans.GetComponentsInChildren<FriendsKrKakaoItem>();
                Assert.Equal("Yui", rows[0].nameLab.text);
                // Yui's row offers a gift to collect, canGetTra, and Sora's row shows nssTra.
                Assert.Equal(Vector3.one, rows[0].canGetTra.localScale);
                Assert.Equal(Vector3.one, rows[1].nssTra.localScale);

                Click("UI Root/FriendsKr/kfPanelCol/trans/kfCopyItem(Clone)[1]/giveButtonEvent");
                // Giving stamina shows a toast and sends a second FindKaKao to reload the list,
                // hence the wait for a count of 2.
                Assert.True(run.RunUntil(() => Shows("UI Root/ObtainTips", "Stamina sent.") && Sent<FindKaKao>(run, 14, 15).Count == 2));
                Click("UI Root/FriendsKr/kfPanelCol/trans/kfCopyItem(Clone)[1]/getButtonEvent");
                Assert.True(run.RunUntil(() => rows[0].canGetTra.localScale == Vector3.zero));
                // Collecting sends Yui's platform id in KaKaoGetGift (14, 25) and hides her
                // collect marker.
                Assert.Equal(new[] { "k-yui" }, Sent<KaKaoGetGift>(run, 14, 25)[0].ids);
            }
        }

        [Fact]
        public void Messenger_friends_are_invited_into_the_game_and_the_invitation_rewards_claimed()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "friend");
                Click("UI Root/FriendsKr/FriendsKr_Tag", "3");
                // Tab 3 shows the total of invitable friends, 5, and how many were invited, 1.
                // Only the first row still offers an invite.
                Assert.True(run.RunUntil(() => FriendsKr.Instance.akfSumLab.text == "5"));
                Assert.Equal("1", FriendsKr.Instance.akfNumbLab.text);
                FriendsKrKakaoIdItem[] rows = FriendsKr.Instance.akfPanelCol.trans.GetComponentsInChildren<FriendsKrKakaoIdItem>();
                Assert.Equal(Vector3.one, rows[0].applyTra.localScale);
                Assert.Equal(Vector3.zero, rows[1].applyTra.localScale);
                // Reward rows with an index above 0 are put in index order. The first is ready to
                // claim and the second is not yet.
                FriendsKrApplyRewardItem[] rewards = UnityEngine.Object.FindObjectsOfType<FriendsKrApplyRewardItem>().Where(r => r.index > 0).OrderBy(r => r.index).ToArray();
                Assert.Equal(Vector3.one, rewards[0].canGetTra.localScale);
                Assert.Equal(Vector3.one, rewards[1].cantGetTra.localScale);

                Click("UI Root/FriendsKr/akfPanelCol/trans/akfCopyItem(Clone)[1]/applyButtonEvent");
                Assert.True(run.RunUntil(() => FriendsKr.Instance.akfNumbLab.text == "2"));
                Assert.Equal(Vector3.zero, rows[0].applyTra.localScale);
                // Inviting calls the platform, seen as a log line naming k-yui, and raises the
                // invited count to 2.
                Assert.Contains(run.Log, line => line.StartsWith("Log: platform call invitefriend") && line.Contains("k-yui"));
                Click("UI Root/FriendsKr/akfRewardCopyItem(Clone)[1]/getButtonEvent");
                Assert.True(run.RunUntil(() => rewards[0].getedTra.localScale == Vector3.one));
            }
        }

        // Mail

        static mail.FindMailResponse.MailInfo Letter(long id, string title, int state, bool attachment, int time)
        {
            // Builds one mailbox row. state and attachment decide the mailbox order and what bulk
            // delete keeps, and time is the updatedAt value.
            return new mail.FindMailResponse.MailInfo { id = id, title = title, state = state, attachment = attachment, updatedAt = time };
        }

        static string[] MailTitles()
        {
            // Only rows with a non-zero scale count, because the mailbox hides rows by scaling
            // them to zero. Titles are returned in child order.
            return Mail.Instance.Trans_Mail.GetComponentsInChildren<MailItem>().Where(m => m.transform.localScale != Vector3.zero).Select(m => m.Title.text).ToArray();
        }

        [Fact]
        public void The_mailbox_opens_a_mail_claims_its_attachments_and_deletes_it_and_the_hint_follows_the_unread()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The mail hint is lit on arrival. Opening the mailbox turns it off, and one mail
                // still counts as unread.
                Assert.True(run.RunUntil(() => Hint(run, "mail")));
                Menu(run, "mail");
                Assert.True(run.RunUntil(() => MailFrame.Instance != null && MailTitles().Length == 2));
                Assert.Equal(new[] { "Welcome gift", "Server maintenance" }, MailTitles());
                Assert.False(Hint(run, "mail"));
                Assert.Equal(1, App.game.localUserData.curMailNum);

                // Mail_Read tag "0" opens the first row. Opening sends ReadMail (26, 3) with its
                // id 501 and brings the unread count from 1 to 0.
                Click("UI Root/Mail/Mail_Read", "0");
                Assert.True(run.RunUntil(() => Shows("UI Root/MailContent", "Spirit x5")));
                Assert.True(Shows("UI Root/MailContent", "Spirit fragments x10"));
                Assert.True(Shows("UI Root/MailContent", "Gold x10000"));
                Assert.True(Shows("UI Root/MailContent", "Label_Time \"Deleted in 7 days\""));
                Assert.Equal(501, Sent<mail.ReadMail>(run, 26, 3)[0].id);
                Assert.Equal(0, App.game.localUserData.curMailNum);
                MailItem row = Mail.Instance.Trans_Mail.GetComponentsInChildren<MailItem>()[0];
                Assert.Equal(Vector3.one, row.Opened.localScale);

                // Claiming hides the get button and the row's attachment marker and shows the
                // claimed marker.
                Click("UI Root/MailContent/MailContent_Get");
                Assert.True(run.RunUntil(() => MailContent.Instance.Trans_Geted.localScale == Vector3.one));
                Assert.Equal(Vector3.zero, MailContent.Instance.Trans_Get.localScale);
                Assert.Equal(Vector3.zero, row.Attachment.localScale);

                // Deleting closes the content screen at once. The row goes after the answer, and
                // DelMail (26, 7) carries id 501.
                Click("UI Root/MailContent/MailContent_Del");
                Assert.Null(Host.Find("UI Root/MailContent"));
                Assert.True(run.RunUntil(() => MailTitles().Length == 1));
                Assert.Equal(new[] { "Server maintenance" }, MailTitles());
                Assert.Equal(501, Sent<mail.DelMail>(run, 26, 7)[0].id);
            }
        }

        [Fact]
        public void Unread_mails_come_first_deleting_the_read_keeps_what_is_unclaimed_and_claiming_all_goes_mail_by_mail()
        {
            mail.FindMailResponse box = new mail.FindMailResponse();
            // States 1, 2 and 3 with updatedAt 300, 50, 200 and 100 set how the mailbox sorts and
            // what bulk delete keeps.
            box.list.AddRange(new[] { Letter(1, "Old note", 2, false, 300), Letter(2, "Claimed", 3, true, 50), Letter(3, "Gift", 2, true, 200), Letter(4, "New", 1, true, 100) });
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 26, 1, box)))
            {
                run.EnterMainCity();
                Menu(run, "mail");
                Assert.True(run.RunUntil(() => MailFrame.Instance != null && MailTitles().Length == 4));
                // "New", the only state 1 mail, comes first. Then come Old note, Gift and Claimed,
                // whose updatedAt values 300, 200 and 50 run downward.
                Assert.Equal(new[] { "New", "Old note", "Gift", "Claimed" }, MailTitles());

                Click("UI Root/Mail/Mail_DelRead");
                Assert.True(run.RunUntil(() => MailTitles().Length == 2));
                // Deleting read mail removes Old note, read and without attachment, and Claimed,
                // state 3. Gift stays, read but with an attachment.
                Assert.Equal(new[] { "New", "Gift" }, MailTitles());

                Click("UI Root/Mail/Mail_GetAll");
                Assert.True(run.RunUntil(() => !MailFrame.Instance.gettingMails));
                // Claiming all sends one ReceiveAttachment (26, 5) per mail in shown order, 4 then
                // 3. The gettingMails flag stays set until the last answer, and the lock is
                // released afterwards.
                Assert.Equal(new long[] { 4, 3 }, Sent<mail.ReceiveAttachment>(run, 26, 5).Select(m => m.id));
                Assert.All(Mail.Instance.Trans_Mail.GetComponentsInChildren<MailItem>().Where(m => m.transform.localScale == Vector3.one), m => Assert.Equal(Vector3.zero, m.Attachment.localScale));
                Assert.False(ConnectingFrame.islock);
            }
        }

        [Fact]
        public void A_refused_delete_keeps_the_mail_and_a_new_mail_counts_as_unread()
        {
            using (GameRun run = new GameRun(server => server.Replies[(26, 7)] = new List<(int, object)>
            {
                // The delete is answered with state false, followed by a has-new push (26, 12).
                Push(26, 7, new mail.DelMailResponse { state = false }),
                Push(26, 12, new mail.HasNewMailResponse { has_new = true }),
            }))
            {
                run.EnterMainCity();
                Menu(run, "mail");
                Assert.True(run.RunUntil(() => MailFrame.Instance != null && MailTitles().Length == 2));
                Click("UI Root/Mail/Mail_Read", "1");
                Assert.True(run.RunUntil(() => Host.Find("UI Root/MailContent") != null));
                Click("UI Root/MailContent/MailContent_Del");

                // The refused delete keeps both mails in place, and the has-new push raises the
                // unread count to 2.
                Assert.True(run.RunUntil(() => App.game.localUserData.curMailNum == 2));
                Assert.Equal(new[] { "Welcome gift", "Server maintenance" }, MailTitles());
            }
        }

        // Invitations

        [Fact]
        public void An_invitation_is_accepted_into_the_friends_room_and_the_room_left()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The file's chat answer brings Mei's invitation.
                Say(run, "Hello");
                // The label names the map (and its level once the team dungeons were loaded).
                Assert.True(run.RunUntil(() => Shows("UI Root/InviteRequest", "Map \"Cave Mouth")));
                // The request names the inviter. Accepting sends InviteAccept (4, 77) with her
                // role id 10002, closes the request, and opens her room.
                Assert.True(Shows("UI Root/InviteRequest", "Name \"Mei\""));

                Click("UI Root/InviteRequest/InviteRequest_Accept");
                Assert.True(run.RunUntil(() => Shows("UI Root/InviteFriend", "Label_MasterName \"Room of Mei\"")));
                Assert.Equal(10002, Sent<pve.InviteAccept>(run, 4, 77)[0].role_id);
                Assert.Null(Host.Find("UI Root/InviteRequest"));
                // The room lists both members' levels, 14 and 12. Trans_Start is hidden because
                // only the room master starts.
                Assert.True(Shows("UI Root/InviteFriend", "Level \"lv.14\""));
                Assert.True(Shows("UI Root/InviteFriend", "Level \"lv.12\""));
                Assert.Equal(Vector3.zero, InviteFriend.Instance.Trans_Start.localScale);

                // Leaving closes the room at once and sends InviteLeave (4, 81) afterwards.
                Click("UI Root/InviteFriend/InviteFriend_Leave");
                Assert.Null(Host.Find("UI Root/InviteFriend"));
                Assert.True(run.RunUntil(() => Sent<pve.InviteLeave>(run, 4, 81).Count == 1));
            }
        }

        [Fact]
        public void When_the_room_master_leaves_the_member_is_told_and_leaves_too()
        {
            using (GameRun run = new GameRun(server => server.Replies[(4, 77)] = new List<(int, object)>
            {
                // The accept is answered with the room's map, then a leave push naming 10002, the
                // room master.
                Push(4, 77, new pve.InviteAcceptResponse { map_id = 9152 }),
                Push(4, 81, new pve.InviteLeaveResponse { role_id = 10002 }),
            }))
            {
                run.EnterMainCity();
                Say(run, "Hello");
                Assert.True(run.RunUntil(() => Host.Find("UI Root/InviteRequest") != null));
                Click("UI Root/InviteRequest/InviteRequest_Accept");

                // The master's leave closes the room with a dialog. Confirming it also sends the
                // member's own InviteLeave.
                Assert.True(run.RunUntil(() => Shows("UI Root/CommonDialog", "The room master has left, so the room is closed.")));
                Click("UI Root/CommonDialog/CommonDialog_Sure");
                Assert.Null(Host.Find("UI Root/InviteFriend"));
                Assert.True(run.RunUntil(() => Sent<pve.InviteLeave>(run, 4, 81).Count == 1));
            }
        }

        [Fact]
        public void An_invitation_is_listed_once_and_refusing_drops_them_all()
        {
            // Mei's notice is pushed twice and Taro's once, all after one chat request.
            pve.InviteNotice mei = new pve.InviteNotice { role_id = 10002, nickname = "Mei", level = 14, map_id = 9152 };
            using (GameRun run = new GameRun(server => server.Replies[(13, 0)] = new List<(int, object)>
            {
                Push(4, 82, mei),
                Push(4, 82, mei),
                Push(4, 82, new pve.InviteNotice { role_id = 10004, nickname = "Taro", level = 9, map_id = 9152 }),
            }))
            {
                run.EnterMainCity();
                Say(run, "Hello");
                Assert.True(run.RunUntil(() => Shows("UI Root/InviteRequest", "Taro")));
                // The repeated notice from the same role id is listed once, so three pushes give
                // two rows.
                Assert.Equal(2, InviteRequest.Instance.Trans_Request.childCount);

                // Refusing drops every pending invitation at once and sends no InviteAccept. A new
                // chat line brings the same two rows back.
                Click("UI Root/InviteRequest/InviteRequest_Refuse");
                Assert.Null(Host.Find("UI Root/InviteRequest"));
                Assert.Empty(Sent<pve.InviteAccept>(run, 4, 77));
                Say(run, "Hello");
                Assert.True(run.RunUntil(() => Shows("UI Root/InviteRequest", "Taro")));
                Assert.Equal(2, InviteRequest.Instance.Trans_Request.childCount);
            }
        }
    }
}
