namespace BriveRio.Properties {
    /// <summary>
    ///   یک کلاس ریسورس تایپ قوی برای جستجو کردن رشته های بومی سازی شده و غیره.
    /// </summary>
    // این کلاس به صورت خودکار با کلاس StronglyTypedResourceBuilder
    // که از طریق ابزاری مانند ResGen یا Visual Studio تولید شده است ایجاد شده است.
    // برای اضافه یا حذف یک عضو، فایل .ResX خود را ویرایش کنید و سپس ResGen
    // را با گزینه /str دوباره اجرا کنید، یا پروژه VS خود را دوباره اصلاح کنید.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   بر می گرداند نمونه ResourceManager در کش شده استفاده شده توسط این کلاس.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriveRio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        internal static string BackupSuccess {
            get {
                return ResourceManager.GetString("BackupSuccess", resourceCulture);
            }
        }
        
        internal static string BackupUnSuccess {
            get {
                return ResourceManager.GetString("BackupUnSuccess", resourceCulture);
            }
        }
        
        internal static string ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ConfirmPrintReserveBill {
            get {
                return ResourceManager.GetString("ConfirmPrintReserveBill", resourceCulture);
            }
        }
        
        internal static string DeleteConfirm {
            get {
                return ResourceManager.GetString("DeleteConfirm", resourceCulture);
            }
        }
        
        internal static string DeleteConflict {
            get {
                return ResourceManager.GetString("DeleteConflict", resourceCulture);
            }
        }
        
        internal static string DeleteSuccess {
            get {
                return ResourceManager.GetString("DeleteSuccess", resourceCulture);
            }
        }
        
        internal static string EditSuccess {
            get {
                return ResourceManager.GetString("EditSuccess", resourceCulture);
            }
        }
        
        internal static string EditUnSuccess {
            get {
                return ResourceManager.GetString("EditUnSuccess", resourceCulture);
            }
        }
        
        internal static string ErrBirthDate {
            get {
                return ResourceManager.GetString("ErrBirthDate", resourceCulture);
            }
        }
        
        internal static string ErrDate {
            get {
                return ResourceManager.GetString("ErrDate", resourceCulture);
            }
        }
        
        internal static string ErrDeleteAdmin {
            get {
                return ResourceManager.GetString("ErrDeleteAdmin", resourceCulture);
            }
        }
        
        internal static string ErrEmptyAccountNum {
            get {
                return ResourceManager.GetString("ErrEmptyAccountNum", resourceCulture);
            }
        }
        
        internal static string ErrEmptyAddress {
            get {
                return ResourceManager.GetString("ErrEmptyAddress", resourceCulture);
            }
        }
        
        internal static string ErrEmptyBank {
            get {
                return ResourceManager.GetString("ErrEmptyBank", resourceCulture);
            }
        }
        
        internal static string ErrEmptyBankComment {
            get {
                return ResourceManager.GetString("ErrEmptyBankComment", resourceCulture);
            }
        }
        
        internal static string ErrEmptyCheckNum {
            get {
                return ResourceManager.GetString("ErrEmptyCheckNum", resourceCulture);
            }
        }
        
        internal static string ErrEmptyCityName {
            get {
                return ResourceManager.GetString("ErrEmptyCityName", resourceCulture);
            }
        }
        
        internal static string ErrEmptyCompany {
            get {
                return ResourceManager.GetString("ErrEmptyCompany", resourceCulture);
            }
        }
        
        internal static string ErrEmptyConfirmPassword {
            get {
                return ResourceManager.GetString("ErrEmptyConfirmPassword", resourceCulture);
            }
        }
        
        internal static string ErrEmptyCustomerGroupName {
            get {
                return ResourceManager.GetString("ErrEmptyCustomerGroupName", resourceCulture);
            }
        }
        
        internal static string ErrEmptyDgvCheckList {
            get {
                return ResourceManager.GetString("ErrEmptyDgvCheckList", resourceCulture);
            }
        }
        
        internal static string ErrEmptyDgvStuffList {
            get {
                return ResourceManager.GetString("ErrEmptyDgvStuffList", resourceCulture);
            }
        }
        
        internal static string ErrEmptyIp {
            get {
                return ResourceManager.GetString("ErrEmptyIp", resourceCulture);
            }
        }
        
        internal static string ErrEmptyName {
            get {
                return ResourceManager.GetString("ErrEmptyName", resourceCulture);
            }
        }
        
        internal static string ErrEmptyNameFamily {
            get {
                return ResourceManager.GetString("ErrEmptyNameFamily", resourceCulture);
            }
        }
        
        internal static string ErrEmptyNewPassword {
            get {
                return ResourceManager.GetString("ErrEmptyNewPassword", resourceCulture);
            }
        }
        
        internal static string ErrEmptyOldPassword {
            get {
                return ResourceManager.GetString("ErrEmptyOldPassword", resourceCulture);
            }
        }
        
        internal static string ErrEmptyPassword {
            get {
                return ResourceManager.GetString("ErrEmptyPassword", resourceCulture);
            }
        }
        
        internal static string ErrEmptyPayerName {
            get {
                return ResourceManager.GetString("ErrEmptyPayerName", resourceCulture);
            }
        }
        
        internal static string ErrEmptyPrice {
            get {
                return ResourceManager.GetString("ErrEmptyPrice", resourceCulture);
            }
        }
        
        internal static string ErrEmptyStateName {
            get {
                return ResourceManager.GetString("ErrEmptyStateName", resourceCulture);
            }
        }
        
        internal static string ErrEmptySubject {
            get {
                return ResourceManager.GetString("ErrEmptySubject", resourceCulture);
            }
        }
        
        internal static string ErrEmptyTel {
            get {
                return ResourceManager.GetString("ErrEmptyTel", resourceCulture);
            }
        }
        
        internal static string ErrEmptytxtReceptionName {
            get {
                return ResourceManager.GetString("ErrEmptytxtReceptionName", resourceCulture);
            }
        }
        
        internal static string ErrEmptyUser {
            get {
                return ResourceManager.GetString("ErrEmptyUser", resourceCulture);
            }
        }
        
        internal static string ErrEmptyUsername {
            get {
                return ResourceManager.GetString("ErrEmptyUsername", resourceCulture);
            }
        }
        
        internal static string ErrEndDate {
            get {
                return ResourceManager.GetString("ErrEndDate", resourceCulture);
            }
        }
        
        internal static string ErrEqualUserPass {
            get {
                return ResourceManager.GetString("ErrEqualUserPass", resourceCulture);
            }
        }
        
        internal static string ErrMarriageDate {
            get {
                return ResourceManager.GetString("ErrMarriageDate", resourceCulture);
            }
        }
        
        internal static string ErrNoSelectColumn {
            get {
                return ResourceManager.GetString("ErrNoSelectColumn", resourceCulture);
            }
        }
        
        internal static string ErrNotEqualNewPassword {
            get {
                return ResourceManager.GetString("ErrNotEqualNewPassword", resourceCulture);
            }
        }
        
        internal static string ErrNotEqualPassword {
            get {
                return ResourceManager.GetString("ErrNotEqualPassword", resourceCulture);
            }
        }
        
        internal static string ErrOldPassword {
            get {
                return ResourceManager.GetString("ErrOldPassword", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrOrderDate {
            get {
                return ResourceManager.GetString("ErrOrderDate", resourceCulture);
            }
        }
        
        internal static string ErrorOnDataBase {
            get {
                return ResourceManager.GetString("ErrorOnDataBase", resourceCulture);
            }
        }
        
        internal static string ErrorSizeColumn {
            get {
                return ResourceManager.GetString("ErrorSizeColumn", resourceCulture);
            }
        }
        
        internal static string ErrPasswordLength {
            get {
                return ResourceManager.GetString("ErrPasswordLength", resourceCulture);
            }
        }
        
        internal static string ErrPayDate {
            get {
                return ResourceManager.GetString("ErrPayDate", resourceCulture);
            }
        }
        
        internal static string ErrPriceLenghth {
            get {
                return ResourceManager.GetString("ErrPriceLenghth", resourceCulture);
            }
        }
        
        internal static string ErrRepeatingForm {
            get {
                return ResourceManager.GetString("ErrRepeatingForm", resourceCulture);
            }
        }
        
        internal static string ErrReportOperation {
            get {
                return ResourceManager.GetString("ErrReportOperation", resourceCulture);
            }
        }
        
        internal static string ErrSelectCityName {
            get {
                return ResourceManager.GetString("ErrSelectCityName", resourceCulture);
            }
        }
        
        internal static string ErrSelectCityState {
            get {
                return ResourceManager.GetString("ErrSelectCityState", resourceCulture);
            }
        }
        
        internal static string ErrSelectCrType {
            get {
                return ResourceManager.GetString("ErrSelectCrType", resourceCulture);
            }
        }
        
        internal static string ErrSelectCustomer {
            get {
                return ResourceManager.GetString("ErrSelectCustomer", resourceCulture);
            }
        }
        
        internal static string ErrSelectCustomerGroup {
            get {
                return ResourceManager.GetString("ErrSelectCustomerGroup", resourceCulture);
            }
        }
        
        internal static string ErrSelectNetwork {
            get {
                return ResourceManager.GetString("ErrSelectNetwork", resourceCulture);
            }
        }
        
        internal static string ErrSelectPartner {
            get {
                return ResourceManager.GetString("ErrSelectPartner", resourceCulture);
            }
        }
        
        internal static string ErrSelectRelationshipWay {
            get {
                return ResourceManager.GetString("ErrSelectRelationshipWay", resourceCulture);
            }
        }
        
        internal static string ErrSelectStateName {
            get {
                return ResourceManager.GetString("ErrSelectStateName", resourceCulture);
            }
        }
        
        internal static string ErrSelectStuffGroup {
            get {
                return ResourceManager.GetString("ErrSelectStuffGroup", resourceCulture);
            }
        }
        
        internal static string ErrStartDate {
            get {
                return ResourceManager.GetString("ErrStartDate", resourceCulture);
            }
        }
        
        internal static string RegSuccess {
            get {
                return ResourceManager.GetString("RegSuccess", resourceCulture);
            }
        }
        
        internal static string RegUnSuccess {
            get {
                return ResourceManager.GetString("RegUnSuccess", resourceCulture);
            }
        }
        
        internal static string RepeatingRecord {
            get {
                return ResourceManager.GetString("RepeatingRecord", resourceCulture);
            }
        }
        
        internal static string RepeatingUsername {
            get {
                return ResourceManager.GetString("RepeatingUsername", resourceCulture);
            }
        }
        
        internal static string RestoreSuccess {
            get {
                return ResourceManager.GetString("RestoreSuccess", resourceCulture);
            }
        }
        
        internal static string RestoreUnSuccess {
            get {
                return ResourceManager.GetString("RestoreUnSuccess", resourceCulture);
            }
        }
        
        internal static string SureConfirm {
            get {
                return ResourceManager.GetString("SureConfirm", resourceCulture);
            }
        }
    }
}
