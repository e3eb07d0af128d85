/*
 * Shows a guild battle summary and reacts to touches on its members. Show closes any open
 * instance, registers and shows the frame, then fills it through SetSummary, which copies the
 * summary's members into a list that GuildBattle_Item searches by role id. The tabs switch the
 * view's page, and the fight button sends its tag, parsed as a long, to SendBattleEnter. Instance
 * is set by RegisterEvents and cleared by UnRegisteEvents, so it is non-null only while the
 * frame's events are registered.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The guild battle map ("GuildBattle"): the two guilds' scores and members. Touching a rival
    /// that may still be challenged offers the challenge; touching a team member shows how the
    /// member fares. Each summary builds the map afresh.
    /// </summary>
    class GuildBattleFrame : GUIFrame
    {
        public static GuildBattleFrame Instance = null;

        /// <summary>
        /// Members of the summary shown last; replaced whole by each SetSummary, so a touch always
        /// looks up the current map.
        /// </summary>
        private List<guild.BattleMember> members = new List<guild.BattleMember>();

        public static void Show(guild.BattleSummary summary)
        {
            if (Instance != null)
            {
                Instance.Close();
            }
            App.game.guiMgr.RegisterFrame<GuildBattleFrame>("GuildBattle");
            App.game.guiMgr.ShowFrame("GuildBattle", false);
            // Called through Instance, so RegisterEvents must have run for this frame by the time
            // ShowFrame returns.
            Instance.SetSummary(summary);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("GuildBattle_Rival", msg => GuildBattle.Instance.SetPage(0));
            App.game.guiMgr.RegisterEvent("GuildBattle_Team", msg => GuildBattle.Instance.SetPage(1));
            App.game.guiMgr.RegisterEvent("GuildBattle_Item", GuildBattle_Item);
            App.game.guiMgr.RegisterEvent("GuildBattle_Fight", msg => MsgGuildBattle.SendBattleEnter(long.Parse(msg)));
            App.game.guiMgr.RegisterCloseEvent("GuildBattle", msg => Close());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("GuildBattle_Rival");
            App.game.guiMgr.UnRegisterEvent("GuildBattle_Team");
            App.game.guiMgr.UnRegisterEvent("GuildBattle_Item");
            App.game.guiMgr.UnRegisterEvent("GuildBattle_Fight");
            App.game.guiMgr.UnRegisterCloseEvent("GuildBattle");
        }

        /// <summary>
        /// The popups are part of the screen and hidden until a member is touched.
        /// </summary>
        public override void Start()
        {
            GuildBattleChallenge.Instance = Root.transform.Find("Challenge").GetComponent<GuildBattleChallenge>();
            GuildBattleStatus.Instance = Root.transform.Find("Status").GetComponent<GuildBattleStatus>();
        }

        public void Close()
        {
            App.game.guiMgr.CloseFrame("GuildBattle");
            App.game.guiMgr.UnRegisterFrame("GuildBattle", false);
        }

        private void SetSummary(guild.BattleSummary summary)
        {
            // A missing side is shown as an empty GuildSide rather than failing on null.
            guild.GuildSide team = summary.team ?? new guild.GuildSide();
            guild.GuildSide rival = summary.rival ?? new guild.GuildSide();
            GuildBattle.Instance.SetTeamInfo(team.name, team.score, team.member, team.member_max);
            GuildBattle.Instance.SetRivalInfo(rival.name, rival.score, rival.member, rival.member_max);
            // A new list built from the summary's, so later changes to the summary's list do not
            // reach the lookups.
            members = new List<guild.BattleMember>(summary.members);
            foreach (guild.BattleMember member in members)
            {
                GuildBattle.Instance.AddItem(member.rival, member.role_id, member.role_name, CommonTools.GetHeadIcon(member.career),
                    member.level.ToString(), member.flags, new Vector3(member.x, member.y, 0));
            }
        }

        private void GuildBattle_Item(string msg)
        {
            // The message is the touched item's role id as text; an id not among the members is
            // ignored.
            long id = long.Parse(msg);
            guild.BattleMember member = members.Find(m => m.role_id == id);
            if (member == null)
            {
                return;
            }
            // Rivals open the challenge popup; own members show score and progress, e.g. progress
            // 40 shows as "40%".
            if (member.rival)
            {
                GuildBattle.Instance.SetChallenge(id);
            }
            else
            {
                GuildBattle.Instance.SetMemberStatus(id, member.score.ToString(), member.progress + "%");
            }
        }
    }
}
