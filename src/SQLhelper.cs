/*
 * Reads SQL Server catalog data and index fragmentation into lists for the caller, choosing SQL
 * 2000 catalog queries or 2005-style DMV queries by whether a version or compatibility level
 * starts with "8". Database names are bracket-quoted and literals have quotes doubled before being
 * formatted into the SQL text. GetConnection opens the connection, and most public methods then
 * pass it through ConnectionReady, which reopens it if it is closed or broken. GetIndexes returns
 * index objects whose ids feed the by-index GetFragmentationAnalysis overload. Errors are logged
 * and swallowed, so callers get empty lists, null, -1 or false rather than exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BBS.TracerX;
using System.Windows.Forms;
using System.Data;

namespace FragmentationAnalyzer
{
    /// <summary>
    /// Every member is static and the only shared state is the logger, so calls are independent
    /// apart from the connection passed in.
    /// </summary>
    public class SQLhelper
    {
        static Logger log = Logger.GetLogger("SQLhelper");

        /// <summary>
        /// Makes a bracketed identifier by doubling each closing bracket, so a name like a]b
        /// becomes [a]]b] and cannot end the identifier early; null gives [].
        /// </summary>
        static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien; null gives an empty string.
        /// </summary>
        static string EscapeLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        static string GetDatabasesQuery = "select name from master.dbo.sysdatabases";
        /// <summary>
        /// Returns null when the query yields no rows, but an empty list when the connection cannot
        /// be readied or the query throws, so callers must handle both.
        /// </summary>
        public static List<string> GetDatabases(SqlConnection conn)
        {
            using(log.InfoCall(string.Format("GetDatabases - {0}", conn.DataSource)))
            {
                List<string> ans = new List<string>();
           
                if(ConnectionReady(conn))
                {

                    try
                    {
                        using(SqlCommand cmd = new SqlCommand(GetDatabasesQuery, conn))
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        { 
                            if(!reader.HasRows)
                            {
                                return null;
                            }
                            while(reader.Read())
                            {
                                ans.Add(reader.GetSqlString(0).ToString());
                               
                            }
                            reader.Close();
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(ex);
                    }
                }

                return ans;
            }
        }
        /// <summary>
        /// {0} takes the bracket-quoted database; both queries return the owner or schema name
        /// first and the table name second.
        /// </summary>
        static string GetTablesQuery2000 = "use {0} SELECT  u.name, o.name FROM sysobjects o INNER JOIN sysusers u ON o.uid = u.uid where xtype = 'U'";
        static string GetTablesQuery2005 = "use {0} SELECT SCHEMA_NAME(schema_id), name FROM sys.objects where type = 'U'";
        /// <summary>
        /// Chooses the query from the database's compatibility level and returns names as
        /// "schema.table", e.g. dbo and Orders become "dbo.Orders". No rows, an unready connection
        /// or an error all give an empty list.
        /// </summary>
        public static List<string> GetTables(SqlConnection conn, string database)
        {
            using(log.InfoCall(string.Format("GetTables - {0}", database)))
            {
                List<string> ans = new List<string>();
                if(ConnectionReady(conn))
                {
                    try
                    {

                        string query = string.Empty;
						
                        if(IsSQL2000(conn, database))
                            query = GetTablesQuery2000;
                        else
                            query = GetTablesQuery2005;


                        using(SqlCommand cmd = new SqlCommand( string.Format(query, QuoteName(database)), conn))
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        {

                            if(!reader.HasRows)
                            {
                                return ans;
                            }
                            while(reader.Read())
                            {
                                string table = string.Format("{0}.{1}", reader.GetSqlString(0).ToString(), reader.GetSqlString(1).ToString());
                                ans.Add(table);
                               
                            }
                            reader.Close();
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(ex);
                    }
                }

                return ans;
            }
        }
        /// <summary>
        /// The table name is inserted inside single quotes, so the caller escapes it with
        /// EscapeLiteral.
        /// </summary>
        static string GetTableSizeQuery = "use {0} exec sp_spaceused '{1}'";
        /// <summary>
        /// Reads the third column of sp_spaceused, the reserved space, which comes back as text
        /// like "1234 KB"; the number before the first space is parsed, giving 1234. Returns -1
        /// when there are no rows, the text does not parse, the connection is not ready or the
        /// query fails.
        /// </summary>
        public static long GetTableSize(SqlConnection conn, string database, string table)
        {
            using(log.InfoCall(string.Format("GetTableSize: {0}.{1}", database, table)))
            {
                long ans = -1;
          
                if(ConnectionReady(conn))
                {

                    try
                    {
                        using(SqlCommand cmd = new SqlCommand( string.Format(GetTableSizeQuery, QuoteName(database), EscapeLiteral(table)), conn))
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        {

                            if(!reader.HasRows)
                            {
                                return -1;
                            }
                            while(reader.Read())
                            {
                                string val = reader.GetSqlValue(2).ToString();
              
                                string[] parts = val.Split(' ');
                                // TryParse leaves 0 in ans on failure, so -1 is set again to keep
                                // the failure value distinct from an empty table.
                                if(!long.TryParse(parts[0], out ans))
                                    ans = -1;
                               
                            }
                            reader.Close();
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(ex);
                    }
                }

                return ans;
            }
        }
        /// <summary>
        /// Runs the per-table analysis for each table in order and concatenates the rows; tables
        /// whose query yields no rows come back as null and add nothing.
        /// </summary>
        public static List<FragmentationData> GetFragmentationAnalysis(SqlConnection conn, string database, List<string> tables)
        {
            using(log.InfoCall(string.Format("GetFragmentationAnalysis by table- {0}", database)))
            {   
                List<FragmentationData> ans = new List<FragmentationData>();
                // The version is checked once for the database rather than once for each table.
                bool IsSQL2000version = IsSQL2000(conn, database);
                foreach(string table in tables)
                {
                    List<FragmentationData> fdList = GetTableFragmentationAnalysis(conn, database, table, IsSQL2000version);
                    if(fdList != null)
                    {
                        foreach(FragmentationData fd in fdList)
                        {
                            ans.Add(fd);
                        }
                    }
                }
           
                return ans;
            }
        }
        /// <summary>
        /// Same flow as the by-table overload, but each item is an index object from GetIndexes, so
        /// only that index is analysed.
        /// </summary>
        public static List<FragmentationData> GetFragmentationAnalysis(SqlConnection conn, string database, List<index> indexes)
        {
            using(log.InfoCall(string.Format("GetFragmentationAnalysis by index - {0}", database)))
            {   
                List<FragmentationData> ans = new List<FragmentationData>();
                bool IsSQL2000version = IsSQL2000(conn, database);
                foreach(index i in indexes)
                {   
                    List<FragmentationData> fdList = GetIndexFragmentationAnalysis(conn, database, i, IsSQL2000version);
                    if(fdList != null)
                    {
                        foreach(FragmentationData fd in fdList)
                        {
                            ans.Add(fd);
                        }
                    }
                }

                return ans;
            }
        }
        /// <summary>
        /// Copies DBCC SHOWCONTIG table results into a temp table shaped like its output, joins
        /// sysindexes for the original fill factor and keeps leaf rows (Lvl 0). Columns are index
        /// name, index id, size in KB (8 KB pages), rounded logical fragmentation and fill factor.
        /// {1} ends up inside a literal nested in an exec string, so it needs two levels of
        /// escaping.
        /// </summary>
        static string GetFragQuery2000  = "use {0} "  +
                                            "CREATE TABLE #fraglist " + 
                                            "(ObjectName CHAR (255)," +
                                            "ObjectId INT," +
                                            "IndexName CHAR (255)," +
                                            "IndexId INT," +
                                            "Lvl INT," +
                                            "CountPages INT," +
                                            "CountRows INT, " +
                                            "MinRecSize INT," +
                                            "MaxRecSize INT," +
                                            "AvgRecSize INT," +
                                            "ForRecCount INT," +
                                            "Extents INT," +
                                            "ExtentSwitches INT," +
                                            "AvgFreeBytes INT," +
                                            "AvgPageDensity INT, " +
                                            "ScanDensity DECIMAL," +
                                            "BestCount INT," +
                                            "ActualCount INT," +
                                            "LogicalFrag DECIMAL," +
                                            "ExtentFrag DECIMAL) " +
                                            "insert into #fraglist " +
                                            "exec ('" +
                                            "DBCC SHOWCONTIG (''{1}'') WITH ALL_INDEXES, TABLERESULTS') " + 
                                            "select " +
                                            "f.IndexName, f.IndexId, f.CountPages*8 AS 'size', ROUND(f.LogicalFrag,0) AS LogicalFrag, i.OrigFillFactor " +
                                            "from #fraglist f inner join sysindexes i " +
                                            "on ((i.id = f.ObjectId) AND (i.indid = f.IndexId)) where f.lvl = 0 " +
                                            "drop table #fraglist ";
        /// <summary>
        /// {2} is the database name used as a literal; OBJECT_ID gets "database.table". Only leaf
        /// level (index_level = 0) rows of IN_ROW_DATA are returned, so LOB pages add no rows.
        /// </summary>
        static string GetFragQuery2005 = "use {0} " + 
                                        "SELECT i.name, i.type, dmf.page_count*8 AS 'size', ROUND(dmf.avg_fragmentation_in_percent,0) AS avg_fragmentation_in_percent, i.fill_factor " + 
                                        "FROM sys.dm_db_index_physical_stats (DB_ID('{2}'), OBJECT_ID('{2}.{1}'), null, null, 'detailed') dmf " + 
                                        "INNER JOIN sys.indexes i on ((i.object_id = dmf.object_id) AND (i.index_id = dmf.index_id)) " +
                                        "where ((dmf.index_level = 0) AND (dmf.alloc_unit_type_desc = 'IN_ROW_DATA'))";
        
        /// <summary>
        /// Builds the query for the given version, reads each leaf index row into a
        /// FragmentationData and returns them; null means the query returned no rows, while an
        /// exception logs and returns whatever rows were read before it.
        /// </summary>
        private static List<FragmentationData> GetTableFragmentationAnalysis(SqlConnection conn, string database, string table, bool isSQL2000)
        {
            using(log.InfoCall(string.Format("GetTableFragmentationAnalysis - {0}", table)))
            {   
                List<FragmentationData> ans = new List<FragmentationData>();
                // For SQL 2000 the table is escaped twice because of the nested literal: O'x
                // becomes O''x and then O''''x, which the outer literal turns back into O''x and
                // the inner exec into O'x. The 2005 query needs only one level, for both the table
                // and the database name.
                string query = isSQL2000
                    ? string.Format(GetFragQuery2000, QuoteName(database), EscapeLiteral(EscapeLiteral(table)))
                    : string.Format(GetFragQuery2005, QuoteName(database), EscapeLiteral(table), EscapeLiteral(database));

                try
                {
                    using(SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        // Allows 300 seconds instead of the SqlCommand default of 30, since a
                        // detailed physical stats scan or DBCC SHOWCONTIG can run long on large
                        // tables.
                        cmd.CommandTimeout = 300;
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if(!reader.HasRows)
                            {
                                return null;
                            }
                            long indexType;
                            while(reader.Read())
                            {
                                FragmentationData fd = new FragmentationData();
                                fd.TableName = table.Trim();
                                fd.IndexName = reader.GetSqlValue(0).ToString().Trim();
                                // A numeric second column maps 0 to Heap, 1 to Clustered Index and
                                // any other number to Non Clustered Index; a non-numeric value is
                                // shown as it comes.
                                if(long.TryParse(reader.GetSqlValue(1).ToString(), out indexType))
                                {
                                    if(indexType == 0)
                                        fd.IndexType = "Heap";
                                    else if(indexType == 1)
                                        fd.IndexType = "Clustered Index";
                                    else
                                        fd.IndexType = "Non Clustered Index";
                                }
                                else
                                {
                                    fd.IndexType = reader.GetSqlValue(1).ToString().Trim();
                                } 

                                // The size column already holds pages times 8, so it is in KB. A
                                // failed parse here throws, ends the loop, and the rows added so
                                // far are returned.
                                fd.IndexSize = long.Parse(reader.GetSqlValue(2).ToString());
                                // SQL has already rounded the percentage, and dividing by 100
                                // turns it into a fraction, e.g. 37 becomes 0.37.
                                fd.Fragmentation = (double)int.Parse(reader.GetSqlValue(3).ToString().Trim())/100;
                                // The fill factor percent also becomes a fraction, e.g. 90 becomes
                                // 0.9, and 0 stays 0.
                                fd.FillFactor = (double)int.Parse(reader.GetSqlValue(4).ToString().Trim())/100;
                                ans.Add(fd);
                               
                            }
                            reader.Close();
                        }
                    }
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }

                return ans;
            }
        }
        /// <summary>
        /// Unlike the by-table form, DBCC SHOWCONTIG gets the numeric object id and index id
        /// unquoted and has no ALL_INDEXES, so it reports one index.
        /// </summary>
        static string GetIndexFragQuery2000  = "use {0} "  +
                                            "CREATE TABLE #fraglist " + 
                                            "(ObjectName CHAR (255)," +
                                            "ObjectId INT," +
                                            "IndexName CHAR (255)," +
                                            "IndexId INT," +
                                            "Lvl INT," +
                                            "CountPages INT," +
                                            "CountRows INT, " +
                                            "MinRecSize INT," +
                                            "MaxRecSize INT," +
                                            "AvgRecSize INT," +
                                            "ForRecCount INT," +
                                            "Extents INT," +
                                            "ExtentSwitches INT," +
                                            "AvgFreeBytes INT," +
                                            "AvgPageDensity INT, " +
                                            "ScanDensity DECIMAL," +
                                            "BestCount INT," +
                                            "ActualCount INT," +
                                            "LogicalFrag DECIMAL," +
                                            "ExtentFrag DECIMAL) " +
                                            "insert into #fraglist " +
                                            "exec ('" +
                                            "DBCC SHOWCONTIG ({1}, {2}) WITH TABLERESULTS') " + 
                                            "select " +
                                            "f.IndexName, f.IndexId, f.CountPages*8 AS 'size', ROUND(f.LogicalFrag,0) AS LogicalFrag, i.OrigFillFactor " +
                                            "from #fraglist f inner join sysindexes i " +
                                            "on ((i.id = f.ObjectId) AND (i.indid = f.IndexId)) where f.lvl = 0 " +
                                            "drop table #fraglist ";
        /// <summary>
        /// {1} and {2} are the numeric object and index ids placed without quotes; {3} is the
        /// escaped database name passed to DB_ID.
        /// </summary>
        static string GetIndexFragQuery2005 = "use {0} " + 
                                        "SELECT i.name, i.type, dmf.page_count*8 AS 'size', ROUND(dmf.avg_fragmentation_in_percent,0) AS avg_fragmentation_in_percent, i.fill_factor " + 
                                        "FROM sys.dm_db_index_physical_stats (DB_ID('{3}'), {1}, {2}, null, 'detailed') dmf " + 
                                        "INNER JOIN sys.indexes i on ((i.object_id = dmf.object_id) AND (i.index_id = dmf.index_id)) " + 
                                        "where ((dmf.index_level = 0) AND (dmf.alloc_unit_type_desc = 'IN_ROW_DATA'))";
        /// <summary>
        /// Lists every sysindexes row of the table with object id, name, index id and data pages
        /// times 8 for KB.
        /// </summary>
        static string GetIndexQuery2000 = "use {0} " + 
                                         "select id, name, indid, dpages*8 from sysindexes " + 
                                         "where id = object_id('{1}')";
        /// <summary>
        /// Sums used pages over all partitions of each index, times 8 for KB, so a partitioned
        /// index yields one row.
        /// </summary>
        static string GetIndexQuery2005 = "use {0} " + 
                                         "SELECT i.object_id, i.name, i.index_id, SUM(dps.used_page_count) * 8 " + 
                                         "FROM sys.dm_db_partition_stats  dps " + 
                                         "INNER JOIN sys.indexes i " + 
                                         "ON dps.[object_id] = i.[object_id] AND dps.index_id = i.index_id " + 
                                         "WHERE dps.[object_id] = object_id('{1}') " + 
                                         "GROUP BY i.name, i.index_id, i.object_id";
      

        /// <summary>
        /// The table and index ids come as strings from GetIndexes and are formatted straight into
        /// the query, so they must hold the numbers that query read.
        /// </summary>
        private static List<FragmentationData> GetIndexFragmentationAnalysis(SqlConnection conn, string database, index i, bool isSQL2000)
        {
            using(log.InfoCall(string.Format("GetIndexFragmentationAnalysis - {0}.{1}", i.TableName, i.IndexName)))
            {   
                List<FragmentationData> ans = new List<FragmentationData>();
                string query = isSQL2000
                    ? string.Format(GetIndexFragQuery2000, QuoteName(database), i.TableId, i.IndexId)
                    : string.Format(GetIndexFragQuery2005, QuoteName(database), i.TableId, i.IndexId, EscapeLiteral(database));

                try
                {
                    using(SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        cmd.CommandTimeout = 300;
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if(!reader.HasRows)
                            {
                                return null;
                            }
                            long indexType;
                            while(reader.Read())
                            {
                                FragmentationData fd = new FragmentationData();
                                fd.TableName = i.TableName.Trim();
                                fd.IndexName = reader.GetSqlValue(0).ToString().Trim();
                                if(long.TryParse(reader.GetSqlValue(1).ToString(), out indexType))
                                {
                                    if(indexType == 0)
                                        fd.IndexType = "Heap";
                                    else if(indexType == 1)
                                        fd.IndexType = "Clustered Index";
                                    else
                                        fd.IndexType = "Non Clustered Index";
                                }
                                else
                                {
                                    fd.IndexType = reader.GetSqlValue(1).ToString().Trim();
                                } 

                                // The size comes from the earlier index lookup rather than from
                                // the size column of this query.
                                fd.IndexSize = i.IndexSize;
                                fd.Fragmentation = (double)int.Parse(reader.GetSqlValue(3).ToString().Trim())/100;
                                fd.FillFactor = (double)int.Parse(reader.GetSqlValue(4).ToString().Trim())/100;
                                ans.Add(fd);
                               
                            }
                            reader.Close();
                        }
                    }
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }

                return ans;
            }
        }
        /// <summary>
        /// Builds the connection string from the configuration and tries to open it. If Open fails,
        /// the error is logged and the closed connection is still returned, so a later
        /// ConnectionReady call tries to open it again.
        /// </summary>
        public static SqlConnection GetConnection(Configuration config)
        {
            using(log.InfoCall("GetConnection"))
            {
                SqlConnectionStringBuilder connStr = new SqlConnectionStringBuilder();
                connStr.DataSource = config.ServerName;
                connStr.ApplicationName = Constants.ProductName;
                // Reports this machine's name to the server as the workstation of the session.
                connStr.WorkstationID = System.Environment.MachineName;
  
                // Only WindowsAuthentication selects integrated security; any other value sends
                // the configured user name and password.
                connStr.IntegratedSecurity = config.AuthenticationType == AuthenticationTypeEnum.WindowsAuthentication;
                if(!connStr.IntegratedSecurity)
                {
                    connStr.UserID = config.UserName;
                    connStr.Password = config.Password;
                }
                // Allows more than one active result set on this single connection.
                connStr.MultipleActiveResultSets = true;
                SqlConnection conn = new SqlConnection(connStr.ConnectionString);
                try
                {

                    conn.Open();
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }
                return conn;
            }
        }
        /// <summary>
        /// The caller supplies the version flag instead of it being looked up here. Each row
        /// becomes an index with table id, name, index id and size in KB; ids are kept as strings
        /// for GetIndexFragmentationAnalysis, and no rows or an error give an empty list.
        /// </summary>
        public static List<index> GetIndexes(SqlConnection conn, string database, string table, bool isSQL2000)
        {
            using(log.InfoCall(string.Format("GetIndexes - {0}.{1}", database, table)))
            {
                List<index> ans = new List<index>();
                if(ConnectionReady(conn))
                {

                    try
                    {
                        string query = isSQL2000
                            ? string.Format(GetIndexQuery2000, QuoteName(database), EscapeLiteral(table))
                            : string.Format(GetIndexQuery2005, QuoteName(database), EscapeLiteral(table));
                        using(SqlCommand cmd = new SqlCommand( query, conn))
                        using(SqlDataReader reader = cmd.ExecuteReader())
                        {

                            if(!reader.HasRows)
                            {
                                return ans;
                            }
                            while(reader.Read())
                            {
                                index i = new index();
                                i.TableName = table;
                                i.TableId = reader.GetSqlValue(0).ToString();
                                i.IndexName = reader.GetSqlValue(1).ToString();
                                i.IndexId = reader.GetSqlValue(2).ToString();
                                // The KB total is parsed as a long; a NULL or non-numeric value
                                // throws, which is logged, and the indexes read so far are
                                // returned.
                                i.IndexSize = long.Parse(reader.GetSqlValue(3).ToString());
                                ans.Add(i);
                               
                            }
                            reader.Close();
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(ex);
                    }
                }

                return ans;
            }
        }
        /// <summary>
        /// A broken connection is closed first because it cannot be opened from that state; a
        /// closed one is then opened. Other states such as Open or Executing return true unchanged,
        /// and any exception logs and returns false.
        /// </summary>
        public static bool ConnectionReady(SqlConnection conn)
        {
            using(log.InfoCall("ConnectionReady"))
            {
                try
                {
                    if(conn.State == ConnectionState.Broken)
                        conn.Close();

                    if(conn.State == ConnectionState.Closed)
                        conn.Open();
                    return true;
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// Takes only the first character of the product version, e.g. "8.00.2039" gives "8", while
        /// 9.x gives "9" and 10.x gives "1".
        /// </summary>
        static string IsSQL2000Query = "SELECT Left(cast(SERVERPROPERTY('productversion') as varchar), 1) as 'version'";
        /// <summary>
        /// Checks the server version; an unready connection, no rows or an error all give false, so
        /// an unknown server is handled with the 2005-style queries.
        /// </summary>
        public static bool IsSQL2000(SqlConnection conn)
        {
            using(log.InfoCall(string.Format("IsSQL2000 - {0}", conn.DataSource)))
            {
                bool ans = false;
               
                if(!ConnectionReady(conn))
                {
                    return false;
                }
                try
                {
                    using(SqlCommand cmd = new SqlCommand(IsSQL2000Query, conn))
                    using(SqlDataReader reader = cmd.ExecuteReader())
                    {

                        if(!reader.HasRows)
                        {
                            return false;
                        }
                        while(reader.Read())
                        {
                            string val = reader.GetSqlValue(0).ToString();
                            // Case-insensitive comparison against "8"; with several rows the last
                            // one decides.
                            ans = string.Compare(val, "8", true) == 0;
                        }
                        reader.Close();
                    }
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }

                return ans;
            }
        }

        /// <summary>
        /// Reads the first character of the database's compatibility level, e.g. 80 gives "8", 90
        /// gives "9" and 100 gives "1".
        /// </summary>
        static string IsSQL2000DBQuery = "SELECT Left(cast(cmptlevel as varchar), 1) as 'version' from master.dbo.sysdatabases where name = '{0}'";
        /// <summary>
        /// Checks the database's compatibility level rather than the server version, so a
        /// 2000-level database on a newer server still uses the 2000 queries. A name not found in
        /// sysdatabases returns no rows and gives false.
        /// </summary>
        public static bool IsSQL2000(SqlConnection conn, string database)
        {
            using(log.InfoCall(string.Format("IsSQL2000 - {0} DB: {1}", conn.DataSource, database)))
            {
                bool ans = false;
               
                if(!ConnectionReady(conn))
                {
                    return false;
                }
                try
                {
                    using(SqlCommand cmd = new SqlCommand(string.Format(IsSQL2000DBQuery, EscapeLiteral(database)), conn))
                    using(SqlDataReader reader = cmd.ExecuteReader())
                    {

                        if(!reader.HasRows)
                        {
                            return false;
                        }
                        while(reader.Read())
                        {
                            string val = reader.GetSqlValue(0).ToString();
                            ans = string.Compare(val, "8", true) == 0;
                        }
                        reader.Close();
                    }
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }

                return ans;
            }
        }
    }

    /// <summary>
    /// GetConnection only tests for WindowsAuthentication; every other value is treated as a SQL
    /// Server login.
    /// </summary>
    public enum AuthenticationTypeEnum
    {
        WindowsAuthentication,
        SQLServerAuthentication
    }

}
