/*
 * Base for per-table caches of static data: a derived class sets tableName and overrides gen_item
 * to turn one row into a data object, and rows are kept in dataMap keyed by id. Rows are loaded
 * all at once through _LoadAllData, or on demand by id or by query. Every read ends with
 * sdba.Close, so the shared connection is free for the next query.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Seed
{
    class s_static_info
    {

        public string tableName = "null"; //to override in derived class

        public Dictionary<int, s_static_info_data> dataMap = new Dictionary<int, s_static_info_data>();
        
        public int _GetDataCount()//返回整张表的静态数据条目
        {
            int result = sdba.GetRowCount(tableName);
            return result;
        }

        public int _GetDataCount(string[] col, string[] op, string[] value)//根据条件取静态数据条目
        {
            int result = sdba.GetRowCount(tableName, col, op, value);
            return result;

        }

        /// <summary>
        /// Looked up through App.game on each access, so DataBaseMgr.InitDB must have run before
        /// any query.
        /// </summary>
        private DbAccess sdba
        {
            get { return App.game.dataBaseMgr.staticDBA; }
        }

        /// <summary>
        /// Returns false without caching anything when no row has that id, so a later lookup of the
        /// same id queries the database again.
        /// </summary>
        private bool AddData(int idParm)
        {                        
            string pkid = System.Convert.ToString(idParm);
            SqliteDataReader reader = sdba.SelectWhere(tableName, new string[] { "*" },
                new string[] { "id" }, new string[] { "=" }, new string[] { pkid });
            if (!reader.Read())
            {
                sdba.Close();
                return false;
            }

            s_static_info_data temp = gen_item(reader);
            dataMap.Add(temp.id, temp);

            sdba.Close();

            return true;
        }

        public s_static_info_data _GetDataById(int id)
        {
            if (!dataMap.ContainsKey(id))
            {
                if (!AddData(id))
                {
                    Debuger.Log("this id cant be found: " + id);
                    return null;
                }
            }

            return dataMap[id];
        }

        /// <summary>
        /// A row whose id is already cached leaves the cached object in dataMap, but the returned
        /// list holds the newly built object.
        /// </summary>
        private List<s_static_info_data> readData(SqliteDataReader reader)
        {
            List<s_static_info_data> result = new List<s_static_info_data>();

            while (reader.Read())
            {
                s_static_info_data temp = gen_item(reader);
                if (!dataMap.ContainsKey(temp.id))
                {
                    dataMap.Add(temp.id, temp);
                }
                result.Add(temp);
            }

            sdba.Close();

            return result;
        }

        public List<s_static_info_data> _GetDataByQuery(string[] col, string[] op, string[] value)
        {
            SqliteDataReader reader = sdba.SelectWhere(tableName, new string[] { "*" }, col, op, value);      
            List<s_static_info_data> result = readData(reader);
            if (result.Count == 0)
            {
                Debuger.Log("tableName:" + tableName + "  col:" + col + "  op:" + op + "  value:" + value);          
            }
            return result;
        }


        /// <summary>
        /// Clears the cache first because Dictionary.Add throws on an id that is already present.
        /// </summary>
        public void _LoadAllData()
        {
            _UnLoadAllData();
            SqliteDataReader reader = sdba.ReadFullTable(tableName);
            while (reader.Read())
            {
                s_static_info_data temp = gen_item(reader);
                dataMap.Add(temp.id, temp);
            }
            sdba.Close();
        }

        /// <summary>
        /// The base version returns null, and callers read temp.id from the result, so every
        /// derived table must override it.
        /// </summary>
        public virtual s_static_info_data gen_item(SqliteDataReader dataReader)
        {
            return null;
        }

        public void _UnLoadAllData()
        {
            dataMap.Clear();
        }
    }


    class s_static_info_data
    {
        public int id;
    }
}
