/*
 * Maps rows of the s_item_info table to s_item_info_data records. The constructor sets tableName.
 * gen_item copies nineteen columns from the current SqliteDataReader row: quality, the type
 * fields, level, career and the text fields through Int, and icon, mesh, GemstoneType and the
 * property columns through Str. The record is returned as the base s_static_info_data, so callers
 * cast it back.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Items and equipment: names and descriptions (text ids), icon and mesh, kind, quality, needs and properties.
    /// </summary>
    class s_item_info : s_static_table<s_item_info, s_item_info.s_item_info_data>
    {
        public class s_item_info_data : s_static_info_data
        {
            public int quality;
            public string icon;
            /// <summary>
            /// name and describe1 to describe3 hold numbers, and nothing in this class resolves
            /// them to text.
            /// </summary>
            public int name;
            public int smalltype;
            public int bigtype;
            public int fighting;
            public int upgradeexp;
            public string GemstoneType;
            public string mesh;
            public int requireCareer;
            public int describe2;
            public int requireLevel;
            public int describe1;
            public int describe3;
            /// <summary>
            /// properties with propertiesValue and addProperties with addPropertiesValue form two
            /// pairs of raw strings, and gen_item stores them without parsing.
            /// </summary>
            public string properties;
            public string propertiesValue;
            public string addProperties;
            public string addPropertiesValue;
        }

        public s_item_info()
        {
            tableName = "s_item_info";
        }

        /// <summary>
        /// Assignments follow the column strings one for one, so a new column needs both a field in
        /// s_item_info_data and a line here.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_item_info_data data = new s_item_info_data();
            data.id = Int(reader, "id");
            data.quality = Int(reader, "quality");
            data.icon = Str(reader, "icon");
            data.name = Int(reader, "name");
            data.smalltype = Int(reader, "smalltype");
            data.bigtype = Int(reader, "bigtype");
            data.fighting = Int(reader, "fighting");
            data.upgradeexp = Int(reader, "upgradeexp");
            data.GemstoneType = Str(reader, "GemstoneType");
            data.mesh = Str(reader, "mesh");
            data.requireCareer = Int(reader, "requireCareer");
            data.describe2 = Int(reader, "describe2");
            data.requireLevel = Int(reader, "requireLevel");
            data.describe1 = Int(reader, "describe1");
            data.describe3 = Int(reader, "describe3");
            data.properties = Str(reader, "properties");
            data.propertiesValue = Str(reader, "propertiesValue");
            data.addProperties = Str(reader, "addProperties");
            data.addPropertiesValue = Str(reader, "addPropertiesValue");
            return data;
        }
    }
}
