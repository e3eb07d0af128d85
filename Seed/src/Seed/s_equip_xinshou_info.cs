/*
 * Turns rows of the s_equip_xinshou_info SQLite table into records holding a profession value and
 * four skill ids. The constructor names the table, and gen_item builds one record from one reader
 * row, reading all six columns as integers.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Starter skills by career.
    /// </summary>
    class s_equip_xinshou_info : s_static_table<s_equip_xinshou_info, s_equip_xinshou_info.s_equip_xinshou_info_data>
    {
        /// <summary>
        /// Row record: id comes from the base s_static_info_data and the other five fields are
        /// declared here.
        /// </summary>
        public class s_equip_xinshou_info_data : s_static_info_data
        {
            public int profession;
            public int skill1;
            public int skill2;
            public int skill3;
            public int skill4;
        }

        public s_equip_xinshou_info()
        {
            tableName = "s_equip_xinshou_info";
        }

        /// <summary>
        /// Reads only the reader's current row, and each column string must match the table's
        /// column name exactly.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_equip_xinshou_info_data data = new s_equip_xinshou_info_data();
            data.id = Int(reader, "id");
            data.profession = Int(reader, "profession");
            data.skill1 = Int(reader, "skill1");
            data.skill2 = Int(reader, "skill2");
            data.skill3 = Int(reader, "skill3");
            data.skill4 = Int(reader, "skill4");
            return data;
        }
    }
}
