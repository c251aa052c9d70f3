using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FragmentationAnalyzer.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// This text must match the first entry of the table box exactly, spaces included, since it
        /// is selected by value.
        /// </summary>
        const string AllTables = "  *  (analyze all tables)";

        [Fact]
        public void TheDatabaseBoxListsTheServersDatabasesSorted()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                // The database names arrive sorted, not in the server's order.
                Assert.Equal(new object[] { "Empty", "Old", "Shop" }, StandIn.ClickList(form, "_DatabaseCmBx"));
            });
        }

        [Fact]
        public void ListingDatabasesNeedsAServerAndItsLogin()
        {
            Ui.Run(form =>
            {
                // Without a server name the click warns and lists nothing; after signing in with a
                // wrong password it reports a connection failure instead.
                Assert.Equal(new[] { "Missing Server Name" }, Ui.MessageBoxes(() => Ui.Raise(Ui.Get<ComboBox>(form, "_DatabaseCmBx"), "Click")));
                StandIn.SignIn(form, "wrong");
                Assert.Equal(new[] { "Connection failure" }, Ui.MessageBoxes(() => Ui.Raise(Ui.Get<ComboBox>(form, "_DatabaseCmBx"), "Click")));
            });
        }

        [Fact]
        public void TheTableBoxListsSchemaAndTableWithAnalyzeAllOnTop()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                StandIn.ClickList(form, "_DatabaseCmBx");
                Ui.Get<ComboBox>(form, "_DatabaseCmBx").SelectedItem = "Shop";
                Assert.Equal(new object[] { AllTables, "dbo.Customers", "sales.Orders" }, StandIn.ClickList(form, "_TableCmBx"));
                Ui.Get<ComboBox>(form, "_DatabaseCmBx").SelectedItem = "Empty";
                // A database without tables gives one placeholder item rather than an empty list.
                Assert.Equal(new object[] { "No tables found" }, StandIn.ClickList(form, "_TableCmBx"));
            });
        }

        /// <summary>
        /// Chooses the database and table, clicks Perform Analysis and returns the grid's rows.
        /// </summary>
        static List<string> Analyse(Form1a form, string database, string table = null)
        {
            // The boxes are filled only when clicked, so each list is clicked before its item is
            // selected.
            StandIn.ClickList(form, "_DatabaseCmBx");
            Ui.Get<ComboBox>(form, "_DatabaseCmBx").SelectedItem = database;
            if (table != null)
            {
                StandIn.ClickList(form, "_TableCmBx");
                Ui.Get<ComboBox>(form, "_TableCmBx").SelectedItem = table;
            }
            var button = Ui.Get<Button>(form, "_GetDataBtn");
            Ui.Raise(button, "Click");
            // The analysis runs on a worker; the button is enabled again once it ends, so this
            // waits for that before reading the grid.
            Ui.PumpUntil(() => button.Enabled);
            var grid = Ui.Get<DataGridView>(form, "dataGridViewX1");
            // Each row becomes its cells' formatted values joined by "|", so the asserts see the
            // text shown in the grid, percent signs included.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToList();
        }

        [Fact]
        public void AnalysisFillsTheGridSortedByTableWithBarsInTheThresholdsColours()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                // Rows are sorted by table name, dbo.Customers first; fractions show as
                // percentages, 0.46 as "46 %" and the fill factor 0.9 as "90 %".
                Assert.Equal(new[] {
                    "dbo.Customers|Null|Heap|64|4 %|0 %",
                    "sales.Orders|PK_Orders|Clustered Index|800|46 %|90 %",
                    "sales.Orders|IX_Orders_Date|Non Clustered Index|16|12 %|0 %" }, Analyse(form, "Shop", AllTables));

                var green = System.Drawing.Color.LimeGreen.ToArgb();
                var yellow = System.Drawing.Color.Yellow.ToArgb();
                var red = System.Drawing.Color.Red.ToArgb();
                // With the default thresholds 4 % draws green, 46 % red and 12 % yellow; after the
                // warning band is set to 3 - 10 %, 4 % falls inside it (yellow) and 12 % above it
                // (red).
                Assert.Equal(new[] { green, red, yellow }, FragmentationColours(form));
                Ui.Edit(form, "_WarningFragmentationThresholdTxBx", "3 - 10 %");
                Assert.Equal(new[] { yellow, red, red }, FragmentationColours(form));
            });
        }

        /// <summary>
        /// The colour of the bar in each row's Frag % cell, as the grid draws it.
        /// </summary>
        static IEnumerable<int> FragmentationColours(Form1a form)
        {
            var grid = Ui.Get<DataGridView>(form, "dataGridViewX1");
            // With no selection, the highlight cannot change the colour sampled from a cell.
            grid.ClearSelection();
            using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                var column = grid.Columns["Fragmentation"].Index;
                // ToList reads every pixel before the using block disposes the bitmap; a lazy
                // Select would run only after that.
                return Enumerable.Range(0, grid.Rows.Count).Select(row =>
                {
                    var cell = grid.GetCellDisplayRectangle(column, row, false);
                    // One pixel is sampled per cell, at its horizontal centre and 4 pixels below
                    // its top.
                    return bitmap.GetPixel(cell.X + cell.Width / 2, cell.Y + 4).ToArgb();
                }).ToList();
            }
        }

        [Fact]
        public void AnalysisOfOneTableOfASql2000Database()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                Assert.Equal(new[] {
                    "dbo.Invoices|PK_Invoices|Clustered Index|400|31 %|80 %",
                    "dbo.Invoices|IX_Invoices_Date|Non Clustered Index|40|10 %|0 %" }, Analyse(form, "Old", "dbo.Invoices"));
            });
        }

        [Fact]
        public void SmallIndexesAreLeftOutWhenAsked()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                Ui.Get<CheckBox>(form, "_ExcludeSmallChkBx").Checked = true;
                Ui.Get<TextBox>(form, "_ExcludeSizeTxBx").Text = "64";
                // No table is picked, and only two rows remain: the 16 KB index is left out, while
                // dbo.Customers at exactly 64 stays, so an index as large as the threshold is
                // kept.
                Assert.Equal(new[] { "dbo.Customers", "sales.Orders" }, Analyse(form, "Shop").Select(r => r.Split('|')[0]));
            });
        }

        [Fact]
        public void AnalysisNeedsADatabaseAndAWholeNumberThreshold()
        {
            Ui.Run(form =>
            {
                StandIn.SignIn(form);
                var button = Ui.Get<Button>(form, "_GetDataBtn");
                // The checks come in order: no database first, then the size box left empty while
                // small indexes are excluded, then text that is not a whole number, which is
                // reported when the box is left and then cleared.
                Assert.Equal(new[] { "Missing DatabaseName" }, Ui.MessageBoxes(() => Ui.Raise(button, "Click")));
                Ui.Get<CheckBox>(form, "_ExcludeSmallChkBx").Checked = true;
                Assert.Equal(new[] { "Missing Threshold" }, Ui.MessageBoxes(() => Ui.Raise(button, "Click")));
                var size = Ui.Get<TextBox>(form, "_ExcludeSizeTxBx");
                size.Text = "12x";
                Assert.Equal(new[] { "Invalid # of KB" }, Ui.MessageBoxes(() => Ui.Raise(size, "Leave")));
                Assert.Equal("", size.Text);
                // A worker that throws is reported, and the grid is not filled from its results.
                button.Enabled = false;
                Assert.Equal(new[] { "Analysis failure" }, Ui.MessageBoxes(() => Ui.Call(form, "AnalysisWorker_RunWorkerCompleted", null,
                    new System.ComponentModel.RunWorkerCompletedEventArgs(null, new System.InvalidOperationException("Thread.Name can only be set once."), false))));
                Assert.True(button.Enabled);
            });
        }
    }
}
