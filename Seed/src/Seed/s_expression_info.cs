/*
 * Maps rows of the s_expression_info table to records keyed by id. The constructor sets the table
 * name for the base table class. gen_item copies ten columns from the current reader row into a
 * new s_expression_info_data. Six columns are read as integers, and icon plus the three property
 * columns are read as strings.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Artifact steps by career (5 for the pet's artifact): name, infusions per step, their cost
    /// and the properties with what each infusion adds (comma lists).
    /// </summary>
    class s_expression_info : s_static_table<s_expression_info, s_expression_info.s_expression_info_data>
    {
        public class s_expression_info_data : s_static_info_data
        {
            public int requireCareer;
            public int stepNum;
            public int name;
            public string icon;
            public int num;
            public int costCoin;
            public int costDiamond;
            /// <summary>
            /// properties, propertiesValue and growValue are stored as raw strings, because
            /// gen_item neither splits the comma lists nor checks that they have the same number of
            /// entries.
            /// </summary>
            public string properties;
            public string propertiesValue;
            public string growValue;
        }

        public s_expression_info()
        {
            tableName = "s_expression_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_expression_info_data data = new s_expression_info_data();
            data.id = Int(reader, "id");
            data.requireCareer = Int(reader, "requireCareer");
            data.stepNum = Int(reader, "stepNum");
            data.name = Int(reader, "name");
            data.icon = Str(reader, "icon");
            data.num = Int(reader, "num");
            data.costCoin = Int(reader, "costCoin");
            data.costDiamond = Int(reader, "costDiamond");
            data.properties = Str(reader, "properties");
            data.propertiesValue = Str(reader, "propertiesValue");
            data.growValue = Str(reader, "growValue");
            return data;
        }
    }
}
