/*
 * Defines the integer package ids that SysUtil.MsgIdSplice joins with a per-package sub-id to form
 * each network message id. MsgWanted builds its ids from Wanted and MsgWeapon from Trump. Because
 * the values are const, each caller has them fixed at compile time, so changing one changes every
 * id built from it.
 */
namespace Seed
{
    /// <summary>
    /// Package ids that are combined with a sub-id by SysUtil.MsgIdSplice. They must match the
    /// server; 3, 6 and 7 are not assigned.
    /// </summary>
    class Packages
    {
        public const int Shared      = 0;
        public const int Raid        = 1;
        public const int Role        = 2;
        public const int Pve         = 4;
        public const int Account     = 5;
        public const int Pvp         = 8;
        public const int Pkg         = 9;
        public const int Profile     = 10;
        public const int Skill       = 11;
        public const int Equip       = 12;
        public const int Chat        = 13;
        public const int Contact     = 14;
        public const int Task        = 15;
        public const int Pet         = 16;
        public const int Dialogue    = 17;
        public const int Novice      = 18;
        public const int Ranking     = 19;
        public const int Potion      = 20;
        public const int Announcement   = 21;
        public const int Words       = 22;
        /// <summary>
        /// MsgWanted sends sub-ids 0, 2, 4, 6, 9 and 13 under this id.
        /// </summary>
        public const int Wanted      = 23;
        public const int Card        = 24;
        public const int Gift        = 25;
        public const int Mail        = 26;
        public const int Shop        = 27;
        public const int Stone       = 28;
        public const int Payment     = 29;
        /// <summary>
        /// MsgWeapon's Show, ReceiveDailyReward and ImmitSoul send sub-ids 0, 2 and 4 under this
        /// id.
        /// </summary>
        public const int Trump       = 30;
        public const int Title       = 31;
        public const int Battle      = 32;
        public const int Crossgate   = 33;
        public const int Group       = 34;
        public const int Guild       = 35;
        public const int Wing        = 36;
        public const int Challengelimit   = 37;
        public const int Homeland   = 38;
        public const int Lucky   = 39;

        /// <summary>
        /// Every member is const and read through the class name, so no instance is needed.
        /// </summary>
        public Packages()
        {
        }

        // looks
        public const int GM          = 40;
    }
}
