/*
 * Checks the line-list utilities: removing duplicates in either direction within a tolerance,
 * splitting lines where they cross, and merging collinear overlaps. Split and resolve results give
 * the indices of replaced inputs together with their new pieces, and a line's Status carries over
 * to its pieces.
 */
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class LineCollectionTests
    {
        static Line L(double x0, double y0, double x1, double y1, object status = null)
        {
            // Status is set through the initializer so tests can see which input a resulting line
            // came from.
            return new Line(new Vertex(x0, y0, 0), new Vertex(x1, y1, 0)) { Status = status };
        }

        [Fact]
        public void CollectionsDropDuplicatesSplitCrossingsAndMergeOverlaps()
        {
            var a = L(0, 0, 10, 0);
            var b = L(5, -5, 5, 5);
            // The reversed copy and the exact repeat of a are dropped, and first occurrences keep
            // their order.
            Assert.Equal(new[] { a, b }, LineCollectionUtilities.RemoveDuplicateLines(new List<Line> { a, L(10, 0, 0, 0), b, L(0, 0, 10, 0) }, 0.01));

            // Both crossing lines are replaced, and the horizontal one breaks at x 5 into two
            // pieces that keep the "wall" status.
            var split = LineCollectionUtilities.SplitLines(new List<Line> { L(0, 0, 10, 0, "wall"), b }, 0.01, true);
            Assert.Equal(new[] { 0, 1 }, split.Replaced);
            Assert.Equal(new[] { "0,0,0/5,0,0", "5,0,0/10,0,0" }, split.NewLines[0].Select(l => l.ToString()));
            Assert.All(split.NewLines[0], l => Assert.Equal("wall", l.Status));

            // The overlapping spans 0 to 6 and 4 to 10 merge into 0 to 10 with the first line's
            // status, and the merged line comes after the untouched vertical line.
            var merged = LineCollectionUtilities.RebuildOverlappingLines(new List<Line> { L(0, 0, 6, 0, 1), L(4, 0, 10, 0, 2), b });
            Assert.Equal(new[] { "5,-5,0/5,5,0", "0,0,0/10,0,0" }, merged.Select(l => l.ToString()));
            Assert.Equal(1, merged[1].Status);
            // A line and its reversal merge into one line running from 10 to 0.
            Assert.Equal(new[] { "10,0,0/0,0,0" }, LineCollectionUtilities.RebuildOverlappingLines(new List<Line> { a, L(10, 0, 0, 0) }).Select(l => l.ToString()));
        }

        [Fact]
        public void SplitAndOverlapRules()
        {
            var through = L(0, 0, 10, 0);
            var tee = L(5, 0, 5, 5);
            // A tee touching the middle of a line does not split it when the flag is true, but it
            // does when the flag is false.
            Assert.Empty(LineCollectionUtilities.SplitLines(new List<Line> { through, tee }, 0.01, true).Replaced);
            var split = LineCollectionUtilities.SplitLines(new List<Line> { through, tee }, 0.01, false);
            Assert.Equal(new[] { 0 }, split.Replaced);
            Assert.Equal(2, split.NewLines[0].Count);

            // A line lying inside another is replaced with nothing, leaving only the longer one.
            var contained = LineCollectionUtilities.ResolveOverlappingLines(new List<Line> { through, L(2, 0, 5, 0) });
            Assert.Equal(new[] { 1 }, contained.Replaced);
            Assert.Empty(contained.NewLines);
            // Lines that only meet end to end are not overlaps.
            var chained = LineCollectionUtilities.ResolveOverlappingLines(new List<Line> { L(0, 0, 5, 0), L(5, 0, 10, 0) });
            Assert.Empty(chained.Replaced);
            // Input order does not matter: 4 to 10 and 0 to 6 still merge to 0 to 10.
            var backwards = LineCollectionUtilities.ResolveOverlappingLines(new List<Line> { L(4, 0, 10, 0), L(0, 0, 6, 0) });
            Assert.Equal("0,0,0/10,0,0", backwards.NewLines.Single().ToString());

            // The recursive form chains 0 to 4, 3 to 7 and 6 to 10 into a single line from 0 to
            // 10.
            var rebuilt = LineCollectionUtilities.RebuildOverlappingLinesRecursive(new List<Line> { L(0, 0, 4, 0), L(3, 0, 7, 0), L(6, 0, 10, 0) });
            Assert.Equal("0,0,0/10,0,0", rebuilt.Single().ToString());
        }
    }
}
