namespace Seed
{
    /// <summary>
    /// Makes the models of actors and screens.
    /// </summary>
    partial class ModelFact
    {
        public static Model CreateSingleModel(string resName)
        {
            SingleModel model = new SingleModel();
            model.CreateSingleModel(resName);
            return model;
        }

        /// <summary>
        /// A character base in its equipment; each part is the mesh resource of the item worn there.
        /// </summary>
        public static Model CreateAvatarModel(string baseName, string head, string chest, string ring, string shoes, string weapon, int weaponType)
        {
            AvatarModel model = new AvatarModel();
            model.CreateAvatarModel(baseName, weapon, head, chest, ring, shoes);
            return model;
        }

        /// <summary>
        /// A character base in a fashion suit, which stands for all the worn parts.
        /// </summary>
        public static Model CreateFashionAvatarModel(string baseName, string fashionChest, string weapon, int weaponType)
        {
            AvatarModel model = new AvatarModel();
            model.CreateAvatarModel(baseName, weapon, fashionChest);
            return model;
        }

        /// <summary>
        /// The character base of a career: 1 monkey, 2 tiger, 3 rabbit, 4 ox; empty for others.
        /// </summary>
        public static string CareerBase(int career)
        {
            switch (career)
            {
                case 1:
                    return "ch_pc_hou_base";
                case 2:
                    return "ch_pc_hu_base";
                case 3:
                    return "ch_pc_tu_base";
                case 4:
                    return "ch_pc_niu_base";
            }
            return string.Empty;
        }
    }
}
