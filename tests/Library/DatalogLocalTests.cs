/*
 * Checks the local datalog store: Append keeps a capped, newest-first history, while Write
 * replaces the whole list with no cap.
 */
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Datalog;
using Xunit;

namespace CORE.Tests.Library
{
    public class DatalogLocalTests
    {
        [Fact]
        public void AppendKeepsTheTenNewestAndGetReturnsNewestFirst()
        {
            // Empties the Recent list first so entries from earlier runs cannot change the counts.
            Local.Write(new List<string>(), Application.TTX, StorageType.Recent);
            for (int i = 0; i < 12; i++)
            {
                // Twelve appends alternate String (even i) and Int32 (odd i); the last, i = 11, is
                // Int32, and with ten kept the oldest survivor is i = 2, a String.
                Local.Append(i % 2 == 0 ? typeof(string) : typeof(int), Application.TTX, StorageType.Recent);
            }

            List<string> recent = Local.Get(Application.TTX, StorageType.Recent);

            Assert.Equal(10, recent.Count);
            Assert.Equal("System.Int32", recent.First());
            Assert.Equal("System.String", recent.Last());
        }

        [Fact]
        public void WriteOverwritesWithoutTheCapAndAMissingFileGivesNothing()
        {
            var lines = Enumerable.Range(0, 12).Select(i => "Tool" + i).ToList();
            Local.Write(lines, Application.Grasshopper, StorageType.Favourites);

            Assert.Equal(12, Local.Get(Application.Grasshopper, StorageType.Favourites).Count);
            // The first entry read back is Tool11, the last line written, which matches the
            // newest-first order of Get.
            Assert.Equal("Tool11", Local.Get(Application.Grasshopper, StorageType.Favourites)[0]);
            // Nothing was written for Etabs favourites, so Get must return an empty list.
            Assert.Empty(Local.Get(Application.Etabs, StorageType.Favourites));
        }
    }
}
