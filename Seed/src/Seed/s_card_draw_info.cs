/*
 * Loads the "s_card_draw_info" table. gen_item turns each reader row into a draw kind with its id,
 * its title text id in txt, and its gold cost.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Card draw kinds: title text and gold cost.
    /// </summary>
    class s_card_draw_info : s_static_table<s_card_draw_info, s_card_draw_info.s_card_draw_info_data>
    {
        public class s_card_draw_info_data : s_static_info_data
        {
            public int txt;
            public int costGold;
        }

        public s_card_draw_info()
        {
            tableName = "s_card_draw_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_card_draw_info_data data = new s_card_draw_info_data();
            data.id = Int(reader, "id");
            // txt is read as an int, a text id, not as the title string itself.
            data.txt = Int(reader, "txt");
            data.costGold = Int(reader, "costGold");
            return data;
        }
    }
}
