/*
 * Drives the pet degrade screen. Start builds pdi from PetMgr's pets and static tables: the coin
 * and pill returns for each pet, the share returned for free, its equipment and its rest, fight or
 * defense state. UpdateView then swaps the 3D model of the selected pet and pushes pdi to
 * PetDegradeView. GUI events change the selection or ask to degrade the selected pet, and a
 * confirmed request is sent through MsgPet. OnPetDegradeResponse, UpdateMoney and
 * UpdateCombatPower patch pdi and redraw it. Handlers read pdi, so they rely on Start having run,
 * and RegisterEvents needs PetDegradeView.Instance to exist.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    class PetDegradeFrame : GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents.
        /// </summary>
        private static PetDegradeFrame instance = null;
        public static PetDegradeFrame Instance
        {
            get
            {
                return PetDegradeFrame.instance;
            }
        }
       


        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetDegradeFrame>("PetDegrade");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetDegrade");
        }

        /// <summary>
        /// Whole display state handed to PetDegradeView.UpdateView, created in Start.
        /// </summary>
        PetDegradeView.PetDegradeInfo pdi;
        /// <summary>
        /// Model now shown for the selected pet; UpdateView destroys it before creating the next
        /// one, so at most one exists.
        /// </summary>
        Model petModel;
        /// <summary>
        /// Id of the selected pet, kept apart from the index so the selection can be found again
        /// after the view reorders the list.
        /// </summary>
        int selectedPetID;

        public override void RegisterEvents()
        {
            PetDegradeFrame.instance = this;

            //选择宠物事件
            App.game.guiMgr.RegisterEvent("PETDEGRADE_SELECTITEM", (string index) => {
                // The view sends the list index as a string; int.Parse throws on non-numeric text.
                pdi.currentIndex = int.Parse(index);
                selectedPetID = GetSelectedPetInfo().id;
                UpdateView();
            });

            //降级按钮事件设置
            App.game.guiMgr.RegisterEvent("DEGRADE_BUTTON", (string e) =>
            {
                // Only a resting pet can be degraded; a defending or fighting pet just gets a tip.
                switch (GetSelectedPetInfo().state)
                {
                    case PetDegradeView.PetState.DEFENSE:
                        ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_degrade_defense_tip"));
                        break;
                    case PetDegradeView.PetState.FIGHT:
                        ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_degrade_combat_tip"));
                        break;
                    case PetDegradeView.PetState.REST:
                        // With the ingot checkbox on, the blue diamond balance must cover
                        // pdi.ingotSpent. For example, a balance of 40 against a cost of 50 shows
                        // the shortage tip and leaves the case.
                        if ((PetDegradeView.Instance.UseIngotToDegrade)
                            && ((App.game.localUserData.Diaminds_Blue >= pdi.ingotSpent) == false))
                        {
                            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700028));
                            break;
                        }

                        // A pet at rank 0, level 0 and 0 exp has nothing to give back, so only a
                        // tip is shown.
                        if ((GetSelectedPetInfo().rankNum == 0) && (GetSelectedPetInfo().level == 0) && (GetSelectedPetInfo().currentExp == 0))
                        {
                            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_cannot_degrade_tip"));
                        }
                        else
                        {
                            // The ensure callback only sends the request; the pet's local data is
                            // reset later, in OnPetDegradeResponse.
                            TipBoxFrame.Register(null, 
                                () =>
                                {
                                    MsgPet.SendPetDegrade();
                                },
                                App.game.multiLangMgr.GetText("pet_degrade_ask_tip"), App.game.multiLangMgr.GetText("button_cancel"), App.game.multiLangMgr.GetText("button_ensure")
                                );
                        }

                        break;
                }

                // Runs after the switch for every state, including the cases that only added a
                // tip.
                App.game.guiMgr.ShowFrame("TipBox");
            });

            //注册本地金钱数据更新事件
            App.game.localUserData.RegisterSyncLab(this.UpdateMoney);
            // These += need PetDegradeView.Instance to exist now, and the same instance must still
            // be there in UnRegisteEvents for the -= to detach.
            PetDegradeView.Instance.onPetListSortCompleted += this.OnPetListSortCompleted;
            PetDegradeView.Instance.onCheckBoxChanged += this.OnChechBoxValueChanged;
        }

        public override void UnRegisteEvents()
        {
            PetDegradeFrame.instance = null;

            //移除原有事件绑定
            App.game.guiMgr.UnRegisterEvent("PETDEGRADE_SELECTITEM");
            //移除原有事件绑定
            App.game.guiMgr.UnRegisterEvent("DEGRADE_BUTTON");

            //注销本地金钱数据更新事件
            App.game.localUserData.UnRegisterSyncLab(this.UpdateMoney);
            PetDegradeView.Instance.onPetListSortCompleted -= this.OnPetListSortCompleted;
            PetDegradeView.Instance.onCheckBoxChanged -= this.OnChechBoxValueChanged;
        }

        public override void Start()
        {
            base.Start();
            CommonTools.CreateLights(PetDegradeView.Instance.Model);
            //初始化GUIInfo
            pdi = new PetDegradeView.PetDegradeInfo();

            pdi.coin = CommonTools.NumberFormat(App.game.localUserData.Coin);
            pdi.ingot = App.game.localUserData.Diaminds_Blue.ToString();

            // A fraction: a rate of 0.5 shows as 50 in the text.
            pdi.returnRate = GetFreeReturnRate();
            pdi.returnRateStr = App.game.multiLangMgr.GetText(5487, new string[] { (pdi.returnRate * 100).ToString() });

            pdi.currentIndex = 0;

            pdi.pets = new List<PetDegradeView.PetDegradeItemInfo>();


            //宠物排序
            PetMgr.Instance.PetSort();

            PetMgr.PetInfo piTemplate = null;
            List<s_pet_info_info.s_pet_info_info_data> petInfo = null;
            List<s_pet_evolution_info.s_pet_evolution_info_data> evoInfo = null;

            for (int i = 0; i < PetMgr.Instance.petInfoList.Count; ++i)
            {
                piTemplate = PetMgr.Instance.GetPetByIndex(i);

                //根据宠物id查表
                petInfo = s_pet_info_info.GetDataByQuery(new string[] { "type" }, new string[] { "==" }, new string[] { piTemplate.Id.ToString() });
                evoInfo = s_pet_evolution_info.GetDataByQuery(new string[] { "pet_id", "quality" }, new string[] { "==", "==" }, new
                 string[] { piTemplate.Id.ToString(), piTemplate.quality.ToString() });

                //宠物静态信息
                PetDegradeView.PetDegradeItemInfo item = new PetDegradeView.PetDegradeItemInfo();
                item.id = piTemplate.Id;
                item.icon = petInfo[0].icon;
                item.borderName = evoInfo[0].image_kuang;
                item.name = App.game.multiLangMgr.GetText(evoInfo[0].name);
                item.rank = App.game.multiLangMgr.GetText(10295, new string[] { piTemplate.rank.ToString() });
                item.rankNum = piTemplate.rank;
                item.combatPower = piTemplate.combat.ToString();
                item.currentExp = piTemplate.curExp;
                item.maxExp = piTemplate.expPerLv;
                item.level = piTemplate.level;
                // Total exp is curExp + expPerLv * level; for example, 30 + 100 * 2 = 230 is
                // passed on. The free coin value multiplies by returnRate and truncates through
                // the long cast.
                item.returnCoin = CommonTools.NumberFormat(ComputeReturnCoin(piTemplate.rank, piTemplate.curExp + piTemplate.expPerLv * piTemplate.level));
                item.returnCoinFree = CommonTools.NumberFormat((long)(ComputeReturnCoin(piTemplate.rank, piTemplate.curExp + piTemplate.expPerLv * piTemplate.level) * pdi.returnRate));
                item.returnPill = ComputeReturnPill(piTemplate.rank).ToString();
                // Float result, so the text can show a fraction, for example 5 * 0.5 gives "2.5".
                item.returnPillFree = (ComputeReturnPill(piTemplate.rank) * pdi.returnRate).ToString();

                item.petEquips = GetPetEquipmentInfo(piTemplate);

                //宠物动态信息
                item.state = PetDegradeView.PetState.REST;
                // Fight is checked first, so a pet with fight > 0 that also defends counts as
                // FIGHT.
                if (piTemplate.fight > 0) // 出战状态
                {
                    item.state = PetDegradeView.PetState.FIGHT;
                }
                else if (piTemplate.defend == true) // 防守状态
                {
                    item.state = PetDegradeView.PetState.DEFENSE;
                }

                pdi.pets.Add(item);
            }
            // Selects index 0, which throws when the player has no pets.
            selectedPetID = GetSelectedPetInfo().id;

            UpdateView();
        }

        public override void Update()
        {
            base.Update();
        }

        public void UpdateView()
        {
            // Destroys both the wrapper and its baseModel GameObject, so repeated refreshes don't
            // pile up models.
            if (petModel != null)
            {
                petModel.DestroyModel();
                MonoBehaviour.Destroy(petModel.baseModel);
                petModel = null;
            }

            // Looks up PetMgr's record by the selected id, then the static row for its model name.
            PetMgr.PetInfo template = PetMgr.Instance.GetPetById(GetSelectedPetInfo().id);
            s_pet_info_info.s_pet_info_info_data dt = s_pet_info_info.GetDataById(template.Id);
            //当前宠物模型
            petModel = ModelFact.CreateSingleModel(dt.model);

            // Hands the new model root to the item so the view can display it.
            GetSelectedPetInfo().model = petModel.baseModel;

            PetDegradeView.Instance.UpdateView(pdi);
        }

        /// <summary>
        /// Both branches return costNum of the row whose stepNum equals rank, times currentExp. For
        /// example, costNum "3" with 230 exp gives 690. int.Parse throws if costNum isn't numeric.
        /// </summary>
        public static int ComputeReturnCoin(int rank, int currentExp)
        {
            if (rank == 0)
            {
                List<s_pet_levelexp_info.s_pet_levelexp_info_data> rankInfo = s_pet_levelexp_info.GetDataByQuery(new string[] { "stepNum" }, new string[] { "==" }, new string[] { rank.ToString() });
                return int.Parse(rankInfo[0].costNum) * currentExp;
            }
            else
            {
                List<s_pet_levelexp_info.s_pet_levelexp_info_data> currRankInfo = s_pet_levelexp_info.GetDataByQuery(new string[] { "stepNum" }, new string[] { "==" }, new string[] { rank.ToString() });
                List<s_pet_levelexp_info.s_pet_levelexp_info_data> lastRankInfo = s_pet_levelexp_info.GetDataByQuery(new string[] { "stepNum" }, new string[] { "<=" }, new string[] { (rank - 1).ToString() });
                int returnValue = 0;
                return returnValue + int.Parse(currRankInfo[0].costNum) * currentExp;
            }
        }

        /// <summary>
        /// Rank 0 returns 0; otherwise it sums costItemNum over every step row with stepNum &lt;=
        /// rank. For example, rows costing 2, 3 and 5 for ranks 1 to 3 give 10 at rank 3.
        /// </summary>
        public static int ComputeReturnPill(int rank)
        {
            if (rank == 0)
            {
                return 0;
            }

            List<s_pet_step_info.s_pet_step_info_data> rankInfo = s_pet_step_info.GetDataByQuery(new string[] { "stepNum" }, new string[] { "<=" }, new string[] { rank.ToString() });
            int returnValue = 0;
            foreach (var item in rankInfo)
            {
                returnValue += item.costItemNum;
            }
            return returnValue;
        }

        public static List<PetDegradeView.PetEquipItemInfo> GetPetEquipmentInfo(PetMgr.PetInfo petInfo)
        {
            List<PetDegradeView.PetEquipItemInfo> equipList = new List<PetDegradeView.PetEquipItemInfo>();
            // Id 0 marks an empty slot and is skipped, so the list can be shorter than equipIds.
            foreach (var id in petInfo.equipIds)
            {
                if (id != 0)
                {
                    s_item_info.s_item_info_data tmpEquip = s_item_info.GetDataById(id);
                    PetDegradeView.PetEquipItemInfo pd = new PetDegradeView.PetEquipItemInfo();
                    pd.icon = tmpEquip.icon;
                    pd.backgroud = CommonTools.GetItemQualityBg(tmpEquip.quality);
                    equipList.Add(pd);
                }
            }
            return equipList;
        }

        /// <summary>
        /// Throws if currentIndex is outside pdi.pets.
        /// </summary>
        public PetDegradeView.PetDegradeItemInfo GetSelectedPetInfo()
        {
            return pdi.pets[pdi.currentIndex];
        }

        /// <summary>
        /// After the view sorts, this writes back the new position of selectedPetID; if no pet
        /// matches, currIndex keeps the value the caller passed.
        /// </summary>
        public void OnPetListSortCompleted(ref int currIndex)
        {
            for (int i = 0; i < pdi.pets.Count; ++i)
            {
                if (pdi.pets[i].id == selectedPetID)
                {
                    currIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Resets rank, level and exp on PetMgr's shared record, then mirrors them into the
        /// selected item. Return amounts become zero, since nothing is left to give back.
        /// </summary>
        public void OnPetDegradeResponse()
        {
            PetMgr.PetInfo template = PetMgr.Instance.GetPetById(GetSelectedPetInfo().id);
            template.rank = 0;
            template.level = 0;
            template.curExp = 0;

            // Copies template.combat as it stands; this method does not recompute it.
            GetSelectedPetInfo().combatPower = template.combat.ToString();

            GetSelectedPetInfo().rank = App.game.multiLangMgr.GetText(10295, new string[] { template.rank.ToString() });
            GetSelectedPetInfo().rankNum = template.rank;
            GetSelectedPetInfo().level = template.level;
            GetSelectedPetInfo().currentExp = template.curExp;
            GetSelectedPetInfo().returnCoin = 0.ToString();
            GetSelectedPetInfo().returnPill = 0.ToString();
            GetSelectedPetInfo().returnCoinFree = "0";
            GetSelectedPetInfo().returnPillFree = "0";

            UpdateView();
        }

        public void UpdateMoney(profile.Sync.SyncType t, int item)
        {
            // Only coin and blue diamond syncs refresh the screen; other sync types are ignored.
            if (t == profile.Sync.SyncType.Coin || t == profile.Sync.SyncType.Diaminds_Blue)
            {
                pdi.coin = CommonTools.NumberFormat(App.game.localUserData.Coin);
                pdi.ingot = App.game.localUserData.Diaminds_Blue.ToString();
                this.UpdateView();
            }
        }

        /// <summary>
        /// Updates PetMgr's shared record and every list item with that id, then redraws.
        /// </summary>
        public void UpdateCombatPower(int petID, int power)
        {
            PetMgr.PetInfo template = PetMgr.Instance.GetPetById(petID);
            template.combat = power;

            foreach (PetDegradeView.PetDegradeItemInfo item in pdi.pets)
            {
                if (item.id == petID)
                {
                    item.combatPower = power.ToString();
                }
            }

            this.UpdateView();
        }


        public static float GetFreeReturnRate()
        {
            // Reads a fixed config row; float.Parse throws if its number field isn't numeric.
            s_config_info.s_config_info_data data = s_config_info.GetDataById(6017);
            return float.Parse(data.number);
        }

        /// <summary>
        /// Only pushes pdi to the view; unlike UpdateView, it keeps the current model.
        /// </summary>
        public void OnChechBoxValueChanged()
        {
            PetDegradeView.Instance.UpdateView(pdi);
        }
    }
}
