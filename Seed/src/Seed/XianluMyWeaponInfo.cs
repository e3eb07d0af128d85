/*
 * Two plain data classes with public fields: one for a weapon property's numbers and name, one for
 * a weapon's grade, counts, name and icon.
 */
namespace Seed
{
    public class WeaponPropInfo
    {
        public int type;

        public int num;

        public int total;

        public int value;

        public int addvalue;

        public string name;
    }

    public class WeaponInfo
    {
        public int type;

        public int grade;

        public int num;

        public int total;

        public string name;

        public string icon;
    }
}
