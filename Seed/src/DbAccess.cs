/*
 * Wraps one SQLite connection and builds SQL text for reads, inserts, updates, deletes, table
 * creation and transactions, sending every statement through ExecuteQuery. The connection, the
 * latest command and the latest reader are kept in fields, so each query replaces the command and
 * reader left by the one before. Methods that return a reader leave it open: the caller reads it
 * and then calls Close, which frees the reader and command but keeps the connection. GetRowCount
 * reads its own result and calls Close itself. CloseSqlConnection also ends the connection.
 */
using System;
using Mono.Data.Sqlite;
using System.Data;
using Seed;
 
public class DbAccess
{
	private SqliteConnection dbConnection;
	/// <summary>
	/// These fields hold only the most recent command and reader, and Close and CloseSqlConnection
	/// release whatever they point to.
	/// </summary>
	private SqliteCommand dbCommand;
	private SqliteDataReader reader = null;

	public DbAccess(string connectionString)
    {
		OpenDB(connectionString);
	}

    /// <summary>
    /// Leaves the connection unset, so OpenDB must be called before any query; otherwise
    /// ExecuteQuery dereferences a null connection.
    /// </summary>
    public DbAccess()
    { 
    }

    /// <summary>
    /// Any exception from creating or opening the connection is logged and swallowed, so the caller
    /// gets no failure signal from this method.
    /// </summary>
    public void OpenDB(string connectionString) 
    {
        try 
        {
			dbConnection = new SqliteConnection(connectionString);
			dbConnection.Open(); //Open connection to the database.
            Debuger.Log("Connected to db");
        }
		catch (Exception e)
        {
			string temp = e.ToString();
            Debuger.Log(temp);
		}
	}

    /// <summary>
    /// Frees the reader and command from the last query but keeps the connection open for the next
    /// one, so call it after finishing each returned reader.
    /// </summary>
    public void Close()
    {
        if (reader != null)
        {
            reader.Close();
            reader.Dispose();
            reader = null;
        }

        if (dbCommand != null)
        {
            dbCommand.Dispose();
            dbCommand = null;
        }

    }

    /// <summary>
    /// Disposes the command, the reader and then the connection, and nulls each field, so a second
    /// call only logs; OpenDB is needed again before further queries.
    /// </summary>
    public void CloseSqlConnection()
	{
       if (dbCommand != null)
            dbCommand.Dispose();
        dbCommand = null;

        if (reader != null)
		    reader.Dispose();
		reader = null;							

        if (dbConnection != null)
		    dbConnection.Close();						
		dbConnection = null;
        Debuger.Log("Disconnected from db."); 
  
	}								

    public SqliteDataReader ExecuteQuery(string sqlQuery)
    {
        dbCommand = dbConnection.CreateCommand();
        dbCommand.CommandText = sqlQuery;
		reader = dbCommand.ExecuteReader();
        return reader;
    }

    private SqliteDataReader ExecuteQuery(string sqlQuery, string[] values)
    {
        dbCommand = dbConnection.CreateCommand();
        dbCommand.CommandText = sqlQuery;
        for (int i = 0; i < values.Length; i++)
        {
            dbCommand.Parameters.AddWithValue("@p" + i, values[i] ?? string.Empty);
        }
        reader = dbCommand.ExecuteReader();
        return reader;
    }

	public SqliteDataReader ReadFullTable(string tableName)
    {
        string query = "SELECT * FROM " + tableName;
        
        return ExecuteQuery(query);
    }

    /// <summary>
    /// Reads the single result row by its alias count and calls Close before returning, so no
    /// reader is left for the caller.
    /// </summary>
    public int GetRowCount(string tableName)
    {
        string query = "SELECT COUNT(*) as count FROM " + tableName;
        SqliteDataReader sqlReader = ExecuteQuery(query);
        sqlReader.Read();
        int result = sqlReader.GetInt32(sqlReader.GetOrdinal("count"));
        Close();
        return result;
    }

    public int GetRowCount(string tableName, string[] col, string[] operation, string[] values)
    {
        // build query
        string query = "SELECT COUNT(*) as count FROM " + tableName;
        query = query + " WHERE " + col[0] + operation[0] + "@p0 ";
        for (int i = 1; i < col.Length; i++){
            query = query + " AND " + col[i] + operation[i] + "@p" + i + " ";
        }
        SqliteDataReader sqlReader = ExecuteQuery(query, values);
        sqlReader.Read();
        int result = sqlReader.GetInt32(sqlReader.GetOrdinal("count"));
        Close();
        return result;
    }

    /// <summary>
    /// Values are spliced into the SQL text as given, so text values must already carry their own
    /// quotes, and their count and order must match the table's columns.
    /// </summary>
    public SqliteDataReader InsertInto(string tableName, string[] values) {

        string query = "INSERT INTO " + tableName + " VALUES (" + values[0];
        for (int i = 1; i < values.Length; ++i) {
            query = query + ", " + values[i];
        }
        query = query + ")";

        return ExecuteQuery(query);
    }

    // see - http://sqlite.org/lang_update.html
    public SqliteDataReader UpdateInto(string tableName, string[] cols, string[] colsvalues, string selectkey, string selectvalue) {

        // Columns and values pair by index, with the loop driven by colsvalues.Length. The WHERE
        // clause matches a single key, and selectvalue is written in as raw text like the set
        // values.
        string query = "UPDATE " + tableName + " SET " + cols[0] + " = " + colsvalues[0];
        for (int i = 1; i < colsvalues.Length; ++i) {
            query = query + ", " + cols[i] + " = " + colsvalues[i];
        }
        query = query + " WHERE " + selectkey + " = " + selectvalue + " ";

        return ExecuteQuery(query);
    }

    public SqliteDataReader Delete(string tableName, string[] cols, string[] colsvalues) {
        // Conditions are joined with OR, so a row matching any one pair is deleted; for example,
        // cols {"id","id"} with values {"1","2"} deletes ids 1 and 2.
        string query = "DELETE FROM " + tableName + " WHERE " + cols[0] + " = " + colsvalues[0];
        for (int i = 1; i < colsvalues.Length; ++i) {
            query = query + " or " + cols[i] + " = " + colsvalues[i];
        }
        return ExecuteQuery(query);
    }
    
	/// <summary>
	/// Throws before building any SQL when the two arrays differ in length; values are spliced raw,
	/// as in InsertInto.
	/// </summary>
	public SqliteDataReader InsertIntoSpecific(string tableName, string[] cols, string[] values) {

        if (cols.Length != values.Length) {
            throw new SqliteException("columns.Length != values.Length");
        }

        string query = "INSERT INTO " + tableName + "(" + cols[0];
        for (int i = 1; i < cols.Length; ++i) {
            query = query + ", " + cols[i];
        }
        query = query + ") VALUES (" + values[0];
        for (int i = 1; i < values.Length; ++i) {
            query = query + ", " + values[i];
        }
        query = query + ")";

        return ExecuteQuery(query);
    }

    public SqliteDataReader DeleteContents(string tableName) {
        string query = "DELETE FROM " + tableName;
        return ExecuteQuery(query);
    }

    /// <summary>
    /// For example, col {"id","name"} with colType {"INTEGER","TEXT"} gives CREATE TABLE t (id
    /// INTEGER, name TEXT).
    /// </summary>
    public SqliteDataReader CreateTable(string name, string[] col, string[] colType) {
        if (col.Length != colType.Length) {
            throw new SqliteException("columns.Length != colType.Length");
        }
        string query = "CREATE TABLE " + name + " (" + col[0] + " " + colType[0];
        for (int i = 1; i < col.Length; ++i) {
            query = query + ", " + col[i] + " " + colType[i];
        }
        query = query + ")";
        return ExecuteQuery(query);
    }

    /// <summary>
    /// Items and operators are written into the text, while compared values go in as bound
    /// parameters. The three condition arrays must match in length, and they and items must be
    /// non-empty.
    /// </summary>
    public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values) {
        if (col.Length != operation.Length || operation.Length != values.Length) {
            throw new SqliteException("col.Length != operation.Length != values.Length");
        }

        string query = "SELECT " + items[0];
        for (int i = 1; i < items.Length; ++i) {
            query = query + ", " + items[i];
        }
        query = query + " FROM " + tableName + " WHERE " + col[0] + operation[0] + "@p0 ";
        for (int i = 1; i < col.Length; ++i) {
            query = query + " AND " + col[i] + operation[i] + "@p" + i + " ";
        }

        return ExecuteQuery(query, values);
    }

    /// <summary>
    /// Adds an ORDER BY in which each orderOp is written after its item; for example, orderItems
    /// {"lv"} with orderOp {"DESC"} gives ORDER BY lv DESC.
    /// </summary>
    public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values, string[] orderItems, string[] orderOp) {
        if (col.Length != operation.Length || operation.Length != values.Length || orderItems.Length != orderOp.Length) {
            throw new SqliteException("col.Length != operation.Length != values.Length");
        }

        string query = "SELECT " + items[0];
        for (int i = 1; i < items.Length; ++i) {
            query = query + ", " + items[i];
        }
        query = query + " FROM " + tableName + " WHERE " + col[0] + operation[0] + "@p0 ";
        for (int i = 1; i < col.Length; ++i) {
            query = query + " AND " + col[i] + operation[i] + "@p" + i + " ";
        }
        query = query + " ORDER BY " + orderItems[0] + " " + orderOp[0];
        for (int i = 1; i < orderItems.Length; ++i) {
            query = query + ", " + orderItems[i] + " " + orderOp[i];
        }

        return ExecuteQuery(query, values);
    }

    public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values, string[] orderItems, string[] orderOp, int start, int end) {
        if (col.Length != operation.Length || operation.Length != values.Length || orderItems.Length != orderOp.Length) {
            throw new SqliteException("col.Length != operation.Length != values.Length");
        }

        string query = "SELECT " + items[0];
        for (int i = 1; i < items.Length; ++i) {
            query = query + ", " + items[i];
        }
        query = query + " FROM " + tableName + " WHERE " + col[0] + operation[0] + "@p0 ";
        for (int i = 1; i < col.Length; ++i) {
            query = query + " AND " + col[i] + operation[i] + "@p" + i + " ";
        }
        query = query + " ORDER BY " + orderItems[0] + " " + orderOp[0];
        for (int i = 1; i < orderItems.Length; ++i) {
            query = query + ", " + orderItems[i] + " " + orderOp[i];
        }
        // SQLite reads LIMIT a,b as offset a and row count b, so end is the number of rows
        // returned after skipping start; start 20 with end 10 yields rows 21 to 30.
        query = query + " LIMIT " + start + "," + end;

        return ExecuteQuery(query, values);
    }

    public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values, int start, int end) {
        if (col.Length != operation.Length || operation.Length != values.Length) {
            throw new SqliteException("col.Length != operation.Length != values.Length");
        }

        string query = "SELECT " + items[0];
        for (int i = 1; i < items.Length; ++i) {
            query = query + ", " + items[i];
        }
        query = query + " FROM " + tableName + " WHERE " + col[0] + operation[0] + "@p0 ";
        for (int i = 1; i < col.Length; ++i) {
            query = query + " AND " + col[i] + operation[i] + "@p" + i + " ";
        }
        query = query + " LIMIT " + start + "," + end;

        return ExecuteQuery(query, values);
    }

    /// <summary>
    /// The transaction opens on this object's connection, so statements run through it up to COMMIT
    /// belong to that transaction.
    /// </summary>
    public SqliteDataReader BEGIN_TRANSACTION()
    {
        string query = "BEGIN TRANSACTION";
        return ExecuteQuery(query);
    }

    public SqliteDataReader COMMIT()
    {
        string query = "COMMIT TRANSACTION";
        return ExecuteQuery(query);
    }
}
