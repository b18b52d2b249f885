/*
 * Checks User against a directory of accounts: attribute reads for a named account and for the
 * current user, the sorted account list, password validation, and how missing accounts or
 * attributes read. Expected values are fixed by that directory's contents.
 */
using System;
using System.Linq;
using CORE.Library;
using Xunit;

namespace CORE.Tests.Users
{
    // Runs against the stand-in domain directory that test.sh starts (stubs/AccountManagement).
    public class UserTests
    {
        [Fact]
        public void ReadsEachAttributeOfAnAccountAndOfTheCurrentUser()
        {
            // Each property maps to one directory attribute, and Projects holds the distinguished
            // names of the account's groups.
            var user = new User("jdoe");

            Assert.Equal("Jane Doe", user.Name);
            Assert.Equal("London", user.City);
            Assert.Equal("United Kingdom", user.Country);
            Assert.Equal("Wind Engineering", user.Department);
            Assert.Equal("Engineer", user.Title);
            Assert.Equal("jdoe@core.test", user.Mail);
            Assert.Equal("Jane", user.Firstname);
            Assert.Equal("Doe", user.Lastname);
            Assert.Equal(new object[] { "cn=P21042,dc=core,dc=test", "cn=P22001,dc=core,dc=test" }, user.Projects);

            // The parameterless constructor looks up the account named by Environment.UserName.
            var current = new User();

            Assert.Equal(Environment.UserName + "@core.test", current.Mail);
            Assert.Equal(new object[] { "cn=P21042,dc=core,dc=test" }, current.Projects);
        }

        [Fact]
        public void GetUsersListsEveryAccountLowerCasedAndSorted()
        {
            // The expected list is lower-cased and sorted with the same default ordering, so the
            // comparison also checks the order.
            var expected = new[] { "jdoe", "asmith", Environment.UserName.ToLower() }.OrderBy(name => name);

            Assert.Equal(expected, User.GetUsers());
        }

        [Fact]
        public void ValidateAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            var user = new User("jdoe");

            // Only the exact password succeeds, and empty or null passwords are refused rather
            // than throwing.
            Assert.True(user.Validate("north-wind-42"));
            Assert.False(user.Validate("south-wind-42"));
            Assert.False(user.Validate(""));
            Assert.False(user.Validate(null));
            // Wildcard names are refused even when the pattern would match the account this
            // password belongs to.
            Assert.False(new User("*").Validate("north-wind-42"));
            Assert.False(new User("j*").Validate("north-wind-42"));
        }

        [Fact]
        public void AnUnknownAccountOrAnAttributeNotSetReadsAsNull()
        {
            // Unknown accounts and unset attributes give null instead of an exception.
            Assert.Null(new User("nobody").Name);
            Assert.Null(new User("asmith").City);
        }

        [Fact]
        public void ProjectsOfAnAccountWithNoGroupsOrOfNoAccountAreEmpty()
        {
            // Projects is an empty collection, not null, both for an account without groups and
            // for no account at all.
            Assert.Empty(new User("asmith").Projects);
            Assert.Empty(new User("nobody").Projects);
        }
    }
}
