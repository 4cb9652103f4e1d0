// Stand-in for the SQL Server membership store (SqlMembershipProvider and its database), which
// can't be had here. It keeps the users in the Users table of the site's SQLite database and does
// only what the Login, CreateUserWizard and ChangePassword controls call; the rest throws.
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using Portfolio.BL;

namespace Portfolio.Stubs
{
    public class SqliteMembershipProvider : MembershipProvider
    {
        private static string Hash(string salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
        }

        private MembershipUser Read(IDataRecord r)
        {
            DateTime created = Convert.ToDateTime(r["CreationDate"]);
            return new MembershipUser(Name, (string)r["UserName"], r["UserName"], r["Email"] as string, null, null, true, false,
                created, created, created, created, DateTime.MinValue);
        }

        /// <summary>
        /// The question, answer, isApproved and providerUserKey are ignored, and the password's
        /// length and format are not checked, so the result is only DuplicateUserName or Success;
        /// SqlMembershipProvider validates the password first and can return statuses such as
        /// InvalidPassword.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (GetUser(username, false) != null)
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            string salt = Guid.NewGuid().ToString("N");
            DataAccess.Execute("INSERT INTO Users (UserName, Email, Salt, PasswordHash, CreationDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                username, email, salt, Hash(salt, password), DateTime.Now);
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            List<string[]> rows = DataAccess.Query("SELECT Salt, PasswordHash FROM Users WHERE UserName = @p0",
                r => new string[] { (string)r["Salt"], (string)r["PasswordHash"] }, username);
            return rows.Count == 1 && Hash(rows[0][0], password) == rows[0][1];
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            if (!ValidateUser(username, oldPassword))
                return false;
            string salt = Guid.NewGuid().ToString("N");
            DataAccess.Execute("UPDATE Users SET Salt = @p1, PasswordHash = @p2 WHERE UserName = @p0", username, salt, Hash(salt, newPassword));
            return true;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            List<MembershipUser> rows = DataAccess.Query("SELECT * FROM Users WHERE UserName = @p0", Read, username);
            return rows.Count == 1 ? rows[0] : null;
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return GetUser(providerUserKey as string, userIsOnline);
        }

        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }
        /// <summary>
        /// Failed sign-ins never lock a user here, while SqlMembershipProvider by default locks one
        /// out after five failures within its attempt window.
        /// </summary>
        public override int MaxInvalidPasswordAttempts { get { return int.MaxValue; } }
        public override int PasswordAttemptWindow { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        /// <summary>
        /// One character is enough here, where SqlMembershipProvider's defaults ask for seven
        /// characters with one non-alphanumeric.
        /// </summary>
        public override int MinRequiredPasswordLength { get { return 1; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
    }
}
