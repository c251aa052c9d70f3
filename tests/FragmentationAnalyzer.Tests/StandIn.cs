using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SqlServerStandIn;

namespace FragmentationAnalyzer.Tests
{
    /// <summary>
    /// The SQL Server stand-in on free ports with test-catalog.xml: one as SQL Server 2008 R2, one
    /// as SQL Server 2000.
    /// </summary>
    static class StandIn
    {
        public static readonly string Server = Start(null);
        public static readonly string Server2000 = Start("8.00.2039");

        static string Start(string productVersion)
        {
            var catalog = Catalog.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-catalog.xml"));
            catalog.ProductVersion = productVersion ?? catalog.ProductVersion;
            var server = new TdsServer(catalog, 0);
            server.Start();
            return "localhost," + server.Port;
        }

        public static SqlConnection Connect(string server, string password = "secret")
        {
            return SQLhelper.GetConnection(new Configuration
            {
                ServerName = server,
                AuthenticationType = AuthenticationTypeEnum.SQLServerAuthentication,
                UserName = "tester",
                Password = password
            });
        }

        /// <summary>
        /// Fills in the server and SQL Server login as a user types them.
        /// </summary>
        public static void SignIn(Form1a form, string password = "secret")
        {
            var server = Ui.Get<ComboBox>(form, "_ServerNameCmBx");
            server.Text = Server;
            Ui.Raise(server, "TextUpdate");
            Ui.Get<ComboBox>(form, "_AuthenticationTypeCmBx").SelectedIndex = 1;
            Ui.Get<TextBox>(form, "_LoginTxBx").Text = "tester";
            Ui.Get<TextBox>(form, "_PasswordTxBx").Text = password;
        }

        /// <summary>
        /// Clicks a list box (databases or tables) and waits until its list has been read.
        /// </summary>
        public static object[] ClickList(Form1a form, string box)
        {
            var list = Ui.Get<ComboBox>(form, box);
            Ui.Raise(list, "Click");
            Ui.PumpUntil(() => !list.Items.Contains(Constants.RetrievingStr));
            var items = new object[list.Items.Count];
            list.Items.CopyTo(items, 0);
            return items;
        }
    }
}
