using System;
using System.IO;
using BriveRio.BLL.Entity;
using Mono.Data.Sqlite;

namespace BriveRio.Tests
{
    /// <summary>
    /// A fresh DbCrm1, restored from DbCrm1_Empty.bak into a temporary data folder, and direct SQL
    /// for the definitions whose screens are not among the program's files.
    /// </summary>
    static class Db
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "briverio-tests-" + Guid.NewGuid().ToString("N"));

        public static void Fresh()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("BRIVERIO_DATA", Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbCrm1_Empty.bak"), Path.Combine(Folder, "DbCrm1.db"), true);
            StaticVariable.DataSource = "Data Source=.;Initial Catalog=DbCrm1;Integrated Security=true;";
        }

        /// <summary>
        /// Runs one statement with the values as @p0, @p1 ...; returns the last inserted row id.
        /// </summary>
        public static string Run(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Folder, "DbCrm1.db")))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql + "; SELECT last_insert_rowid()", connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
                    return command.ExecuteScalar().ToString();
                }
            }
        }

        /// <summary>
        /// One city state, customer group and relationship way, and two stuffs (the first with a
        /// picture); returns their ids in that order.
        /// </summary>
        public static string[] Definitions()
        {
            string city = Run("INSERT INTO tblCityState (Name) VALUES ('شمال')");
            string group = Run("INSERT INTO tblCustomerGroup (Name, Comment) VALUES ('عمده', '')");
            string way = Run("INSERT INTO tblRelationshipWay (Name, StartDate, EndDate, Address, Comment) VALUES ('نمایشگاه', '1402/01/01', '1402/02/01', 'تهران', '')");
            string stuffGroup = Run("INSERT INTO tblStuffGroup (Name, Comment) VALUES ('مبلمان', '')");
            string sofa = Run("INSERT INTO tblStuff (Name, StuffGroupId, Feature, Comment, Price, Picture) VALUES ('مبل', @p0, 'چرم$قهوه ای', '', 1250000, @p1)", stuffGroup, new byte[] { 1, 2, 3 });
            string table = Run("INSERT INTO tblStuff (Name, StuffGroupId, Feature, Comment, Price) VALUES ('میز', @p0, '', '', 300000)", stuffGroup);
            return new[] { city, group, way, sofa, table };
        }
    }
}
