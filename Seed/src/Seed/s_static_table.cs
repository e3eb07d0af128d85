/*
 * Serves as the base of every table class here, typed with T, the table class itself, and D, its
 * row type. The self-referencing T gives each concrete table its own static instance. The static
 * wrappers forward to instance methods inherited from s_static_info and cast the untyped rows back
 * to D. Subclasses set tableName in their constructor and override gen_item, reading cells through
 * the helpers below, which turn database NULL into 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// A game table of type T with rows of type D: one instance per table and the static wrappers
    /// the callers use. A table names itself and reads its rows in gen_item.
    /// </summary>
    class s_static_table<T, D> : s_static_info where T : s_static_table<T, D>, new() where D : s_static_info_data
    {
        /// <summary>
        /// A static field of a generic class exists once per closed type, so s_task_info and
        /// s_vip_info each keep their own instance.
        /// </summary>
        private static T instance;

        /// <summary>
        /// Builds the instance on first call through the new() constraint, which also runs the
        /// subclass constructor that sets tableName. Every later call returns that same object.
        /// </summary>
        public static T getInstance()
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }

        public static void LoadAllData()
        {
            getInstance()._LoadAllData();
        }

        /// <summary>
        /// as D gives null instead of throwing when the returned row is null or not a D.
        /// </summary>
        public static D GetDataById(int id)
        {
            return getInstance()._GetDataById(id) as D;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if any row is not a D. ConvertAll returns
        /// a new list.
        /// </summary>
        public static List<D> GetDataByQuery(string[] col, string[] op, string[] value)
        {
            return getInstance()._GetDataByQuery(col, op, value).ConvertAll(row => (D)row);
        }

        public static int GetDataCount()
        {
            return getInstance()._GetDataCount();
        }

        /// <summary>
        /// Convert.ToInt32 rounds a fractional value, so 2.5 becomes 2 and 3.5 becomes 4. It throws
        /// OverflowException beyond the int range.
        /// </summary>
        protected static int Int(SqliteDataReader reader, string column)
        {
            object v = reader[column];
            return v is DBNull ? 0 : Convert.ToInt32(v);
        }

        protected static long Long(SqliteDataReader reader, string column)
        {
            object v = reader[column];
            return v is DBNull ? 0 : Convert.ToInt64(v);
        }

        protected static float Float(SqliteDataReader reader, string column)
        {
            object v = reader[column];
            return v is DBNull ? 0 : Convert.ToSingle(v);
        }

        protected static string Str(SqliteDataReader reader, string column)
        {
            object v = reader[column];
            return v is DBNull ? string.Empty : Convert.ToString(v);
        }
    }
}
