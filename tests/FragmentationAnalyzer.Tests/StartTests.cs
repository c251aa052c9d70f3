/*
 * Checks the main window right after it opens. Each test builds a fresh form through Ui.Run and
 * reads its private controls by field name. One test seeds a saved server list, then inspects the
 * title, the tab captions, the default threshold texts and the log file. The others drive the
 * authentication combo box and the two refresh buttons, and check the controls that depend on
 * them. All tests in the process share one settings folder, so parallel runs are switched off.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FragmentationAnalyzer.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithTitlesThresholdsLoggingAndSavedServers()
        {
            // servers.xml must exist before Ui.Run constructs the form, because the server combo
            // box is expected to list its single entry, saved,1433.
            Directory.CreateDirectory(Ui.SettingsFolder);
            using (var w = File.Create(Path.Combine(Ui.SettingsFolder, "servers.xml")))
                new XmlSerializer(typeof(List<ServerInfo>)).Serialize(w, new List<ServerInfo> { new ServerInfo { ServerName = "saved,1433" } });
            Ui.Run(form =>
            {
                Assert.Equal(Constants.ProductName + " v" + Constants.VersionNumber, form.Text);
                var tabs = Ui.Get<SuperTabControl>(form, "superTabControl1").Tabs.OfType<SuperTabItem>().Select(t => t.Text);
                Assert.Equal(new[] { Constants.ProductName, "Defrag Options", "Rebuild Indexes", "More Free Tools" }, tabs);
                Assert.Equal("0 - 10 %", Ui.Get<TextBox>(form, "_NormalFragmentationThresholdTxBx").Text);
                Assert.Equal("10 - 30 %", Ui.Get<TextBox>(form, "_WarningFragmentationThresholdTxBx").Text);
                Assert.Equal("30 - 100 %", Ui.Get<TextBox>(form, "_CriticalFragmentationThresholdTxBx").Text);
                Assert.Equal(new object[] { "saved,1433" }, Ui.Get<ComboBox>(form, "_ServerNameCmBx").Items.Cast<object>());
            });
            // Going up two folders from the settings folder reaches the local application data
            // folder, and the log lies under a different vendor folder there. Single fails unless
            // that folder holds exactly one log file.
            var log = Directory.GetFiles(Path.Combine(Ui.SettingsFolder, "..", "..", "Idera", Constants.ProductName)).Single();
            Assert.Contains("Entering Form1a constructor", File.ReadAllText(log));
        }

        [Fact]
        public void AuthenticationEnablesAndClearsTheLoginFields()
        {
            Ui.Run(form =>
            {
                var auth = Ui.Get<ComboBox>(form, "_AuthenticationTypeCmBx");
                var login = Ui.Get<TextBox>(form, "_LoginTxBx");
                var password = Ui.Get<TextBox>(form, "_PasswordTxBx");
                var remember = Ui.Get<CheckBox>(form, "_RememberPasswordChkBx");
                // With the authentication choice at its starting index, the login box, the
                // password box and the remember box are all disabled.
                Assert.False(login.Enabled || password.Enabled || remember.Enabled);

                // Index 1 is the SQL Server login, which enables all three fields.
                auth.SelectedIndex = 1;
                Assert.True(login.Enabled && password.Enabled && remember.Enabled);
                login.Text = "sa";
                password.Text = "pw";
                remember.Checked = true;

                // Going back to index 0 disables the fields and also empties both texts and
                // unchecks remember, so no typed credentials stay behind.
                auth.SelectedIndex = 0;
                Assert.False(login.Enabled || password.Enabled || remember.Enabled);
                Assert.Equal("", login.Text + password.Text);
                Assert.False(remember.Checked);
            });
        }

        [Fact]
        public void RefreshButtonsEmptyTheLists()
        {
            Ui.Run(form =>
            {
                var databases = Ui.Get<ComboBox>(form, "_DatabaseCmBx");
                var tables = Ui.Get<ComboBox>(form, "_TableCmBx");
                databases.Items.Add("Shop");
                tables.Items.Add("dbo.Orders");
                // Refreshing the tables empties only the table list, and the database list keeps
                // its one item.
                Ui.Raise(Ui.Get<Button>(form, "_RefreshTableListBtn"), "Click");
                Assert.Empty(tables.Items);
                Assert.Single(databases.Items);

                tables.Items.Add("dbo.Orders");
                // Refreshing the databases empties both lists at once.
                Ui.Raise(Ui.Get<Button>(form, "_RefreshDatabaseListBtn"), "Click");
                Assert.Empty(databases.Items);
                Assert.Empty(tables.Items);
            });
        }
    }
}
