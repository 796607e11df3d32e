/*
 * Checks the database plumbing against a temporary copy of the empty database. It covers first-run
 * creation under the Server setting, backup and restore through Public with their result messages,
 * and how the DA class reports a failed transaction and a failed fill. UI.Dialogs closes each
 * message box a call opens and returns its text, so the tests assert on what the user would be
 * told.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using BriveRio.DAL;
using BriveRio.Properties;
using Xunit;

namespace BriveRio.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void ServerSettingCreatesTheDatabaseOnTheFirstRun()
        {
            Db.Fresh();
            // Deleting the fresh copy leaves only the empty backup, so the connection check has to
            // create the database itself.
            File.Delete(Path.Combine(Db.Folder, "DbCrm1.db"));
            // The program reads NC.dat and DbCrm1_Empty.bak beside itself: here, beside the test host.
            string setting = Path.Combine(Application.StartupPath, "NC.dat");
            string empty = Path.Combine(Application.StartupPath, "DbCrm1_Empty.bak");
            File.WriteAllText(setting, "Server");
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DbCrm1_Empty.bak"), empty, true);
            try
            {
                // No dialog may appear: the first run creates the database, returns 1 and sets the
                // integrated-security connection string for the local server.
                Assert.Empty(UI.Dialogs(() => Assert.Equal(1, new Public().CheckConnectionToDataBase())));
                Assert.Equal("Data Source=.;Initial Catalog=DbCrm1;Integrated Security=true;", StaticVariable.DataSource);
                Assert.True(File.Exists(Path.Combine(Db.Folder, "DbCrm1.db")));
                // The created database must contain a user admin whose password, encoded with
                // Utility.Encode, is admin123.
                Assert.NotNull(new Public().IdentifyUser("admin", new Utility().Encode("admin123")));
            }
            finally
            {
                File.Delete(setting);
                File.Delete(empty);
            }
        }

        [Fact]
        public void BackupIsRestoredOverLaterChanges()
        {
            Db.Fresh();
            // The backup path contains an apostrophe, and it must still back up and restore.
            string backup = Path.Combine(Db.Folder, "copy's.bak");
            Assert.Contains(Resources.BackupSuccess, UI.Dialogs(() => new Public().BackupDatabase(backup))[0]);
            // A city added after the backup must be gone once the backup is restored.
            Db.Run("INSERT INTO tblCityState (Name) VALUES ('غرب')");
            Assert.Equal(1, new ReserveCRUD().GetCityStateForComboBox().Rows.Count);

            Assert.Contains(Resources.RestoreSuccess, UI.Dialogs(() => new Public().RestoreDatabase(backup))[0]);
            Assert.Equal(0, new ReserveCRUD().GetCityStateForComboBox().Rows.Count);

            // A missing backup file and a folder that does not exist each report failure in a
            // dialog instead of throwing.
            Assert.Contains(Resources.RestoreUnSuccess, UI.Dialogs(() => new Public().RestoreDatabase(Path.Combine(Db.Folder, "none.bak")))[0]);
            Assert.Contains(Resources.BackupUnSuccess, UI.Dialogs(() => new Public().BackupDatabase(Path.Combine(Db.Folder, "no", "such", "x.bak")))[0]);
        }

        [Fact]
        public void FailedTransactionsAndFillsAreReported()
        {
            Db.Fresh();
            Db.Run("INSERT INTO tblCityState (Name) VALUES ('شمال')");
            // The same name is inserted a second time. The transaction must throw, and after the
            // connection is closed only the first row remains.
            DA data = new DA { SQL = "INSERT INTO tblCityState (Name) VALUES ('شمال')" };
            data.InitializeTransaction();
            Assert.ThrowsAny<Exception>(() => data.PerformTransaction());
            data.CloseConnection();
            Assert.Equal(1, new ReserveCRUD().GetCityStateForComboBox().Rows.Count);

            // Filling from a missing table shows exactly one dialog, and its text names the table.
            data.SQL = "SELECT Name FROM tblNone";
            data.InitializeCommand();
            Assert.Contains("tblNone", UI.Dialogs(() => data.FillDataSet(new DataSet(), "City")).Single());
        }
    }
}
