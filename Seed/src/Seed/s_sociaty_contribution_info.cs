/*
 * Turns rows of s_sociaty_contribution_info into records of three float rates, one per currency,
 * keyed by donation count through the id. The shared s_static_table base supplies the instance and
 * the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Guild donation rates by donation count, per currency.
    /// </summary>
    class s_sociaty_contribution_info : s_static_table<s_sociaty_contribution_info, s_sociaty_contribution_info.s_sociaty_contribution_info_data>
    {
        public class s_sociaty_contribution_info_data : s_static_info_data
        {
            /// <summary>
            /// Float converts with Convert.ToSingle, so an integer cell such as 2 becomes 2.0f and
            /// a NULL cell becomes 0f.
            /// </summary>
            public float gold;
            public float money;
            public float token;
        }

        public s_sociaty_contribution_info()
        {
            tableName = "s_sociaty_contribution_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_sociaty_contribution_info_data data = new s_sociaty_contribution_info_data();
            data.id = Int(reader, "id");
            data.gold = Float(reader, "gold");
            data.money = Float(reader, "money");
            data.token = Float(reader, "token");
            return data;
        }
    }
}
