/*
 * Loads the "s_card_partner_info" table of partner cards. gen_item reads each row by column name,
 * using Int for numbers and Str for the model, background and star icon names.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Partner cards: name, art, quality, stars, kind and upgrade limit.
    /// </summary>
    class s_card_partner_info : s_static_table<s_card_partner_info, s_card_partner_info.s_card_partner_info_data>
    {
        public class s_card_partner_info_data : s_static_info_data
        {
            public int quality;
            public int partnerType;
            public int strengthenLevelUp;
            public string cardModel;
            public string cardBackground;
            public int starNum;
            public string starIcon;
            public int gold;
            /// <summary>
            /// name is an int column, read with Int, not the name text itself.
            /// </summary>
            public int name;
        }

        public s_card_partner_info()
        {
            tableName = "s_card_partner_info";
        }

        /// <summary>
        /// Column order in the reader does not matter, because each value is fetched by its column
        /// name.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_card_partner_info_data data = new s_card_partner_info_data();
            data.id = Int(reader, "id");
            data.quality = Int(reader, "quality");
            data.partnerType = Int(reader, "partnerType");
            data.strengthenLevelUp = Int(reader, "strengthenLevelUp");
            // The three resource names are read as strings, so they come through unchanged.
            data.cardModel = Str(reader, "cardModel");
            data.cardBackground = Str(reader, "cardBackground");
            data.starNum = Int(reader, "starNum");
            data.starIcon = Str(reader, "starIcon");
            data.gold = Int(reader, "gold");
            data.name = Int(reader, "name");
            return data;
        }
    }
}
