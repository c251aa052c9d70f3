/*
 * Checks that the server list saved to servers.xml keeps the login and, only when asked, the
 * password in protected form, and that choosing the saved server on a form fills the sign-in
 * fields again. RememberServer writes the file through the form's own BuildConfig and
 * MaintainServerList; ChooseSavedServer then reads the fields back in a separate Ui.Run.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace FragmentationAnalyzer.Tests
{
    public class ServerListTests
    {
        static string ServersFile
        {
            get { return Path.Combine(Ui.SettingsFolder, "servers.xml"); }
        }

        /// <summary>
        /// Enters a server with SQL Server authentication and closes the window; the server is
        /// remembered as it is after an analysis.
        /// </summary>
        static void RememberServer(bool rememberPassword)
        {
            // Deleting the file first leaves this server as the only entry, which StoredPassword
            // relies on when it reads the first ServerInfo element.
            File.Delete(ServersFile);
            Ui.Run(form =>
            {
                Ui.Get<ComboBox>(form, "_ServerNameCmBx").Text = "db1,1433";
                Ui.Get<ComboBox>(form, "_AuthenticationTypeCmBx").SelectedIndex = 1;
                Ui.Get<TextBox>(form, "_LoginTxBx").Text = "sa";
                Ui.Get<TextBox>(form, "_PasswordTxBx").Text = "p@ss";
                Ui.Get<CheckBox>(form, "_RememberPasswordChkBx").Checked = rememberPassword;
                // BuildConfig's result is passed straight into MaintainServerList, so the list is
                // saved just as it is after an analysis.
                Ui.Call(form, "MaintainServerList", Ui.Call(form, "BuildConfig"));
            });
        }

        static string[] ChooseSavedServer()
        {
            string[] fields = null;
            Ui.Run(form =>
            {
                var servers = Ui.Get<ComboBox>(form, "_ServerNameCmBx");
                // Selecting the saved entry is what fills the authentication, login, password and
                // remember fields read next.
                servers.SelectedIndex = servers.Items.IndexOf("db1,1433");
                fields = new[] { Ui.Get<ComboBox>(form, "_AuthenticationTypeCmBx").SelectedIndex.ToString(), Ui.Get<TextBox>(form, "_LoginTxBx").Text,
                    Ui.Get<TextBox>(form, "_PasswordTxBx").Text, Ui.Get<CheckBox>(form, "_RememberPasswordChkBx").Checked.ToString() };
            });
            return fields;
        }

        static string StoredPassword()
        {
            return XDocument.Load(ServersFile).Root.Element("ServerInfo").Element("Password").Value;
        }

        [Fact]
        public void ASavedServerComesBackWithItsLoginAndProtectedPassword()
        {
            RememberServer(true);
            // A non-empty stored value that does not contain the typed password shows that it was
            // saved in protected form.
            Assert.NotEqual("", StoredPassword());
            Assert.DoesNotContain("p@ss", File.ReadAllText(ServersFile));
            // Index 1 of the authentication box is SQL Server authentication, which was chosen
            // when saving.
            Assert.Equal(new[] { "1", "sa", "p@ss", "True" }, ChooseSavedServer());
        }

        [Fact]
        public void ThePasswordIsNotKeptWithoutRemember()
        {
            RememberServer(false);
            Assert.Equal("", StoredPassword());
            Assert.Equal(new[] { "1", "sa", "", "False" }, ChooseSavedServer());
        }

        [Theory]
        [InlineData("not base64!")]
        [InlineData("QUJDRA==")]
        public void APasswordThatCannotBeUnprotectedLoadsAsItIs(string stored)
        {
            RememberServer(false);
            var doc = XDocument.Load(ServersFile);
            doc.Root.Element("ServerInfo").Element("Password").Value = stored;
            doc.Save(ServersFile);
            // With a non-empty stored password the remember box comes back checked, though the
            // server was saved without it.
            Assert.Equal(new[] { "1", "sa", stored, "True" }, ChooseSavedServer());
        }
    }
}
