using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace FragmentationAnalyzer.Tests
{
    public class SQLhelperTests
    {
        [Fact]
        public void TableSizeFragmentationByTableAndServerVersion()
        {
            using (var conn = StandIn.Connect(StandIn.Server))
            {
                // 816 is the sum of the two sales.Orders index sizes expected below, 800 and 16.
                Assert.Equal(816, SQLhelper.GetTableSize(conn, "Shop", "sales.Orders"));
                var rows = SQLhelper.GetFragmentationAnalysis(conn, "Shop", new List<string> { "sales.Orders", "dbo.Customers" });
                // Fragmentation and fill factor come back as fractions (0.46, 0.9), not
                // percentages, and a heap has the index name "Null"; the rows keep the order of
                // the table list passed in.
                Assert.Equal(new[] { "sales.Orders PK_Orders Clustered Index 800 0.46 0.9", "sales.Orders IX_Orders_Date Non Clustered Index 16 0.12 0",
                    "dbo.Customers Null Heap 64 0.04 0" },
                    rows.Select(f => string.Join(" ", f.TableName, f.IndexName, f.IndexType, f.IndexSize, f.Fragmentation, f.FillFactor)));
                Assert.False(SQLhelper.IsSQL2000(conn));
            }
            using (var conn = StandIn.Connect(StandIn.Server2000))
                Assert.True(SQLhelper.IsSQL2000(conn));
        }

        [Fact]
        public void TheSql2000QueriesServeALevel80Database()
        {
            using (var conn = StandIn.Connect(StandIn.Server))
            {
                // With a database name the check answers for that database, so it is true on a
                // server that is itself not SQL Server 2000.
                Assert.True(SQLhelper.IsSQL2000(conn, "Old"));
                Assert.Equal(new[] { "dbo.Invoices" }, SQLhelper.GetTables(conn, "Old"));
                var rows = SQLhelper.GetFragmentationAnalysis(conn, "Old", new List<string> { "dbo.Invoices" });
                Assert.Equal(new[] { "PK_Invoices Clustered Index 400 0.31", "IX_Invoices_Date Non Clustered Index 40 0.1" },
                    rows.Select(f => string.Join(" ", f.IndexName, f.IndexType, f.IndexSize, f.Fragmentation)));
            }
        }

        [Fact]
        public void ALoginFailureLeavesTheConnectionClosed()
        {
            // Signing in with the password "wrong" must fail; the connection is still handed back,
            // only closed.
            using (var conn = StandIn.Connect(StandIn.Server, "wrong"))
            {
                Assert.Equal(ConnectionState.Closed, conn.State);
                Assert.False(SQLhelper.ConnectionReady(conn));
            }
        }

        [Fact]
        public void AnUnknownDatabaseGivesNoTablesNoSizeAndNoVersion()
        {
            using (var conn = StandIn.Connect(StandIn.Server))
            {
                Assert.Empty(SQLhelper.GetTables(conn, "Nowhere"));
                // An unknown database gives -1 rather than an exception.
                Assert.Equal(-1, SQLhelper.GetTableSize(conn, "Nowhere", "dbo.T"));
                Assert.False(SQLhelper.IsSQL2000(conn, "Nowhere"));
                // "Empty" exists on the server but holds no tables, which must give an empty list
                // just as an unknown database does.
                Assert.Empty(SQLhelper.GetTables(conn, "Empty"));
            }
        }
    }
}
