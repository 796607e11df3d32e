/*
 * Carries one order as thirty text properties: its identifiers, the customer's contact details,
 * lookup ids with some of their display names, money amounts, payment and delivery details, and a
 * Start/End date range. Each property is a bare wrapper over its private field, with no
 * validation, trimming or conversion, so whatever a caller assigns, null included, comes back
 * unchanged. The properties are independent, so they can be filled in any order and unused ones
 * keep their starting value.
 */
namespace BriveRio.BLL.Entity
{
    /// <summary>
    /// Order with its customer, bill fields and search criteria; every field is text and starts as an empty string.
    /// </summary>
    class Order
    {
        #region خصوصیت ها
        /// <summary>
        /// Id and OrderId are two separate fields; nothing here keeps them equal or derives one
        /// from the other.
        /// </summary>
        private string _Id = string.Empty;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _OrderId = string.Empty;
        public string OrderId
        {
            get { return _OrderId; }
            set { _OrderId = value; }
        }
        /// <summary>
        /// Links the order to a reservation only by holding its text; no check is made that such a
        /// reservation exists.
        /// </summary>
        private string _ReserveId = string.Empty;
        public string ReserveId
        {
            get { return _ReserveId; }
            set { _ReserveId = value; }
        }
        /// <summary>
        /// The customer details that follow are copies held by the order; assigning them here
        /// changes no Customer object.
        /// </summary>
        private string _CustomerId = string.Empty;
        public string CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        private string _Name = string.Empty;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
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
        private string _BirthDate = string.Empty;
        public string BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }
        private string _MarriageDate = string.Empty;
        public string MarriageDate
        {
            get { return _MarriageDate; }
            set { _MarriageDate = value; }
        }
        private string _Address = string.Empty;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        /// <summary>
        /// Some lookups are held both as an id here and as a name further down (CustomerGroupName,
        /// CityStateName, PayTypeName); the class does not keep an id and its name in step.
        /// </summary>
        private string _CustomerGroupId = string.Empty;
        public string CustomerGroupId
        {
            get { return _CustomerGroupId; }
            set { _CustomerGroupId = value; }
        }
        private string _RelationshipWayId = string.Empty;
        public string RelationshipWayId
        {
            get { return _RelationshipWayId; }
            set { _RelationshipWayId = value; }
        }
        private string _CityStateId = string.Empty;
        public string CityStateId
        {
            get { return _CityStateId; }
            set { _CityStateId = value; }
        }
        /// <summary>
        /// Date, OrderDate and PayDate are separate values; none is derived from another.
        /// </summary>
        private string _Date = string.Empty;
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        private string _PayTypeId = string.Empty;
        public string PayTypeId
        {
            get { return _PayTypeId; }
            set { _PayTypeId = value; }
        }
        /// <summary>
        /// Amounts are text, so no arithmetic or rounding happens here; "1250000" and a grouped
        /// "1,250,000" from Utility.ThousandSeparator are both stored as given, and any sum must
        /// parse them first.
        /// </summary>
        private string _Price = string.Empty;
        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private string _ReservePrice = string.Empty;
        public string ReservePrice
        {
            get { return _ReservePrice; }
            set { _ReservePrice = value; }
        }
        private string _Marketer = string.Empty;
        public string Marketer
        {
            get { return _Marketer; }
            set { _Marketer = value; }
        }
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
        private string _PayTypeName = string.Empty;
        public string PayTypeName
        {
            get { return _PayTypeName; }
            set { _PayTypeName = value; }
        }
        /// <summary>
        /// ResultDeliveryName has no matching id property in this class, unlike the other names
        /// nearby.
        /// </summary>
        private string _ResultDeliveryName = string.Empty;
        public string ResultDeliveryName
        {
            get { return _ResultDeliveryName; }
            set { _ResultDeliveryName = value; }
        }
        /// <summary>
        /// StartDate and EndDate bound a range; nothing here checks that Start is not after End or
        /// that either is a valid date.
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
        private string _Stuff = string.Empty;
        public string Stuff
        {
            get { return _Stuff; }
            set { _Stuff = value; }
        }
        private string _OrderDate = string.Empty;
        public string OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }
        /// <summary>
        /// The payment details and DelivererName are optional text; each stays an empty string
        /// until set.
        /// </summary>
        private string _BankComment = string.Empty;
        public string BankComment
        {
            get { return _BankComment; }
            set { _BankComment = value; }
        }
        private string _PayerName = string.Empty;
        public string PayerName
        {
            get { return _PayerName; }
            set { _PayerName = value; }
        }
        private string _PayDate = string.Empty;
        public string PayDate
        {
            get { return _PayDate; }
            set { _PayDate = value; }
        }
        private string _DelivererName = string.Empty;
        public string DelivererName
        {
            get { return _DelivererName; }
            set { _DelivererName = value; }
        }
        #endregion
    }
}
