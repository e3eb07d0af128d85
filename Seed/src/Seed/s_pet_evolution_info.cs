/*
 * Maps rows of the s_pet_evolution_info table to records of pet_id, quality, image_kuang, name,
 * properties and propertiesValue.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet evolution steps by pet and quality.
    /// </summary>
    class s_pet_evolution_info : s_static_table<s_pet_evolution_info, s_pet_evolution_info.s_pet_evolution_info_data>
    {
        public class s_pet_evolution_info_data : s_static_info_data
        {
            /// <summary>
            /// pet_id and quality are separate integer columns. Nothing here requires pet_id to be
            /// unique, and the record's id remains the row's own id.
            /// </summary>
            public int pet_id;
            public int quality;
            public string image_kuang;
            public int name;
            /// <summary>
            /// properties and propertiesValue are kept as raw strings, and gen_item does not parse
            /// or compare them.
            /// </summary>
            public string properties;
            public string propertiesValue;
        }

        public s_pet_evolution_info()
        {
            tableName = "s_pet_evolution_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_evolution_info_data data = new s_pet_evolution_info_data();
            data.id = Int(reader, "id");
            data.pet_id = Int(reader, "pet_id");
            data.quality = Int(reader, "quality");
            data.image_kuang = Str(reader, "image_kuang");
            data.name = Int(reader, "name");
            data.properties = Str(reader, "properties");
            data.propertiesValue = Str(reader, "propertiesValue");
            return data;
        }
    }
}
