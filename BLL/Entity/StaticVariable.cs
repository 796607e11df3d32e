namespace BriveRio.BLL.Entity
{
    /// <summary>
    /// Values shared by the whole program: the connection strings read from NC.dat, the signed-in
    /// user, the system date chosen at sign-in and whether a sign-in form is open.
    /// </summary>
    static class StaticVariable
    {
        #region خصوصیت ها
        private static string _DataSource = string.Empty;
        public static string DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }
        private static string _DataSourceMaster = string.Empty;
        public static string DataSourceMaster
        {
            get { return _DataSourceMaster; }
            set { _DataSourceMaster = value; }
        }
        private static bool _FormLogin_Shown = false;
        public static bool FormLogin_Shown
        {
            get { return _FormLogin_Shown; }
            set { _FormLogin_Shown = value; }
        }
        private static string _Id = string.Empty;
        public static string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private static string _Name = string.Empty;
        public static string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private static string _Username = string.Empty;
        public static string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        private static string _Password = string.Empty;
        public static string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        /// <summary>
        /// Held as "yyyy/mm/dd" in the Persian calendar, as frmLogin writes it.
        /// </summary>
        private static string _SystemDate = string.Empty;
        public static string SystemDate
        {
            get { return _SystemDate; }
            set { _SystemDate = value; }
        }
        private static string _ReminderCount = string.Empty;
        public static string ReminderCount
        {
            get { return _ReminderCount; }
            set { _ReminderCount = value; }
        }
        #endregion
    }
}
