/*
 * Maps rows of the s_illustration_info table to records of id, text, image, ogg and time. text and
 * time are read as integers, and image and ogg as strings.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Illustration entries: image, text, voice and time.
    /// </summary>
    class s_illustration_info : s_static_table<s_illustration_info, s_illustration_info.s_illustration_info_data>
    {
        public class s_illustration_info_data : s_static_info_data
        {
            public int text;
            public string image;
            public string ogg;
            public int time;
        }

        public s_illustration_info()
        {
            tableName = "s_illustration_info";
        }

        /// <summary>
        /// Builds a new record on each call and copies the values out, so the record keeps nothing
        /// tied to the reader after the reader moves on.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_illustration_info_data data = new s_illustration_info_data();
            data.id = Int(reader, "id");
            data.text = Int(reader, "text");
            data.image = Str(reader, "image");
            data.ogg = Str(reader, "ogg");
            data.time = Int(reader, "time");
            return data;
        }
    }
}
