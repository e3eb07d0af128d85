/*
 * Lists every pet in the pet table with a positive id, in table order, and keeps their ids in
 * petIds in the same order. Register picks the pet asked for when it is listed, or else the first
 * one. Select records petId, which the buy button and UpdatePower both use. ResponseBuy shows a
 * tip and closes the bag.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet bag ("PetBag"): every pet of the pet table, those owned marked; its buy button buys
    /// the pet on show, whose power follows the server's power changes.
    /// </summary>
    class PetBagFrame : GUIFrame
    {
        public static PetBagFrame Instance = null;

        private int petId = 0;
        private List<int> petIds = new List<int>();

        public static void Register(int petId)
        {
            PetBagFrame frame = App.game.guiMgr.RegisterFrame<PetBagFrame>("PetBag");
            // petIds is filled in Start, so this needs Start to have run during registration; with
            // an empty list nothing is selected and petId stays 0.
            if (frame.petIds.Count > 0)
            {
                frame.Select(frame.petIds.Contains(petId) ? petId : frame.petIds[0]);
            }
            App.game.guiMgr.ShowFrame("PetBag");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetBag");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // msg is a row index and maps to an id through petIds, whose order matches the names
            // passed to SetPets.
            App.game.guiMgr.RegisterEvent("PetBag_Select", msg => Select(petIds[int.Parse(msg)]));
            App.game.guiMgr.RegisterEvent("PetBag_Buy", msg => MsgPet.SendBuy(petId));
            App.game.guiMgr.RegisterCloseEvent("PetBag", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetBag_Select");
            App.game.guiMgr.UnRegisterEvent("PetBag_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("PetBag");
        }

        /// <summary>
        /// An owned pet shows its name and power, another the name of its first evolution.
        /// </summary>
        public override void Start()
        {
            base.Start();
            List<string> names = new List<string>();
            // The query "id > 0" returns every row with a positive id.
            foreach (s_pet_info_info.s_pet_info_info_data row in s_pet_info_info.GetDataByQuery(new string[] { "id" }, new string[] { ">" }, new string[] { "0" }))
            {
                PetMgr.PetInfo owned = PetMgr.Instance.GetPetById(row.id);
                petIds.Add(row.id);
                names.Add(owned == null ? FirstName(row.id) : PetFrame.PetName(owned) + " " + App.game.multiLangMgr.GetText("pet_bag_owned"));
            }
            PetBag.Instance.SetPets(names);
        }

        private void Select(int id)
        {
            petId = id;
            PetMgr.PetInfo owned = PetMgr.Instance.GetPetById(id);
            // An unowned pet shows no power.
            PetBag.Instance.powerLab.text = owned == null ? string.Empty : owned.combat.ToString();
            PetBag.Instance.petName.text = owned == null ? FirstName(id) : PetFrame.PetName(owned);
        }

        private static string FirstName(int id)
        {
            List<s_pet_evolution_info.s_pet_evolution_info_data> rows = s_pet_evolution_info.GetDataByQuery(new string[] { "pet_id" }, new string[] { "==" }, new string[] { id.ToString() });
            // A pet with no evolution row shows its id as text, such as "12".
            return rows.Count > 0 ? App.game.multiLangMgr.GetText(rows[0].name) : id.ToString();
        }

        public void ResponseBuy()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909741));
            UnRegister();
        }

        public void UpdatePower(int petId, int combat)
        {
            // Power changes for any other pet than the one on show are ignored.
            if (petId == this.petId)
            {
                PetBag.Instance.powerLab.text = combat.ToString();
            }
        }
    }
}
