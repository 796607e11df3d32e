/*
 * Starts frmParent the way the program does, on a fresh database with the Server setting. The
 * tests then drive sign-in, menu rights, sign-out and the change-date dialog through private
 * controls. xUnit creates a new instance for each test, so the constructor prepares the database
 * and NC.dat and shows the window, and Dispose closes the window and deletes the file. Enabled
 * flattens the drop-down items of every top menu into the names of the enabled ones, and this is
 * how the tests read a user's rights.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using BriveRio.Properties;
using BriveRio.UIL;
using Xunit;

namespace BriveRio.Tests
{
    /// <summary>
    /// The main window as the program starts it, on a fresh database with the "Server" setting.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly string setting = Path.Combine(Application.StartupPath, "NC.dat");
        readonly frmParent parent = new frmParent();

        public MainWindowTests()
        {
            Db.Fresh();
            File.WriteAllText(setting, "Server");
            parent.Show();
        }

        public void Dispose()
        {
            parent.Dispose();
            File.Delete(setting);
        }

        frmLogin Login
        {
            // Single throws unless exactly one login form is open, so a test fails if the login
            // form was closed or opened twice.
            get { return parent.MdiChildren.OfType<frmLogin>().Single(); }
        }

        void SignIn(string username, string password)
        {
            frmLogin login = Login;
            UI.Field<TextBox>(login, "txtUserName").Text = username;
            UI.Field<TextBox>(login, "txtPassword").Text = password;
            UI.Click(login, "btnEnter");
        }

        string[] Enabled
        {
            get { return parent.mnuMain.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Where(i => i.Enabled).Select(i => i.Name).ToArray(); }
        }

        [Fact]
        public void SignInChecksTheUserAndUnlocksItsMenus()
        {
            // Before sign-in only login and exit are enabled, and the login form has already been
            // shown.
            Assert.Equal(new[] { "mnuLogin", "mnuExit" }, Enabled);
            Assert.True(StaticVariable.FormLogin_Shown);
            frmLogin login = Login;
            // An empty username and a password of one space each set their own error, so a blank
            // password counts as empty.
            SignIn("", " ");
            ErrorProvider errors = UI.Field<ErrorProvider>(login, "errLogin");
            Assert.Equal(Resources.ErrEmptyUsername, errors.GetError(UI.Field<TextBox>(login, "txtUserName")));
            Assert.Equal(Resources.ErrEmptyPassword, errors.GetError(UI.Field<TextBox>(login, "txtPassword")));

            // A wrong password is reported in lblComment, and the form stays open.
            SignIn("admin", "wrong1");
            Assert.Equal("نام کاربری یا رمز عبور صحیح نمی باشد", UI.Field<Label>(login, "lblComment").Text);
            Utility u = new Utility();
            // The counts in MenuItemCount add up to the number of names in MenuItem: 3+0+0 for
            // three names here, and 3+1+2 for six below. A user with UserStatusId 2 is refused as
            // inactive, and status 1 may sign in.
            new UserCRUD().InsertUser(new User { Name = "مریم", Username = "maryam", Password = u.Encode("123456"), UserStatusId = "2", MenuItem = "mnuLogin mnuLogout mnuExit", MenuItemCount = "3 0 0" });
            new UserCRUD().InsertUser(new User { Name = "نرگس", Username = "narges", Password = u.Encode("123456"), UserStatusId = "1", MenuItem = "mnuLogin mnuLogout mnuExit mnuStuff mnuReminder mnuCr", MenuItemCount = "3 1 2" });
            SignIn("maryam", "123456");
            Assert.Equal("کاربر مورد نظر غیر فعال می باشد", UI.Field<Label>(login, "lblComment").Text);
            // A refused sign-in leaves the menus exactly as they were before.
            Assert.Equal(new[] { "mnuLogin", "mnuExit" }, Enabled);

            // The reminder belongs to user id 3, the third user after admin and maryam, so narges
            // should see a reminder count of 1.
            Db.Run("INSERT INTO tblReminder (Name, Date, Comment, UserId) VALUES ('تماس', '1402/05/09', '', 3)");
            SignIn("narges", "123456");
            // A successful sign-in disposes the login form. It enables the user's listed menus
            // except mnuLogin, which stays off while someone is signed in.
            Assert.True(login.IsDisposed);
            Assert.Equal(new[] { "mnuLogout", "mnuExit", "mnuStuff", "mnuReminder", "mnuCr" }, Enabled);
            Assert.Equal("نرگس", parent.lblActiveUser.Text);
            Assert.Equal("narges", parent.lblActiveUsername.Text);
            Assert.Equal(StaticVariable.SystemDate, parent.lblSystemDate.Text);
            // The system date has the form yyyy/mm/dd, with a year from 1300 to 1499.
            Assert.Matches(@"^1[34]\d\d/\d\d/\d\d$", StaticVariable.SystemDate);
            Assert.Contains(" 1 ", parent.lilReminder.Text);
            Assert.True(parent.btnChangePassword.Enabled && parent.btnChangeDate.Enabled);
            // The shown flag is cleared once the login form closes.
            Assert.False(StaticVariable.FormLogin_Shown);

            // For an ordinary user the reminder menu opens the report form in Reminder mode. The
            // admin test below gets ReminderForAdmin instead.
            UI.Field<ToolStripMenuItem>(parent, "mnuReminder").PerformClick();
            Assert.Equal("Reminder", parent.MdiChildren.OfType<frmPrintReport>().Single().Mode);

            // Sign-out clears the labels and the signed-in Id, disables the password and date
            // buttons, and leaves the login form as the only child again.
            UI.Field<ToolStripMenuItem>(parent, "mnuLogout").PerformClick();
            Assert.Equal(new[] { "mnuLogin", "mnuExit" }, Enabled);
            Assert.Equal("", parent.lblActiveUser.Text + parent.lblSystemDate.Text + parent.lilReminder.Text + StaticVariable.Id);
            Assert.False(parent.btnChangePassword.Enabled || parent.btnChangeDate.Enabled);
            Assert.IsType<frmLogin>(parent.MdiChildren.Single());
        }

        [Fact]
        public void MenuItemsOpenTheirScreens()
        {
            SignIn("admin", "admin123");
            // Admin gets every drop-down item except mnuLogin, which is off while signed in.
            Assert.Equal(18 - 1, Enabled.Length);
            UI.Field<ToolStripMenuItem>(parent, "mnuUser").PerformClick();
            Assert.Single(parent.MdiChildren.OfType<frmUserList>());
            UI.Field<ToolStripMenuItem>(parent, "mnuCustomerGroup").PerformClick();
            // Calling the handler with the reminder label as sender stands in for a click on the
            // label. For admin it opens ReminderForAdmin next to the group report.
            UI.Call(parent, "mnuReminder_Click", parent.lilReminder, EventArgs.Empty);
            Assert.Equal(new[] { "CustomerGroup", "ReminderForAdmin" }, parent.MdiChildren.OfType<frmPrintReport>().Select(f => f.Mode).ToArray());
            // While a user is signed in, mnuLogin opens no second login form.
            UI.Field<ToolStripMenuItem>(parent, "mnuLogin").PerformClick();
            Assert.Empty(parent.MdiChildren.OfType<frmLogin>());

            StaticVariable.SystemDate = "1402/05/09";
            // The handler fills in the date dialog, clicks Enter and returns true. Dialogs
            // therefore leaves the dialog to close itself rather than answering it.
            UI.Dialogs(() => parent.btnChangeDate.PerformClick(), form =>
            {
                UI.Field<NumericUpDown>(form, "nudYear").Value = 1403;
                UI.Field<DomainUpDown>(form, "dudMonth").Text = "07";
                UI.Field<DomainUpDown>(form, "dudDay").Text = "15";
                UI.Click(form, "btnEnter");
                return true;
            });
            // The chosen year, month and day are joined as 1403/07/15, and the status label shows
            // the same value.
            Assert.Equal("1403/07/15", StaticVariable.SystemDate);
            Assert.Equal("1403/07/15", parent.lblSystemDate.Text);
        }
    }
}
