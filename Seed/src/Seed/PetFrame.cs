using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet screen ("Pet"): the pet list and the chosen pet, with its culture, promote,
    /// evolution, fight, follow, spirit and equipment actions, and the ways to the training,
    /// defence, skill, spirit and reset screens. A change the server keeps is asked for again
    /// with the pet list, which opens this screen anew on the same pet.
    /// </summary>
    class PetFrame : GUIFrame
    {
        public static PetFrame Instance = null;
        /// <summary>
        /// The pet the screen opens on; 0, or a pet not owned, opens on the first.
        /// </summary>
        public static int DefaultSelectPetId = 0;

        private int selIndex = 0;
        private bool followState = false;
        /// <summary>
        /// The pet equipment of the bag, in the order of the equipment rows.
        /// </summary>
        private List<int> bagEquips = new List<int>();

        /// <summary>
        /// Opens the screen, or shows it again when open, on DefaultSelectPetId.
        /// </summary>
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetFrame>("Pet");
            App.game.guiMgr.ShowFrame("Pet", false);
            Instance.SelectDefault();
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Pet");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Pet_Select", Pet_Select);
            App.game.guiMgr.RegisterEvent("Pet_Culture", Pet_Culture);
            App.game.guiMgr.RegisterEvent("Pet_Promote", Pet_Promote);
            App.game.guiMgr.RegisterEvent("Pet_Evolution", Pet_Evolution);
            App.game.guiMgr.RegisterEvent("Pet_Fight", Pet_Fight);
            App.game.guiMgr.RegisterEvent("Pet_Follow", Pet_Follow);
            App.game.guiMgr.RegisterEvent("Pet_Spirit", Pet_Spirit);
            App.game.guiMgr.RegisterEvent("Pet_Equip", Pet_Equip);
            App.game.guiMgr.RegisterEvent("Pet_Wear", Pet_Wear);
            App.game.guiMgr.RegisterEvent("Pet_SkillOpen", Pet_SkillOpen);
            App.game.guiMgr.RegisterEvent("Pet_SkillUp", Pet_SkillUp);
            App.game.guiMgr.RegisterEvent("Pet_Train", (msg) => PetCultureFrame.Register());
            App.game.guiMgr.RegisterEvent("Pet_Defend", (msg) => PetDefendFrame.Register());
            App.game.guiMgr.RegisterEvent("Pet_Degrade", Pet_Degrade);
            App.game.guiMgr.RegisterEvent("Pet_Jingling", (msg) => MsgPet.SendSpritePage());
            App.game.guiMgr.RegisterCloseEvent("Pet", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "Pet_Select", "Pet_Culture", "Pet_Promote", "Pet_Evolution", "Pet_Fight", "Pet_Follow", "Pet_Spirit",
                "Pet_Equip", "Pet_Wear", "Pet_SkillOpen", "Pet_SkillUp", "Pet_Train", "Pet_Defend", "Pet_Degrade", "Pet_Jingling" })
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Pet");
        }

        /// <summary>
        /// The experience one level takes at the pet's step (s_pet_levelexp_info exp), 0 when the
        /// table lacks the step.
        /// </summary>
        public static int getCurrentCultureExp(PetMgr.PetInfo petInfo)
        {
            List<s_pet_levelexp_info.s_pet_levelexp_info_data> rows = s_pet_levelexp_info.GetDataByQuery(new string[] { "stepNum" }, new string[] { "==" }, new string[] { petInfo.rank.ToString() });
            return rows.Count > 0 ? rows[0].exp : 0;
        }

        private PetMgr.PetInfo SelPet
        {
            get { return PetMgr.Instance.GetPetByIndex(selIndex); }
        }

        private void SelectDefault()
        {
            PetMgr.Instance.PetSort();
            selIndex = System.Math.Max(0, PetMgr.Instance.petInfoList.FindIndex(p => p.Id == DefaultSelectPetId));
            UpdateView();
        }

        /// <summary>
        /// Shows the pets and the chosen one (none when the player has no pet).
        /// </summary>
        public void UpdateView()
        {
            List<string> names = new List<string>();
            foreach (PetMgr.PetInfo p in PetMgr.Instance.petInfoList)
            {
                names.Add(PetName(p));
            }
            PetView.Instance.SetPets(names);
            ShowSkills();
            ShowBagEquips();
            if (names.Count == 0)
            {
                PetView.Instance.petName.text = App.game.multiLangMgr.GetText("pet_none");
                return;
            }

            PetMgr.PetInfo pet = SelPet;
            s_pet_info_info.s_pet_info_info_data info = s_pet_info_info.GetDataById(pet.Id);
            PetView.Instance.icon.SetTexture(info == null ? string.Empty : info.icon);
            PetView.Instance.border.spriteName = PetBorder(pet);
            PetView.Instance.petName.text = names[selIndex];
            PetView.Instance.level.text = App.game.multiLangMgr.GetText("pet_level", pet.level);
            PetView.Instance.exp.text = pet.curExp + "/" + pet.expPerLv;
            PetView.Instance.rank.text = App.game.multiLangMgr.GetText("pet_rank", pet.rank, pet.promoteSuccessRate);
            PetView.Instance.combat.text = pet.combat.ToString();
            string state = App.game.multiLangMgr.GetText(pet.fight > 0 ? "pet_state_fight" : (pet.defend ? "pet_state_defend" : "pet_state_rest"));
            if (pet.follow)
            {
                state += " " + App.game.multiLangMgr.GetText("pet_state_follow");
            }
            if (pet.spirit)
            {
                state += " " + App.game.multiLangMgr.GetText("pet_state_spirit");
            }
            PetView.Instance.state.text = state;
            for (int i = 0; i < pet.equipIds.Length; i++)
            {
                s_item_info.s_item_info_data item = pet.equipIds[i] == 0 ? null : s_item_info.GetDataById(pet.equipIds[i]);
                PetView.Instance.SetEquip(i, item == null ? string.Empty : item.icon, item == null ? "box1_bg_blank" : CommonTools.GetItemQualityBg(item.quality));
            }
        }

        public static string PetName(PetMgr.PetInfo pet)
        {
            s_pet_evolution_info.s_pet_evolution_info_data evo = CommonTools.getPetEvolution(pet.Id, pet.quality);
            return evo == null ? pet.Id.ToString() : App.game.multiLangMgr.GetText(evo.name);
        }

        private static string PetBorder(PetMgr.PetInfo pet)
        {
            return CommonTools.getPetQuality(pet.Id, pet.quality) ?? string.Empty;
        }

        private void ShowSkills()
        {
            List<string> texts = new List<string>();
            foreach (PetMgr.PetGroupSkill skill in PetMgr.Instance.groupSkillList)
            {
                texts.Add(App.game.multiLangMgr.GetText("pet_group_skill", skill.skillID, skill.level));
            }
            PetView.Instance.SetSkills(texts);
        }

        /// <summary>
        /// The pet equipment (big type 2) the bag holds.
        /// </summary>
        private void ShowBagEquips()
        {
            bagEquips.Clear();
            List<string> names = new List<string>(), icons = new List<string>(), bgs = new List<string>();
            for (int i = 0; i < BagMgr.Instance.GetItemsCount(); i++)
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(BagMgr.Instance.GetItemByIndex(i).itemId);
                if (item != null && item.bigtype == 2)
                {
                    bagEquips.Add(item.id);
                    names.Add(App.game.multiLangMgr.GetText(item.name));
                    icons.Add(item.icon);
                    bgs.Add(CommonTools.GetItemQualityBg(item.quality));
                }
            }
            PetView.Instance.SetBagEquips(names, icons, bgs);
        }

        /// <summary>
        /// Handlers of the chosen pet's actions do nothing while the player has no pet.
        /// </summary>
        private bool HasPet()
        {
            return PetMgr.Instance.petInfoList.Count > 0;
        }

        private void Pet_Select(string msg)
        {
            selIndex = int.Parse(msg);
            UpdateView();
        }

        /// <summary>
        /// msg is how many times to culture, once when empty.
        /// </summary>
        private void Pet_Culture(string msg)
        {
            if (HasPet())
            {
                MsgPet.SendPetCulture(string.IsNullOrEmpty(msg) ? 1 : int.Parse(msg), SelPet.Id, new List<int>());
            }
        }

        /// <summary>
        /// msg "1" pays the promote with blue diamonds.
        /// </summary>
        private void Pet_Promote(string msg)
        {
            if (HasPet())
            {
                MsgPet.SendPromote(msg == "1", SelPet.Id);
            }
        }

        private void Pet_Evolution(string msg)
        {
            if (HasPet())
            {
                MsgPet.SendEvolution(SelPet.Id);
            }
        }

        /// <summary>
        /// A fighting pet leaves its slot; another takes the first free slot, if there is one.
        /// </summary>
        private void Pet_Fight(string msg)
        {
            if (!HasPet())
            {
                return;
            }
            PetMgr.PetInfo pet = SelPet;
            if (pet.fight > 0)
            {
                MsgPet.SendFight(pet.Id, pet.fight, false);
                return;
            }
            for (int i = 0; i < PetMgr.Instance.FightL.Length; i++)
            {
                PetMgr.PetInfo inSlot = PetMgr.Instance.GetPetById(PetMgr.Instance.FightL[i].petId);
                if (inSlot == null || inSlot.fight != i + 1)
                {
                    MsgPet.SendFight(pet.Id, i + 1, true);
                    return;
                }
            }
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_fight_full"));
        }

        private void Pet_Follow(string msg)
        {
            if (HasPet())
            {
                followState = !SelPet.follow;
                MsgPet.SendSetFollow(SelPet.Id, followState);
            }
        }

        private void Pet_Spirit(string msg)
        {
            if (!HasPet())
            {
                return;
            }
            if (SelPet.spirit)
            {
                MsgPet.SendRecoverySpirit(SelPet.Id);
            }
            else
            {
                MsgPet.SendActiveSpirit(SelPet.Id);
            }
        }

        /// <summary>
        /// A worn piece of the touched slot (msg its index) is taken off.
        /// </summary>
        private void Pet_Equip(string msg)
        {
            if (HasPet() && SelPet.equipIds[int.Parse(msg)] != 0)
            {
                MsgPet.SendUnWearEquip(SelPet.Id, SelPet.equipIds[int.Parse(msg)]);
            }
        }

        /// <summary>
        /// msg is the row of the bag equipment to wear.
        /// </summary>
        private void Pet_Wear(string msg)
        {
            if (HasPet())
            {
                MsgPet.SendWearEquip(SelPet.Id, bagEquips[int.Parse(msg)]);
            }
        }

        /// <summary>
        /// The group skill to learn is the lowest not learnt, when the skill table has its first
        /// level (row 100000000 + skill * 1000 + level, as the pet list reads it).
        /// </summary>
        private void Pet_SkillOpen(string msg)
        {
            int skill = 1;
            while (PetMgr.Instance.groupSkillList.Exists(s => s.skillID == skill))
            {
                skill++;
            }
            if (s_skill_passivity_info.GetDataById(100000000 + skill * 1000 + 1) != null)
            {
                PetSkillOpenFrame.Register(skill);
            }
        }

        /// <summary>
        /// msg is the row of the group skill to raise.
        /// </summary>
        private void Pet_SkillUp(string msg)
        {
            PetSkillUpFrame.Register(PetMgr.Instance.groupSkillList[int.Parse(msg)].skillID);
        }

        private void Pet_Degrade(string msg)
        {
            if (HasPet())
            {
                PetDegradeFrame.Register();
                App.game.guiMgr.ShowFrame("PetDegrade");
            }
        }

        /// <summary>
        /// Asks for the pet list again, to open on the chosen pet.
        /// </summary>
        private void Refresh()
        {
            MsgPet.SendFindPetInfo(SelPet.Id);
        }

        public void cultureSuccess()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_culture_success"));
            Refresh();
        }

        /// <summary>
        /// A promote that the server let through raises the pet's step, which the pet list does
        /// not carry.
        /// </summary>
        public void ResponsePromote(bool status)
        {
            if (status)
            {
                SelPet.rank++;
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_promote_success"));
                UpdateView();
            }
            else
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_promote_fail"));
            }
        }

        /// <summary>
        /// Shows what the evolution gave; the success screen raises the pet's evolution.
        /// </summary>
        public void ResponseEvolution()
        {
            PetMgr.Instance.SetEvolutionProp(SelPet);
            PetEvolutionSuccessFrame.Register();
            App.game.guiMgr.ShowFrame("PetEvolutionSuccess");
            PetEvolutionSuccessFrame.Instance.Init(selIndex);
            UpdateView();
        }

        /// <summary>
        /// One pet follows at a time.
        /// </summary>
        public void ResponseSetFollow()
        {
            foreach (PetMgr.PetInfo p in PetMgr.Instance.petInfoList)
            {
                p.follow = false;
            }
            SelPet.follow = followState;
            UpdateView();
        }

        public void ResponseEquipWear()
        {
            Refresh();
        }

        public void ResponseFight()
        {
            Refresh();
        }

        public void ResponseActiveSpirit()
        {
            SelPet.spirit = true;
            UpdateView();
        }

        public void ResponseRecoverySpirit()
        {
            SelPet.spirit = false;
            UpdateView();
        }

        public void UpdatePower(int petId, int change)
        {
            PetMgr.PetInfo pet = PetMgr.Instance.GetPetById(petId);
            if (pet != null)
            {
                pet.combat += change;
                UpdateView();
            }
        }
    }
}
