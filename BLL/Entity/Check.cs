/*
 * Holds one cheque record as a plain data object, with each value kept as text behind a property.
 * Nothing here validates or converts values, so callers must parse the date or amount themselves.
 */
namespace BriveRio.BLL.Entity
{
    class Check
    {
        #region خصوصیت ها
        private string _Id = string.Empty;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _CheckNum = string.Empty;
        public string CheckNum
        {
            get { return _CheckNum; }
            set { _CheckNum = value; }
        }
        private string _Bank = string.Empty;
        public string Bank
        {
            get { return _Bank; }
            set { _Bank = value; }
        }
        private string _AccountNum = string.Empty;
        public string AccountNum
        {
            get { return _AccountNum; }
            set { _AccountNum = value; }
        }
        /// <summary>
        /// Date and Price are strings that start empty rather than null, so reading them before
        /// assignment gives an empty string that any parsing code must handle.
        /// </summary>
        private string _Date = string.Empty;
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        private string _Price = string.Empty;
        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private string _OrderId = string.Empty;
        public string OrderId
        {
            get { return _OrderId; }
            set { _OrderId = value; }
        }
        private string _ReserveId = string.Empty;
        public string ReserveId
        {
            get { return _ReserveId; }
            set { _ReserveId = value; }
        }

        #endregion
    }
}
