/*
 * Carries one user account as eight text properties, each a plain wrapper over its private field
 * with no checks or conversion.
 */
namespace BriveRio.BLL.Entity
{
    /// <summary>
    /// User account with its menu rights; every field is text and starts as an empty string.
    /// </summary>
    class User
    {
        #region خصوصیت ها
        private string _Id = string.Empty;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Name = string.Empty;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Username = string.Empty;
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        /// <summary>
        /// The setter stores Password unchanged; any encoding, such as Utility.Encode's Base64,
        /// must be applied by the caller before assignment.
        /// </summary>
        private string _Password = string.Empty;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        private string _UserStatusId = string.Empty;
        public string UserStatusId
        {
            get { return _UserStatusId; }
            set { _UserStatusId = value; }
        }
        private string _Comment = string.Empty;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        /// <summary>
        /// MenuItem and MenuItemCount are both text, so the count must be parsed before use and
        /// nothing here checks it against MenuItem.
        /// </summary>
        private string _MenuItem = string.Empty;
        public string MenuItem
        {
            get { return _MenuItem; }
            set { _MenuItem = value; }
        }
        private string _MenuItemCount = string.Empty;
        public string MenuItemCount
        {
            get { return _MenuItemCount; }
            set { _MenuItemCount = value; }
        }
        #endregion
    }
}
