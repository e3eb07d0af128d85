/*
 * Maps rows of the s_npc_multiple_info table to records of an integer star and nine float stat
 * values. The constructor sets tableName, and gen_item copies one reader row per call. The fields
 * are filled in the same order they are declared.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Monster stat multipliers by star.
    /// </summary>
    class s_npc_multiple_info : s_static_table<s_npc_multiple_info, s_npc_multiple_info.s_npc_multiple_info_data>
    {
        public class s_npc_multiple_info_data : s_static_info_data
        {
            /// <summary>
            /// star is read with Int while the nine stat columns use Float. The stat fields are
            /// declared float, so a value such as 1.5 keeps its fraction; an int field could not
            /// hold it.
            /// </summary>
            public int star;
            public float hp;
            public float damage;
            public float armor;
            public float hit;
            public float dodge;
            public float criticalStrike;
            public float resilience;
            public float mp;
            public float criticalStrikeHurt;
        }

        public s_npc_multiple_info()
        {
            tableName = "s_npc_multiple_info";
        }

        /// <summary>
        /// Returns a fresh record on each call, and nothing here checks that star is unique across
        /// rows.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_npc_multiple_info_data data = new s_npc_multiple_info_data();
            data.id = Int(reader, "id");
            data.star = Int(reader, "star");
            data.hp = Float(reader, "hp");
            data.damage = Float(reader, "damage");
            data.armor = Float(reader, "armor");
            data.hit = Float(reader, "hit");
            data.dodge = Float(reader, "dodge");
            data.criticalStrike = Float(reader, "criticalStrike");
            data.resilience = Float(reader, "resilience");
            data.mp = Float(reader, "mp");
            data.criticalStrikeHurt = Float(reader, "criticalStrikeHurt");
            return data;
        }
    }
}
