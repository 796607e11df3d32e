/*
 * Runs one user record through insert, search, read, update, password change and delete with
 * UserCRUD, checking each return value, and confirms the new password through a login with
 * IdentifyUser.
 */
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using Xunit;

namespace BriveRio.Tests
{
    public class UserCRUDTests
    {
        static User NewUser(string username)
        {
            return new User { Name = "علی رضایی", Username = username, Password = new Utility().Encode("123456"), UserStatusId = "1", Comment = "", MenuItem = "mnuLogin mnuLogout mnuExit", MenuItemCount = "3 0 0" };
        }

        [Fact]
        public void UserIsInsertedFoundUpdatedAndDeleted()
        {
            Db.Fresh();
            UserCRUD data = new UserCRUD();
            Assert.Equal(1, data.InsertUser(NewUser("ali")));
            // A second insert with the same username returns -1.
            Assert.Equal(-1, data.InsertUser(NewUser("ali")));

            var found = data.SearchUser("رضایی");
            Assert.Equal(1, found.Rows.Count);
            string id = found.Rows[0]["Id"].ToString();
            Assert.Equal(0, data.SearchUser("ناموجود").Rows.Count);
            // An empty filter lists two users: the one just inserted and one that already existed.
            Assert.Equal(2, data.ReportUser("").Rows.Count);

            User user = data.ReadUser(id);
            Assert.Equal("ali", user.Username);
            Assert.Equal("3 0 0", user.MenuItemCount);
            user.UserStatusId = "2";
            user.Username = "admin";
            // "admin" belongs to another user, so the rename returns -1; "ali2" then succeeds.
            Assert.Equal(-1, data.UpdateUser(user));
            user.Username = "ali2";
            Assert.Equal(1, data.UpdateUser(user));
            Assert.Equal("2", data.ReadUser(id).UserStatusId);

            Assert.Equal(1, data.UpdatePassword(id, new Utility().Encode("654321")));
            Assert.NotNull(new Public().IdentifyUser("ali2", new Utility().Encode("654321")));

            Assert.Equal(1, data.DeleteUser(id));
            Assert.Null(data.ReadUser(id));
        }
    }
}
