namespace Seed
{
    partial class ObjectFact
    {
        /// <summary>
        /// Puts an owner's fighting pets back into the fight with the HP their PetInfo holds: every
        /// pet for petId -1, else the pet of that id.
        /// </summary>
        public static void SetPet(long ownerId, int petId)
        {
            PlayerObject owner = ObjectContainer.GetPlayerObject(ownerId);
            if (owner == null)
            {
                return;
            }
            foreach (var pair in owner.actorData.petInfo)
            {
                PlayerObject pet = ObjectContainer.GetPlayerObject(pair.Key);
                if (pet != null && (petId == -1 || pair.Key == petId))
                {
                    pet.actorData.HP = pair.Value.PetHp;
                    pet.actorData.HPMAX = pair.Value.PetHpMax;
                    pet.GameObjectEntity.SetActiveRecursively(true);
                }
            }
        }
    }
}
