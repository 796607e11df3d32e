/*
 * Holds a customer's identity, contact, classification and date-range values as plain text in
 * fifteen pass-through properties. Each property reads and writes its own private field with no
 * check, trimming or conversion, so the object returns exactly what a caller assigned, null
 * included. No property depends on another, so they can be set in any order and any unused one
 * keeps its starting value.
 */
namespace BriveRio.BLL.Entity
{
    /// <summary>
    /// Customer search and statistics criteria; every field is text and starts as an empty string.
    /// </summary>
    class Customer
    {
        #region خصوصیت ها
        /// <summary>
        /// Id is a string, so no numeric parsing happens here; "12" or "abc" is stored unchanged.
        /// </summary>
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
        private string _Address = string.Empty;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private string _Tel = string.Empty;
        public string Tel
        {
            get { return _Tel; }
            set { _Tel = value; }
        }
        private string _Cell = string.Empty;
        public string Cell
        {
            get { return _Cell; }
            set { _Cell = value; }
        }
        /// <summary>
        /// Group, city and relationship are carried by name only here, whereas Order and Reserve
        /// also hold ids for such lookups.
        /// </summary>
        private string _CustomerGroupName = string.Empty;
        public string CustomerGroupName
        {
            get { return _CustomerGroupName; }
            set { _CustomerGroupName = value; }
        }
        private string _CityStateName = string.Empty;
        public string CityStateName
        {
            get { return _CityStateName; }
            set { _CityStateName = value; }
        }
        private string _RelationshipWayName = string.Empty;
        public string RelationshipWayName
        {
            get { return _RelationshipWayName; }
            set { _RelationshipWayName = value; }
        }
        /// <summary>
        /// Birth and marriage dates each come as a Start/End pair; the two bounds are never
        /// compared or parsed, so an End earlier than its Start is accepted as given.
        /// </summary>
        private string _StartBirthDate = string.Empty;
        public string StartBirthDate
        {
            get { return _StartBirthDate; }
            set { _StartBirthDate = value; }
        }
        private string _EndBirthDate = string.Empty;
        public string EndBirthDate
        {
            get { return _EndBirthDate; }
            set { _EndBirthDate = value; }
        }
        private string _StartMarriageDate = string.Empty;
        public string StartMarriageDate
        {
            get { return _StartMarriageDate; }
            set { _StartMarriageDate = value; }
        }
        private string _EndMarriageDate = string.Empty;
        public string EndMarriageDate
        {
            get { return _EndMarriageDate; }
            set { _EndMarriageDate = value; }
        }
        private string _Stuff = string.Empty;
        public string Stuff
        {
            get { return _Stuff; }
            set { _Stuff = value; }
        }
        /// <summary>
        /// A third range beside the birth and marriage ranges; because each bound starts as an
        /// empty string, a bound never set cannot be told apart from one set to empty text.
        /// </summary>
        private string _StartDate = string.Empty;
        public string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        private string _EndDate = string.Empty;
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        #endregion
    }
}
