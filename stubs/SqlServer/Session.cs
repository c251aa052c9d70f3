// SQL Server stand-in: one client's session. It recognises each query text that the program sends
// and answers it from the catalog; the session's database is switched by "use [db]".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// A result set: column names and rows of text (null for NULL).
    /// </summary>
    public class Result
    {
        public string[] Columns;
        public List<string[]> Rows = new List<string[]>();
    }

    /// <summary>
    /// An error as SQL Server reports it: number, severity class and message.
    /// </summary>
    public class ServerError : Exception
    {
        public ServerError(int number, byte severity, string message) : base(message)
        {
            Number = number;
            Severity = severity;
        }

        public int Number { get; private set; }
        public byte Severity { get; private set; }
    }

    public class Session
    {
        private const string Literal = "'((?:[^']|'')*)'";
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Use = new Regex(@"^\s*use \[((?:[^\]]|\]\])*)\]\s*(.*)$", Options);
        private static readonly Regex Databases = new Regex(@"^select name from master\.dbo\.sysdatabases$", Options);
        private static readonly Regex Tables = new Regex(@"^SELECT\s+(u\.name, o\.name FROM sysobjects|SCHEMA_NAME\(schema_id\), name FROM sys\.objects)", Options);
        private static readonly Regex SpaceUsed = new Regex(@"^exec sp_spaceused " + Literal + "$", Options);
        private static readonly Regex IndexList = new Regex(@"(from sysindexes where id|WHERE dps\.\[object_id\]) = object_id\(" + Literal + @"\)", Options);
        private static readonly Regex PhysicalStatsByTable = new Regex(@"dm_db_index_physical_stats \(DB_ID\(" + Literal + @"\), OBJECT_ID\(" + Literal + @"\)", Options);
        private static readonly Regex PhysicalStatsByIndex = new Regex(@"dm_db_index_physical_stats \(DB_ID\(" + Literal + @"\), (\d+), (\d+),", Options);
        private static readonly Regex InRowDataOnly = new Regex(@"dmf\.alloc_unit_type_desc = 'IN_ROW_DATA'", Options);
        private static readonly Regex ShowContigByTable = new Regex(@"DBCC SHOWCONTIG \(''((?:[^']|'''')*)''\) WITH ALL_INDEXES", Options);
        private static readonly Regex ShowContigByIndex = new Regex(@"DBCC SHOWCONTIG \((\d+), (\d+)\) WITH TABLERESULTS", Options);
        private static readonly Regex ProductVersion = new Regex(@"^SELECT Left\(cast\(SERVERPROPERTY\('productversion'\) as varchar\), 1\)", Options);
        private static readonly Regex CompatibilityLevel = new Regex(@"^SELECT Left\(cast\(cmptlevel as varchar\), 1\) as 'version' from master\.dbo\.sysdatabases where name = " + Literal + "$", Options);

        private readonly Catalog catalog;
        private Database database;

        public Session(Catalog catalog)
        {
            this.catalog = catalog;
            // SQL Server always has a master database, but if the catalog names none, the session
            // starts with no database, and the table list comes back empty until a use statement
            // switches to one.
            database = FindDatabase("master");
        }

        /// <summary>
        /// Answers one batch: a result set, or null for a batch that returns none.
        /// </summary>
        public Result Execute(string sql)
        {
            sql = sql.Trim();
            Match m = Use.Match(sql);
            if (m.Success)
            {
                string name = m.Groups[1].Value.Replace("]]", "]");
                database = FindDatabase(name);
                if (database == null)
                    throw new ServerError(911, 16, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", name));
                sql = m.Groups[2].Value.Trim();
                if (sql.Length == 0)
                    return null;
            }
            if (Databases.IsMatch(sql))
                return Answer(new[] { "name" }, catalog.Databases.Select(d => new[] { d.Name }));
            if (Tables.IsMatch(sql))
                return Answer(new[] { "schema", "name" }, TablesOf(database).Select(t => new[] { t.Schema, t.Name }));
            if ((m = SpaceUsed.Match(sql)).Success)
                return SpaceUsedOf(Unescape(m.Groups[1].Value));
            if ((m = IndexList.Match(sql)).Success)
                return IndexListOf(FindTable(database, Unescape(m.Groups[2].Value)));
            if ((m = PhysicalStatsByTable.Match(sql)).Success)
            {
                string dbName = Unescape(m.Groups[1].Value), name = Unescape(m.Groups[2].Value);
                var table = name.StartsWith(dbName + ".", StringComparison.OrdinalIgnoreCase) ? FindTable(FindDatabase(dbName), name.Substring(dbName.Length + 1)) : null;
                return Fragmentation(table, null, false, !InRowDataOnly.IsMatch(sql));
            }
            if ((m = PhysicalStatsByIndex.Match(sql)).Success)
                return Fragmentation(FindTable(FindDatabase(Unescape(m.Groups[1].Value)), int.Parse(m.Groups[2].Value)), int.Parse(m.Groups[3].Value), false, !InRowDataOnly.IsMatch(sql));
            if ((m = ShowContigByTable.Match(sql)).Success)
                return Fragmentation(FindTable(database, Unescape(Unescape(m.Groups[1].Value))), null, true, false);
            if ((m = ShowContigByIndex.Match(sql)).Success)
                return Fragmentation(FindTable(database, int.Parse(m.Groups[1].Value)), int.Parse(m.Groups[2].Value), true, false);
            if (ProductVersion.IsMatch(sql))
                return Answer(new[] { "version" }, new[] { new[] { FirstCharacter(catalog.ProductVersion) } });
            if ((m = CompatibilityLevel.Match(sql)).Success)
            {
                var db = FindDatabase(Unescape(m.Groups[1].Value));
                var rows = db == null ? new string[0][] : new[] { new[] { FirstCharacter(db.CompatibilityLevel.ToString(CultureInfo.InvariantCulture)) } };
                return Answer(new[] { "version" }, rows);
            }
            // Only the query texts matched above are answered; any other batch fails with error
            // 50000, where SQL Server would parse and run it.
            throw new ServerError(50000, 16, "The SQL Server stand-in does not know this query: " + sql);
        }

        private Result SpaceUsedOf(string name)
        {
            var table = FindTable(database, name);
            if (table == null)
                throw new ServerError(15009, 16, string.Format("The object '{0}' does not exist in database '{1}' or is invalid for this operation.", name, database?.Name));
            long data = table.Indexes.Where(i => i.Type < 2).Sum(i => i.Pages) * 8;
            long indexSize = table.Indexes.Where(i => i.Type >= 2).Sum(i => i.Pages) * 8;
            // Unused is always 0 KB and reserved is just data plus index size, whereas SQL
            // Server's sp_spaceused reports the space a table has reserved but not yet filled.
            return Answer(new[] { "name", "rows", "reserved", "data", "index_size", "unused" }, new[] { new[] {
                table.Name, table.Rows.ToString(CultureInfo.InvariantCulture), Kilobytes(data + indexSize), Kilobytes(data), Kilobytes(indexSize), Kilobytes(0) } });
        }

        private static Result IndexListOf(Table table)
        {
            var indexes = table == null ? new Index[0] : table.Indexes.ToArray();
            return Answer(new[] { "id", "name", "indid", "size" }, indexes.Select(i => new[] {
                Text(table.ObjectId), NameOf(i), Text(i.IndexId), Text(i.Pages * 8) }));
        }

        /// <summary>
        /// The leaf level of each index of the table, or of the one index asked for: name, type (the
        /// index id for SHOWCONTIG), size in KB, fragmentation rounded to a whole percent, fill factor.
        /// With lobData, an index with LobPages also has the leaf row of its LOB_DATA allocation
        /// unit, as dm_db_index_physical_stats gives it when the query keeps no IN_ROW_DATA filter.
        /// </summary>
        private static Result Fragmentation(Table table, int? indexId, bool showContig, bool lobData)
        {
            var indexes = table == null ? new Index[0] : table.Indexes.Where(i => indexId == null || i.IndexId == indexId).ToArray();
            // For SHOWCONTIG only these five columns come back, while SQL Server's DBCC SHOWCONTIG
            // WITH TABLERESULTS gives each index a row of many more statistics under column names
            // of its own.
            return Answer(new[] { "name", showContig ? "IndexId" : "type", "size", "fragmentation", "fill_factor" }, indexes.SelectMany(i => new[] {
                new[] { NameOf(i), Text(showContig ? i.IndexId : i.Type), Text(i.Pages * 8),
                    Math.Round(i.Fragmentation, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture), Text(i.FillFactor) },
                new[] { NameOf(i), Text(i.Type), Text(i.LobPages * 8), "0", Text(i.FillFactor) } }.Take(lobData && i.LobPages > 0 ? 2 : 1)));
        }

        private Database FindDatabase(string name)
        {
            return catalog.Databases.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<Table> TablesOf(Database db)
        {
            return db == null ? Enumerable.Empty<Table>() : db.Tables;
        }

        private static Table FindTable(Database db, string schemaAndName)
        {
            return TablesOf(db).FirstOrDefault(t => string.Equals(t.Schema + "." + t.Name, schemaAndName, StringComparison.OrdinalIgnoreCase));
        }

        private static Table FindTable(Database db, int objectId)
        {
            return TablesOf(db).FirstOrDefault(t => t.ObjectId == objectId);
        }

        private static Result Answer(string[] columns, IEnumerable<string[]> rows)
        {
            var result = new Result { Columns = columns };
            result.Rows.AddRange(rows);
            return result;
        }

        private static string NameOf(Index index)
        {
            return string.IsNullOrEmpty(index.Name) ? null : index.Name;
        }

        private static string Unescape(string literal)
        {
            return literal.Replace("''", "'");
        }

        private static string Text(long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Kilobytes(long value)
        {
            return Text(value) + " KB";
        }

        private static string FirstCharacter(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value.Substring(0, 1);
        }
    }
}
