/*
 * Drives the connection settings form through its private controls and checks that what it writes
 * to NC.dat can be read back by the startup connection check and by a reopened form. Save fills
 * the form, clicks Enter and asserts that the empty-server error appears only for a client with no
 * server. The test then runs a rejected save, a client save, a reload and a server save in that
 * order. It deletes the file before and after, so no setting is left for other tests.
 */
using System.IO;
using System.Windows.Forms;
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using BriveRio.UIL;
using Xunit;

namespace BriveRio.Tests
{
    public class ConnectionTests
    {
        static string SettingFile
        {
            // Under the test runner Application.StartupPath is the test host's folder, which is
            // where the program looks for this file.
            get { return Path.Combine(Application.StartupPath, "NC.dat"); }
        }

        static void Save(bool client, string server, string password)
        {
            using (frmConnection form = new frmConnection())
            {
                form.Show();
                UI.Field<RadioButton>(form, client ? "rdoClient" : "rdoServer").Checked = true;
                UI.Field<TextBox>(form, "txtServer").Text = server;
                UI.Field<TextBox>(form, "txtPassword").Text = password;
                UI.Click(form, "btnEnter");
                // ErrEmptyIp is expected only for a client with an empty server. Server mode or a
                // filled server must leave the error blank; for example, Save(false, "", "")
                // expects "".
                Assert.Equal(client && server == "" ? Properties.Resources.ErrEmptyIp : "",
                    UI.Field<ErrorProvider>(form, "errConnection").GetError(UI.Field<TextBox>(form, "txtServer")));
            }
        }

        [Fact]
        public void SettingIsWrittenAsReadFileReadsIt()
        {
            File.Delete(SettingFile);
            try
            {
                // A client with an empty server is refused, so no file may appear.
                Save(true, "", "secret");
                Assert.False(File.Exists(SettingFile));

                // The password contains '&', which also separates the saved fields. The connection
                // string checked below shows that the password still comes back whole.
                Save(true, "localhost", "p&ss");
                Assert.StartsWith("Client&localhost&", File.ReadAllText(SettingFile));
                // The check returns 1 and builds a SQL Server connection string with user sa from
                // the saved host and password.
                Assert.Equal(1, new Public().CheckConnectionToDataBase());
                Assert.Equal("Data Source=localhost;Initial Catalog=DbCrm1;User Id=sa;Password=p&ss;", StaticVariable.DataSource);

                // A newly opened form must load the saved mode, server and password into its
                // controls.
                using (frmConnection form = new frmConnection())
                {
                    form.Show();
                    Assert.True(UI.Field<RadioButton>(form, "rdoClient").Checked);
                    Assert.Equal("localhost", UI.Field<TextBox>(form, "txtServer").Text);
                    Assert.Equal("p&ss", UI.Field<TextBox>(form, "txtPassword").Text);
                }

                // Server mode writes only the word Server, replacing the client line.
                Save(false, "", "");
                Assert.Equal("Server", File.ReadAllText(SettingFile));
            }
            finally
            {
                File.Delete(SettingFile);
            }
        }
    }
}
