/*
 * Checks how ProjectID reads a project number out of a file path (office letter, two-digit year,
 * three-digit number, branch) and which defaults it keeps when none is found.
 */
using CORE.Library.Projects;
using Xunit;

namespace CORE.Tests.Library
{
    public class ProjectIDTests
    {
        [Fact]
        public void ParsesOfficeYearNumberAndBranchFromAProjectPath()
        {
            var id = new ProjectID(@"P:\Projects\N21042.01\Model\tower.3dm");

            Assert.Equal(OfficeLocation.N, id.Location);
            Assert.Equal(21, id.Year);
            Assert.Equal(42, id.Number);
            Assert.Equal("01", id.Branch);
            Assert.Equal("Unknown", id.Name);
            Assert.Equal("N21042.01", id.ID);
        }

        [Fact]
        public void APathOutsideProjectsKeepsTheUndefinedDefaults()
        {
            var id = new ProjectID(@"C:\Temp\model.3dm");

            Assert.Equal("X00000.00", id.ID);
            Assert.Equal("None", id.Name);
            // An unrecognised office letter such as Z becomes X, while the year, number and branch
            // are still read.
            Assert.Equal("X21042.01", new ProjectID(@"P:\Projects\Z21042.01\Model\tower.3dm").ID);
        }
    }
}
