/*
 * Maps rows of the s_pet_info_info table to records of type, skill, icon, model and rarity.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pets: icon, model, rarity and skill list.
    /// </summary>
    class s_pet_info_info : s_static_table<s_pet_info_info, s_pet_info_info.s_pet_info_info_data>
    {
        public class s_pet_info_info_data : s_static_info_data
        {
            public int type;
            /// <summary>
            /// skill is one string column, and gen_item stores it whole without splitting it into
            /// ids.
            /// </summary>
            public string skill;
            public string icon;
            public string model;
            public int rarity;
        }

        public s_pet_info_info()
        {
            tableName = "s_pet_info_info";
        }

        /// <summary>
        /// The record is returned as the base s_static_info_data, so callers cast it to
        /// s_pet_info_info_data to read its fields.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_info_info_data data = new s_pet_info_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            data.skill = Str(reader, "skill");
            data.icon = Str(reader, "icon");
            data.model = Str(reader, "model");
            data.rarity = Int(reader, "rarity");
            return data;
        }
    }
}
