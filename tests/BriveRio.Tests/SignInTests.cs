using BriveRio.BLL;
using Xunit;

namespace BriveRio.Tests
{
    public class SignInTests
    {
        [Fact]
        public void IdentifyUserFindsTheInitialUserAndCountsReminders()
        {
            Db.Fresh();
            Public lookup = new Public();
            Utility utility = new Utility();
            Assert.Null(lookup.IdentifyUser("admin", utility.Encode("wrong")));
            var admin = lookup.IdentifyUser("admin", utility.Encode("admin123"));
            Assert.Equal("1", admin.Id);
            Assert.Equal("1", admin.UserStatusId);
            Assert.Equal("7 6 5", admin.MenuItemCount);
            Assert.Equal("0", lookup.ReminderCount("1"));
            Db.Run("INSERT INTO tblReminder (Name, Date, Comment, UserId) VALUES ('تماس', '1402/05/09', '', 1)");
            Db.Run("INSERT INTO tblReminder (Name, Date, Comment, UserId) VALUES ('جلسه', '1402/05/10', '', 1)");
            Assert.Equal("2", lookup.ReminderCount("1"));
        }
    }
}
