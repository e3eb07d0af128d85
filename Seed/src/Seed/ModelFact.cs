using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Builds the models shown in scenes: a model of one resource, or a career's base body dressed
    /// in equipment meshes, with its wings and the glow of orange equipment. Parts hang on the
    /// base's hook of their name when it has one, else on the base itself.
    /// </summary>
    class ModelFact
    {
        public static SingleModel CreateSingleModel(string resName)
        {
            SingleModel model = new SingleModel();
            model.CreateSingleModel(resName);
            return model;
        }

        /// <summary>
        /// weaponType picks the hook the weapon hangs on ("weapon1", "weapon2"...).
        /// </summary>
        public static Model CreateAvatarModel(string baseRes, string head, string chest, string ring, string shoes, string weapon, int weaponType)
        {
            SingleModel model = CreateSingleModel(baseRes);
            AddPart(model, head, "head");
            AddPart(model, chest, "chest");
            AddPart(model, ring, "ring");
            AddPart(model, shoes, "shoes");
            AddPart(model, weapon, "weapon" + weaponType);
            return model;
        }

        /// <summary>
        /// A fashion suit is one mesh in place of head, chest, ring and shoes.
        /// </summary>
        public static Model CreateFashionAvatarModel(string baseRes, string fashionChest, string weapon, int weaponType)
        {
            SingleModel model = CreateSingleModel(baseRes);
            AddPart(model, fashionChest, "chest");
            AddPart(model, weapon, "weapon" + weaponType);
            return model;
        }

        public static void CreateWing(int modelId, Model model, int career)
        {
            AddPart(model, "wing_" + modelId, "wing");
        }

        public static void CreateWeaponEffect(int weaponId, Model model, bool show)
        {
            AddEffect(weaponId, model, show);
        }

        public static void CreateRoleEffect(int necklace, int head, int weapon, int chest, int ring, int shoes, int career, Model model, bool show, bool withWeapon)
        {
            int[] items = withWeapon ? new int[] { necklace, head, weapon, chest, ring, shoes } : new int[] { necklace, head, chest, ring, shoes };
            foreach (int item in items)
            {
                AddEffect(item, model, show);
            }
        }

        /// <summary>
        /// Orange equipment glows: its effect "fx_" + mesh hangs on the model.
        /// </summary>
        private static void AddEffect(int itemId, Model model, bool show)
        {
            s_item_info.s_item_info_data item = s_item_info.GetDataById(itemId);
            if (show && item != null && item.quality == (int)EquipmentCommon.EquipQuality_E.orange && !string.IsNullOrEmpty(item.mesh))
            {
                AddPart(model, "fx_" + item.mesh, string.Empty);
            }
        }

        private static void AddPart(Model model, string resName, string hookName)
        {
            if (model.baseModel == null || string.IsNullOrEmpty(resName))
            {
                return;
            }
            GameObject part = App.game.resMgr.Instantiate(resName, false) as GameObject;
            if (part == null)
            {
                Debuger.LogError("model part create fail ============> " + resName);
                return;
            }
            Transform hook = model.GetHookTransform(hookName);
            part.transform.parent = hook != null ? hook : model.baseModel.transform;
            part.transform.localPosition = Vector3.zero;
            part.transform.localRotation = Quaternion.identity;
        }
    }
}
