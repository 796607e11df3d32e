/*
 * Drives the user forms as a person would: fields are filled by name, buttons are clicked, and the
 * dialog texts and ErrorProvider texts that follow are compared with resource strings. The tests
 * cover a new user's checks and saved menu rights, the show and edit modes of frmUser, adding a
 * user from frmUserList inside frmParent, deleting from the list, and frmChangePassword. Saved
 * results are confirmed by logging in through Public.IdentifyUser with an encoded password, and
 * each test starts with Db.Fresh.
 */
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
    public class UserFormTests
    {
        /// <summary>
        /// Joins the result of UI.Dialogs for the Enter click with "|", then appends the error
        /// texts of the name, username, password and repeat boxes, also joined by "|". A box with
        /// no error adds an empty part, which is why an expected string can end in "|".
        /// </summary>
        static string Enter(frmUser form, string name, string username, string password, string repeat)
        {
            UI.Field<TextBox>(form, "txtName").Text = name;
            UI.Field<TextBox>(form, "txtUsername").Text = username;
            UI.Field<TextBox>(form, "txtPassword").Text = password;
            UI.Field<TextBox>(form, "txtPass").Text = repeat;
            string messages = string.Join("|", UI.Dialogs(() => UI.Click(form, "btnEnter")));
            ErrorProvider errors = UI.Field<ErrorProvider>(form, "erpUser");
            return messages + string.Join("|", new[] { "txtName", "txtUsername", "txtPassword", "txtPass" }.Select(f => errors.GetError(UI.Field<TextBox>(form, f))));
        }

        [Fact]
        public void NewUserIsCheckedAndSavedWithItsRights()
        {
            Db.Fresh();
            frmUser form = new frmUser { Mode = "New" };
            form.Show();
            // A name made of a single space counts as empty. The name box shows ErrEmptyUsername,
            // the username box ErrEmptyUser, the password box ErrEmptyPassword, and the repeat box
            // nothing.
            Assert.Equal(Resources.ErrEmptyUsername + "|" + Resources.ErrEmptyUser + "|" + Resources.ErrEmptyPassword + "|", Enter(form, " ", "", "", ""));
            Assert.Contains(Resources.ErrEqualUserPass, Enter(form, "علی", "ali123", "ali123", "ali123"));
            // A five-character password is refused; the six-character ones below are accepted.
            Assert.Contains(Resources.ErrPasswordLength, Enter(form, "علی", "ali", "12345", "12345"));
            Assert.Contains(Resources.ErrNotEqualPassword, Enter(form, "علی", "ali", "123456", "123457"));
            Assert.Contains(Resources.RepeatingUsername, Enter(form, "علی", "admin", "123456", "123456"));

            UI.Field<ToolStripMenuItem>(form, "mnuUser").Checked = true;
            UI.Field<ToolStripMenuItem>(form, "mnuStuff").Checked = true;
            // The name is typed with an Arabic letter and read back in its Persian form, and a
            // successful save disposes the form.
            Enter(form, "علي", "ali", "123456", "123456");
            Assert.True(form.IsDisposed);
            User user = new Public().IdentifyUser("ali", new Utility().Encode("123456"));
            Assert.Equal("علی", user.Name);
            Assert.Equal("mnuLogin mnuLogout mnuUser mnuExit mnuStuff", user.MenuItem);
            // Compared with the "3 0 0" of a user with only the default items, mnuUser sits among
            // the default items and raises the first count to 4, while mnuStuff follows them as
            // the single item counted second.
            Assert.Equal("4 1 0", user.MenuItemCount);
        }

        [Fact]
        public void EditShowsTheRightsNotThePasswordAndSavesANewOne()
        {
            Db.Fresh();
            Utility u = new Utility();
            // With the existing user, this one is loaded below as id "2"; mnuCr is stored so the
            // edit form can be checked for it.
            new UserCRUD().InsertUser(new User { Name = "علی", Username = "ali", Password = u.Encode("123456"), UserStatusId = "1", MenuItem = "mnuLogin mnuLogout mnuExit mnuCr", MenuItemCount = "3 0 1" });
            string equal = null;
            UI.Dialogs(() => new frmUser { Mode = "Show" }.IdentifyMode("2"), form =>
            {
                if (!(form is frmUser)) return false;
                Assert.Equal("", UI.Field<TextBox>(form, "txtPassword").Text);
                UI.Click(form, "btnExit");
                return true;
            });
            UI.Dialogs(() => new frmUser { Mode = "Edit" }.IdentifyMode("2"), form =>
            {
                if (!(form is frmUser)) return false;
                Assert.Equal("", UI.Field<TextBox>(form, "txtPassword").Text);
                Assert.False(UI.Field<Button>(form, "btnShowPassword").Visible);
                // Even with the password boxes empty, a username equal to the stored password
                // raises ErrEqualUserPass on the password box.
                UI.Field<TextBox>(form, "txtUsername").Text = "123456";
                UI.Click(form, "btnEnter");
                equal = UI.Field<ErrorProvider>(form, "erpUser").GetError(UI.Field<TextBox>(form, "txtPassword"));
                UI.Field<TextBox>(form, "txtUsername").Text = "ali";
                UI.Field<TextBox>(form, "txtName").Text = "علی رضایی";
                // Saving with the new-password boxes left empty keeps the old password, as the
                // later login with 123456 confirms.
                UI.Click(form, "btnEnter");
                return true;
            });
            Assert.Equal(Resources.ErrEqualUserPass, equal);
            Assert.Equal("علی رضایی", new Public().IdentifyUser("ali", u.Encode("123456")).Name);

            string errors = null;
            UI.Dialogs(() => new frmUser { Mode = "Edit" }.IdentifyMode("2"), form =>
            {
                if (!(form is frmUser)) return false;
                Assert.True(UI.Field<ToolStripMenuItem>(form, "mnuCr").Checked);
                Assert.False(UI.Field<ToolStripMenuItem>(form, "mnuUser").Checked);
                UI.Field<RadioButton>(form, "rdoInActive").Checked = true;
                UI.Field<TextBox>(form, "txtPass").Text = "abcdefg";
                // The confirmation differs by one letter, so the first click is expected to put
                // ErrNotEqualNewPassword on txtPass.
                UI.Field<TextBox>(form, "txtConfirmNewPassword").Text = "abcdefh";
                UI.Click(form, "btnEnter");
                errors = UI.Field<ErrorProvider>(form, "erpUser").GetError(UI.Field<TextBox>(form, "txtPass"));
                UI.Field<TextBox>(form, "txtConfirmNewPassword").Text = "abcdefg";
                UI.Click(form, "btnEnter");
                return true;
            });
            Assert.Equal(Resources.ErrNotEqualNewPassword, errors);
            User user = new Public().IdentifyUser("ali", u.Encode("abcdefg"));
            Assert.Equal("2", user.UserStatusId);
            // The inactive radio button stores status "2", the new password logs in, and the
            // stored rights stay as they were.
            Assert.Equal("mnuLogin mnuLogout mnuExit mnuCr", user.MenuItem);
        }

        [Fact]
        public void SavingANewUserFromTheListLeavesTheMainWindowEnabled()
        {
            Db.Fresh();
            string setting = Path.Combine(Application.StartupPath, "NC.dat");
            // NC.dat is written before frmParent is created and is deleted in the finally block,
            // so it does not stay in the start-up folder.
            File.WriteAllText(setting, "Server");
            frmParent parent = new frmParent();
            try
            {
                parent.Show();
                frmUserList list = new frmUserList { MdiParent = parent };
                list.Show();
                UI.Dialogs(() => UI.Click(list, "btnNew"), form =>
                {
                    if (!(form is frmUser)) return false;
                    Enter((frmUser)form, "علی", "ali", "123456", "123456");
                    return true;
                });
                // The list is expected to show the existing user and the new one. Neither the main
                // window nor the list may stay disabled after the dialog closes.
                Assert.Equal(2, UI.Field<DataGridView>(list, "dgvUser").Rows.Count);
                Assert.True(parent.Enabled && list.Enabled);
            }
            finally
            {
                parent.Dispose();
                File.Delete(setting);
            }
        }

        [Fact]
        public void UsersListDeletesOnlyWhatItMay()
        {
            Db.Fresh();
            Utility u = new Utility();
            new UserCRUD().InsertUser(new User { Name = "علی", Username = "ali", Password = u.Encode("123456"), UserStatusId = "1", MenuItem = "", MenuItemCount = "0 0 0" });
            new UserCRUD().InsertUser(new User { Name = "سارا", Username = "sara", Password = u.Encode("123456"), UserStatusId = "1", MenuItem = "", MenuItemCount = "0 0 0" });
            // A reminder owned by user 2, the first user inserted here, is what blocks that user's
            // deletion below.
            Db.Run("INSERT INTO tblReminder (Name, Date, Comment, UserId) VALUES ('تماس', '1402/05/09', '', 2)");
            frmUserList list = new frmUserList();
            list.Show();
            DataGridView grid = UI.Field<DataGridView>(list, "dgvUser");
            Assert.Equal(3, grid.Rows.Count);
            // Filters the list by typing a name, selects row 0 of the result, clicks Delete with
            // the given answer passed to UI.Dialogs, and returns the dialog texts joined by "|".
            System.Func<int, string, DialogResult, string> delete = (row, name, answer) =>
            {
                UI.Field<TextBox>(list, "txtName").Text = name;
                grid.CurrentCell = grid.Rows[row].Cells[1];
                return string.Join("|", UI.Dialogs(() => UI.Click(list, "btnDelete"), null, answer));
            };
            // In order: the administrator row is refused, answering No deletes nothing, the user
            // with a reminder gives DeleteConflict, and only the last call deletes. Clearing the
            // filter then leaves two rows.
            Assert.Contains(Resources.ErrDeleteAdmin, delete(0, "مدیر", DialogResult.Yes));
            Assert.DoesNotContain(Resources.DeleteSuccess, delete(0, "سارا", DialogResult.No));
            Assert.Contains(Resources.DeleteConflict, delete(0, "علی", DialogResult.Yes));
            Assert.Contains(Resources.DeleteSuccess, delete(0, "سارا", DialogResult.Yes));
            UI.Field<TextBox>(list, "txtName").Text = "";
            Assert.Equal(2, grid.Rows.Count);
            list.Dispose();
        }

        [Fact]
        public void PasswordDialogChecksAndSavesTheNewPassword()
        {
            Db.Fresh();
            Utility u = new Utility();
            // The dialog works from StaticVariable. The old password is checked against Password,
            // the new one is compared with Username, and the saved row is that of Id 1.
            StaticVariable.Id = "1";
            StaticVariable.Username = "newadmin";
            StaticVariable.Password = u.Encode("admin123");
            frmChangePassword form = new frmChangePassword();
            form.Show();
            System.Func<string, string, string, string> change = (old, password, repeat) =>
            {
                UI.Field<TextBox>(form, "txtOldPassword").Text = old;
                UI.Field<TextBox>(form, "txtNewPassword").Text = password;
                UI.Field<TextBox>(form, "txtConfirmPassword").Text = repeat;
                string shown = string.Join("|", UI.Dialogs(() => UI.Click(form, "btnEnter")));
                ErrorProvider errors = UI.Field<ErrorProvider>(form, "erpPassword");
                return shown + string.Concat(new[] { "txtOldPassword", "txtNewPassword", "txtConfirmPassword" }.Select(f => errors.GetError(UI.Field<TextBox>(form, f))));
            };
            // Each call is expected to raise exactly one error, checked in this order: empty old
            // password, wrong old password, empty new, empty confirmation, mismatch, fewer than
            // six characters, equal to the username.
            Assert.Equal(Resources.ErrEmptyOldPassword, change("", "", ""));
            Assert.Equal(Resources.ErrOldPassword, change("admin12", "", ""));
            Assert.Equal(Resources.ErrEmptyNewPassword, change("admin123", "", ""));
            Assert.Equal(Resources.ErrEmptyConfirmPassword, change("admin123", "654321", ""));
            Assert.Equal(Resources.ErrNotEqualNewPassword, change("admin123", "654321", "654320"));
            Assert.Equal(Resources.ErrPasswordLength, change("admin123", "65432", "65432"));
            Assert.Equal(Resources.ErrEqualUserPass, change("admin123", "newadmin", "newadmin"));
            Assert.Contains(Resources.EditSuccess, change("admin123", "654321", "654321"));
            // On success the session password becomes the encoded new one. The stored row still
            // has the username admin, not the newadmin set above.
            Assert.Equal(u.Encode("654321"), StaticVariable.Password);
            Assert.NotNull(new Public().IdentifyUser("admin", u.Encode("654321")));
        }
    }
}
