using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The replay of a fight for a home ("HomelandFight"): both sides' names and pets, who
    /// strikes first, the rounds, and who won. Continue goes back to the home.
    /// </summary>
    class HomelandFightFrame : GUIFrame
    {
        public static HomelandFightFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<HomelandFightFrame>("HomelandFight");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("HomelandFight_continue", HomelandFight_continue);
            App.game.guiMgr.RegisterCloseEvent("HomelandFight", HomelandFight_continue);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("HomelandFight_continue");
            App.game.guiMgr.UnRegisterCloseEvent("HomelandFight");
        }

        /// <summary>
        /// The first round starts once the banner of who strikes first has shown; the banners and
        /// the result show only when their time comes.
        /// </summary>
        public override void Start()
        {
            HomelandFight view = HomelandFight.Instance;
            view.attackOver = true;
            foreach (GameObject go in new GameObject[] { view.MyFirst, view.EnemyFirst, view.winObj, view.failObj, view.continueObj, view.maxRoundObj })
            {
                go.SetActive(false);
            }
            HomelandFight.Instance.myPets = CommonTools.Slots<HomelandFightItem>(Root, "myPets", 3);
            HomelandFight.Instance.enemyPets = CommonTools.Slots<HomelandFightItem>(Root, "enemyPets", 3);
        }

        public void setMyName()
        {
            HomelandFight.Instance.setMyName(App.game.localUserData.Nickname);
        }

        public void setEnemyName(string name)
        {
            HomelandFight.Instance.setEnemyName(name);
        }

        public void setFirst(long roleId)
        {
            HomelandFight.Instance.setMyFirst(roleId == App.game.localUserData.UserID);
        }

        public void setWinner(long roleId)
        {
            HomelandFight.Instance.setAttackSuccess(roleId == App.game.localUserData.UserID);
        }

        /// <summary>
        /// A double strike shows as critical, a lost one as dodged.
        /// </summary>
        public void addFightInfo(int attackId, int attackBlood, int defenseId, int defenseBlood, int hurt, bool isDouble, bool isLose, int round, bool isSelf)
        {
            HomelandFight.Instance.addFightInfo(attackId, attackBlood, defenseId, defenseBlood, hurt, isDouble, isLose, round, isSelf);
        }

        /// <summary>
        /// A pet shows with the frame and name of its quality.
        /// </summary>
        public void setPetInfo(bool isMyPet, int no, int petId, int quality)
        {
            s_pet_evolution_info.s_pet_evolution_info_data evo = CommonTools.getPetEvolution(petId, quality);
            string name = evo != null ? App.game.multiLangMgr.GetText(evo.name) : string.Empty;
            HomelandFight.Instance.setPetInfo(isMyPet, no, petId, CommonTools.getPetIcon(petId), evo != null ? evo.image_kuang : null, name);
        }

        private void HomelandFight_continue(string msg)
        {
            App.game.guiMgr.CloseFrame("HomelandFight");
            App.game.guiMgr.UnRegisterFrame("HomelandFight", false);
            if (HomelandFrame.Instance != null)
            {
                MsgHomeland.RequestHomePage(HomelandFrame.Instance.homeroleid);
            }
        }
    }
}
