using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// One worn piece of equipment of the role or a pet, with its strengthen, jewel, gild and
    /// refine state.
    /// </summary>
    public class EquipInfo
    {
        public int itemId;
        public int powerLv;
        public List<EquipJewelInlay> jewelList = new List<EquipJewelInlay>();
        public bool jewelStrength;
        public int GildLv;
        /// <summary>
        /// True until a gild check finds a cost the role cannot pay.
        /// </summary>
        public bool canGild = true;
        public int devourLv;
        public int devourExp;
    }
}
