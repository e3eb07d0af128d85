/*
 * Keeps the team member HUD in step with the world. Each frame it scales every listed member's HP
 * bar from the matching player object's current and maximum HP. The add, remove, HP, death and
 * chat methods forward changes by member id to the TeamMembers.Instance view.
 */
using UnityEngine;

namespace Seed
{
    class TeamMembersFrame : GUIFrame
    {
        //*************************************************************************
        public static TeamMembersFrame Instance = null;
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TeamMembersFrame>("TeamMembers");
        }
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TeamMembers");
        }
        //*************************************************************************
        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Stagger per added member. Each AddMember passes the current totaldelay to the view and
        /// then adds 0.35 s, so three members added in the same frame get 0, 0.35 and 0.70. Update
        /// counts it back down to 0 using frame time.
        /// </summary>
        const float totaldelayB = 0.35f;
        float totaldelay;
        public override void Update()
        {
            base.Update();

            // Clamped at 0, so a long frame cannot leave a negative delay for the next member.
            if (totaldelay > 0)
            {
                totaldelay -= Time.deltaTime;
                if (totaldelay < 0)
                {
                    totaldelay = 0;
                }
            }

            // The bar's x scale is HP / HPMAX; for example, HP 300 of 1200 gives 0.25. Members
            // with no player object or actor data keep their last scale.
            for (int i = 0; i < TeamMembers.Instance.TeamMemberList.Count; ++i)
            {
                PlayerObject po = ObjectContainer.GetPlayerObject(TeamMembers.Instance.TeamMemberList[i].NetId);
                if (po != null && po.actorData != null)
                {
                    TeamMembers.Instance.TeamMemberList[i].HP.transform.localScale = new Vector3((po.actorData.HP * 1.0f) / po.actorData.HPMAX, 1f, 1f);
                }
            }
        }
        
        public void AddMember(long id, int career, string name, int level, float hp)
        {
            TeamMembers.Instance.AddMember(id, CommonTools.GetHeadIcon(career), name, "Lv." + level.ToString(), hp, totaldelay);
            totaldelay += totaldelayB;
        }

        public void RemoveMember(long id)
        {
            TeamMembers.Instance.RemoveMember(id);
        }

        public void SetMemberHP(long id, float hp)
        {
            TeamMembers.Instance.SetMemberHP(id, hp);
        }

        public void SetMemberDead(long id, bool isdead)
        {
            TeamMembers.Instance.SetMemberDead(id, isdead);
        }

        /// <summary>
        /// Puts the message in the chat bubble of every listed member with this id, resets the
        /// bubble to full scale and lets it hide itself after 5 seconds.
        /// </summary>
        public void ResponseTeamMessage(long id, string message)
        {
            for (int i = 0; i < TeamMembers.Instance.TeamMemberList.Count; i++)
            {
                if (TeamMembers.Instance.TeamMemberList[i].NetId == id)
                {
                    ChatBubble cb = TeamMembers.Instance.TeamMemberList[i].chatBubble;
                    cb.transform.localScale = Vector3.one;
                    cb.SetChatContent(message);
                    cb.autoDestroy = true;
                    cb.fadeOutType = ChatBubble.FADE_OUT_TYPE.HIDE;
                    cb.destroyCountdown = 5.0f;
                }
            }
        }
    }

}
