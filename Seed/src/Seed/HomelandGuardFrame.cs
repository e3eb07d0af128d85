using System.Collections.Generic;
using homeland;

namespace Seed
{
    /// <summary>
    /// The guard of the own home ("HomelandGuard"): three free pets chosen from the list stand
    /// guard for the time the server gives. While a guard stands, its pets fill the slots and the
    /// time left shows instead of the start button.
    /// </summary>
    class HomelandGuardFrame : GUIFrame
    {
        public static HomelandGuardFrame Instance = null;

        public bool isGuarding = false;
        private List<HomelandPetInfo> allPets = new List<HomelandPetInfo>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<HomelandGuardFrame>("HomelandGuard");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("HomelandGuard_selectpet", selectPet);
            App.game.guiMgr.RegisterEvent("HomelandGuard_cancleselectpet", cancleSelectPet);
            App.game.guiMgr.RegisterEvent("HomelandGuard_start", guardStart);
            App.game.guiMgr.RegisterCloseEvent("HomelandGuard", msg => closeFrame());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("HomelandGuard_selectpet");
            App.game.guiMgr.UnRegisterEvent("HomelandGuard_cancleselectpet");
            App.game.guiMgr.UnRegisterEvent("HomelandGuard_start");
            App.game.guiMgr.UnRegisterCloseEvent("HomelandGuard");
        }

        public override void Start()
        {
            HomelandGuard.Instance.petItem.GetComponent<NGUIButtonEvent>().EventName = "HomelandGuard_selectpet";
            HomelandGuard.Instance.petItem.gameObject.SetActive(false);
            HomelandGuard.Instance.myPets = CommonTools.Slots<HomelandPetItem>(Root, "myPets", 3);
            // The prefab's guard slots: a touch lets the slot's pet go; its id is the tag.
            HomelandGuard.Instance.myPets.ForEach(slot => slot.GetComponent<NGUIButtonEvent>().EventName = "HomelandGuard_cancleselectpet");
            HomelandGuard.Instance.petCombat.text = "0";
        }

        private void closeFrame()
        {
            App.game.guiMgr.CloseFrame("HomelandGuard");
            App.game.guiMgr.UnRegisterFrame("HomelandGuard", false);
        }

        /// <summary>
        /// The same states as the occupation screen's: 0 free, 2 occupying, 3 guarding at home.
        /// </summary>
        public int getHomePetState(HomePetStatus state)
        {
            return HomelandOccupationFrame.getHomePetState(state);
        }

        public void petItemIsGuarding(int id, int quality, int combat)
        {
            HomelandGuard.Instance.petItemIsGuarding(id, CommonTools.getPetIcon(id), CommonTools.getPetQuality(id, quality), combat);
        }

        public void addPetInfo(int id, int quality, int combat, HomePetStatus state)
        {
            allPets.Add(HomelandOccupationFrame.createPetInfo(id, quality, combat, state));
        }

        /// <summary>
        /// Free pets first, then those at home, then those away occupying.
        /// </summary>
        public void setMyPetListItem()
        {
            HomelandOccupationFrame.sortPetList(allPets);
            foreach (HomelandPetInfo info in allPets)
            {
                HomelandGuard.Instance.addItemToScrollView(info.id, info.icon, info.quality, info.combat, info.state);
            }
        }

        public void guardTime(int seconds)
        {
            HomelandGuard.Instance.setGuardTime(isGuarding && seconds > 0 ? CommonTools.FormatTime(seconds) : string.Empty);
        }

        /// <summary>
        /// Only free pets are chosen, three at most; a chosen one is let go again by a second touch.
        /// </summary>
        private void selectPet(string msg)
        {
            int id = int.Parse(msg);
            if (HomelandGuard.Instance.ifContainTargetItem(id))
            {
                cancleSelectPet(msg);
                return;
            }
            HomelandPetInfo info = allPets.Find(p => p.id == id);
            if (isGuarding || info == null || info.state != 0)
            {
                return;
            }
            if (HomelandOccupationFrame.getSelectPetID(HomelandGuard.Instance.myPets).Count >= 3)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000082));
                return;
            }
            HomelandGuard.Instance.selectItem(id);
        }

        private void cancleSelectPet(string msg)
        {
            if (!isGuarding && !string.IsNullOrEmpty(msg))
            {
                HomelandGuard.Instance.cancleSelectItem(int.Parse(msg));
            }
        }


        private void guardStart(string msg)
        {
            List<int> ids = HomelandOccupationFrame.getSelectPetID(HomelandGuard.Instance.myPets);
            if (isGuarding || ids.Count < 3)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000057));
                return;
            }
            MsgHomeland.HomelandGuardStart(ids[0], ids[1], ids[2]);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_guard_start"));
            closeFrame();
        }
    }
}
