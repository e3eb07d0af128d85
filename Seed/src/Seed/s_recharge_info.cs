using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Store products: name and description text, price and store bundle id; the kind (1 diamond
    /// pack, 2 month card), its diamonds, the bonus of a pack bought before and the icon.
    /// </summary>
    class s_recharge_info : s_static_table<s_recharge_info, s_recharge_info.s_recharge_info_data>
    {
        public class s_recharge_info_data : s_static_info_data
        {
            public float cost1;
            public float cost;
            public string bundleid;
            public string name;
            public int productdesc;
            public int type;
            public int diamond;
            public int extra;
            public string icon;
        }

        public s_recharge_info()
        {
            tableName = "s_recharge_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_recharge_info_data data = new s_recharge_info_data();
            data.id = Int(reader, "id");
            data.cost1 = Float(reader, "cost1");
            data.cost = Float(reader, "cost");
            data.bundleid = Str(reader, "bundleid");
            data.name = Str(reader, "name");
            data.productdesc = Int(reader, "productdesc");
            data.type = Int(reader, "type");
            data.diamond = Int(reader, "diamond");
            data.extra = Int(reader, "extra");
            data.icon = Str(reader, "icon");
            return data;
        }
    }
}
