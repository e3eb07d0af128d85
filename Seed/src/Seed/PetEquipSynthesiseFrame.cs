using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet equipment synthesis screen ("PetEquipSynthesise"): a piece (worn or in the bag) and
    /// the pieces its compound row asks for besides it make the row's result.
    /// </summary>
    class PetEquipSynthesiseFrame : GUIFrame
    {
        public static PetEquipSynthesiseFrame Instance = null;

        public class CompoundInfo
        {
            public int Id;
            public bool isWear;
            public int ownPetId;
        }

        /// <summary>
        /// The chosen piece first, then the pieces it costs.
        /// </summary>
        public List<CompoundInfo> compoundIds = new List<CompoundInfo>();
        /// <summary>
        /// The pieces a synthesis can start from: those the pets wear, then those in the bag.
        /// </summary>
        private List<CompoundInfo> pieces = new List<CompoundInfo>();
        /// <summary>
        /// The compound rows of pet equipment.
        /// </summary>
        private const int CompoundType = 102;
        private bool canPick = false;
        // what the chosen piece's row makes
        private int result = 0;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetEquipSynthesiseFrame>("PetEquipSynthesise");
            App.game.guiMgr.ShowFrame("PetEquipSynthesise");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetEquipSynthesise");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetEquipSynthesise_Select", PetEquipSynthesise_Select);
            App.game.guiMgr.RegisterEvent("PetEquipSynthesise_Pick", PetEquipSynthesise_Pick);
            App.game.guiMgr.RegisterCloseEvent("PetEquipSynthesise", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetEquipSynthesise_Select");
            App.game.guiMgr.UnRegisterEvent("PetEquipSynthesise_Pick");
            App.game.guiMgr.UnRegisterCloseEvent("PetEquipSynthesise");
        }

        public override void Start()
        {
            base.Start();
            PetEquipSynthesise.Instance.Coinlabel = CommonTools.NumberFormat(App.game.localUserData.Coin);
            PetEquipSynthesise.Instance.Diamondlabel = App.game.localUserData.Diaminds_Blue.ToString();
            ShowPieces();
            ShowCompound();
        }

        private void ShowPieces()
        {
            pieces.Clear();
            List<string> names = new List<string>();
            foreach (PetMgr.PetInfo pet in PetMgr.Instance.petInfoList)
            {
                foreach (int id in pet.equipIds)
                {
                    if (id != 0)
                    {
                        pieces.Add(new CompoundInfo { Id = id, isWear = true, ownPetId = pet.Id });
                        names.Add(App.game.multiLangMgr.GetText(s_item_info.GetDataById(id).name) + " (" + PetFrame.PetName(pet) + ")");
                    }
                }
            }
            for (int i = 0; i < BagMgr.Instance.GetItemsCount(); i++)
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(BagMgr.Instance.GetItemByIndex(i).itemId);
                if (item != null && item.bigtype == 2)
                {
                    pieces.Add(new CompoundInfo { Id = item.id });
                    names.Add(App.game.multiLangMgr.GetText(item.name) + " x" + BagMgr.Instance.GetItemByIndex(i).itemNum);
                }
            }
            PetEquipSynthesise.Instance.petSynthResItemsControl.SetItems(names);
        }

        /// <summary>
        /// msg is the row of the piece. Its compound row is the pet equipment row whose first front
        /// id is the piece; the row's other front ids are the costs, which the bag must hold.
        /// </summary>
        private void PetEquipSynthesise_Select(string msg)
        {
            compoundIds.Clear();
            CompoundInfo piece = pieces[int.Parse(msg)];
            compoundIds.Add(piece);

            PetEquipSynthesise.Instance.showLabel.text = string.Empty;
            canPick = false;
            foreach (s_compound_info.s_compound_info_data row in s_compound_info.GetDataByQuery(new string[] { "type" }, new string[] { "==" }, new string[] { CompoundType.ToString() }))
            {
                string[] front = row.frontid.Split(',');
                if (int.Parse(front[0]) != piece.Id)
                {
                    continue;
                }
                // A piece from the bag is taken from the bag as well.
                Dictionary<int, int> need = new Dictionary<int, int>();
                if (!piece.isWear)
                {
                    need[piece.Id] = 1;
                }
                for (int j = 1; j < front.Length; j++)
                {
                    CompoundInfo cost = new CompoundInfo();
                    cost.Id = int.Parse(front[j]);
                    compoundIds.Add(cost);
                    need[cost.Id] = (need.ContainsKey(cost.Id) ? need[cost.Id] : 0) + 1;
                }
                canPick = true;
                result = row.queenid;
                foreach (KeyValuePair<int, int> n in need)
                {
                    canPick &= BagMgr.Instance.GetItemNumById(n.Key) >= n.Value;
                }
                PetEquipSynthesise.Instance.showLabel.text = App.game.multiLangMgr.GetText(s_item_info.GetDataById(row.queenid).name);
                break;
            }
            ShowCompound();
        }

        private void ShowCompound()
        {
            for (int i = 0; i < PetEquipSynthesise.Instance.petSynthItems.Length; i++)
            {
                s_item_info.s_item_info_data item = i < compoundIds.Count ? s_item_info.GetDataById(compoundIds[i].Id) : null;
                PetEquipSynthesise.Instance.SetSynthItem(i, item == null ? string.Empty : item.icon, item == null ? "box1_bg_blank" : CommonTools.GetItemQualityBg(item.quality));
            }
            PetEquipSynthesise.Instance.SetPick(canPick);
        }

        private void PetEquipSynthesise_Pick(string msg)
        {
            if (canPick)
            {
                MsgPet.SendSynthetizeEquip();
            }
            else
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_synth_lack"));
            }
        }

        /// <summary>
        /// A worn piece turns into the result on its pet; the bag's pieces change with the
        /// server's item syncs.
        /// </summary>
        public void ResponseSynth()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_synth_success"));
            if (compoundIds[0].isWear)
            {
                int[] equips = PetMgr.Instance.GetPetById(compoundIds[0].ownPetId).equipIds;
                equips[System.Array.IndexOf(equips, compoundIds[0].Id)] = result;
            }
            compoundIds.Clear();
            canPick = false;
            PetEquipSynthesise.Instance.showLabel.text = string.Empty;
            ShowPieces();
            ShowCompound();
        }

        public void UpdatePower(int petId, int change)
        {
            PetMgr.PetInfo pet = PetMgr.Instance.GetPetById(petId);
            if (pet != null)
            {
                pet.combat += change;
            }
        }
    }
}
