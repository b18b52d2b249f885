/*
 * Checks the octree and its helper geometry. Points go into a tree that splits once a node exceeds
 * its capacity, and range queries, given either as two corners or as a box, must return exactly
 * the IDs inside. A copied tree must take its own inserts. Also checks the nearest key curve
 * picked by findParent, buffered bounding boxes and their diagonals, vector length and octant
 * numbering.
 */
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries;
using CORE.Library.Octree;
using CORE.Library.Octree.Geometry;
using Xunit;

namespace CORE.Tests.Library
{
    public class OctreeTests
    {
        /// <summary>
        /// Five points in the cube 0..10: two near the origin, two near the far corner and (2, 8,
        /// 1) between them.
        /// </summary>
        private static readonly List<Vertex> Points = new List<Vertex>
        {
            new Vertex(0, 0, 0), new Vertex(1, 1, 1), new Vertex(9, 9, 9), new Vertex(10, 10, 10), new Vertex(2, 8, 1)
        };

        [Fact]
        public void PointsInsertedIntoASubdividingTreeAreFoundByRange()
        {
            var box = new BoundingBoxAxisAligned(Points);
            // With the second argument 2, five inserts force the root to split, and its bounding
            // box stays the one it was built with.
            var tree = new Octree(box, 2);
            for (int i = 0; i < Points.Count; i++)
                tree.insert(new OctreeNode(i, Points[i]));
            Assert.False(tree.isLeafNode());
            Assert.Equal(box.ToString(), tree.getBoundingBox().ToString());

            var near = new List<OctreeNode>();
            // The query corners -1 and 2 enclose only (0, 0, 0) and (1, 1, 1).
            tree.getPointsInsideBox(new Vertex(-1, -1, -1), new Vertex(2, 2, 2), ref near);
            Assert.Equal(new[] { 0, 1 }, near.Select(n => n.ID).OrderBy(i => i));

            var far = new List<OctreeNode>();
            // The corners are given largest first; the box spans x 1.5..10, y 7..10 and z 0.5..10,
            // which takes in (2, 8, 1) but leaves out (1, 1, 1) because x = 1 is below 1.5.
            tree.getPointsInsideBox(new BoundingBoxAxisAligned(new Vertex(10, 10, 10), new Vertex(1.5, 7, 0.5)), ref far);
            Assert.Equal(new[] { 2, 3, 4 }, far.Select(n => n.ID).OrderBy(i => i));

            // A copy takes inserts of its own; more points at one place than a node holds stay together.
            var copy = new Octree(tree);
            for (int i = 5; i < 8; i++)
                copy.insert(new OctreeNode(i, new Vertex(1, 1, 1)));
            near.Clear();
            tree.getPointsInsideBox(new Vertex(-1, -1, -1), new Vertex(2, 2, 2), ref near);
            // The original tree must not see the three points added to the copy.
            Assert.Equal(new[] { 0, 1 }, near.Select(n => n.ID).OrderBy(i => i));
            near.Clear();
            copy.getPointsInsideBox(new Vertex(-1, -1, -1), new Vertex(2, 2, 2), ref near);
            // Four points share (1, 1, 1), more than the capacity of 2, and all are still found.
            Assert.Equal(new[] { 0, 1, 5, 6, 7 }, near.Select(n => n.ID).OrderBy(i => i));
        }

        [Fact]
        public void ASearchCurveIsHandedToItsNearestKeyCurve()
        {
            var distances = new Dictionary<int, Dictionary<int, double>>
            {
                { 0, new Dictionary<int, double> { { 1, 5.0 } } },
                { 2, new Dictionary<int, double> { { 1, 2.0 } } }
            };
            // Key curve 0 lies 5.0 from search curve 1, and key curve 2 only 2.0 from it.
            OctreeUtilities.findParent(0, distances, 0, new List<ResultClass>(), out List<ResultClass> results);
            Assert.Equal(0, results.Single().KeyCrvIndex);

            // After the second call a single result remains for search curve 1, now held by key
            // curve 2 as the nearer one.
            OctreeUtilities.findParent(2, distances, 0, results, out results);
            ResultClass nearest = results.Single();
            Assert.Equal(1, nearest.SearchCrvIndex);
            Assert.Equal(2, nearest.KeyCrvIndex);
            Assert.Equal(2.0, nearest.Distance);
        }

        [Fact]
        public void BoxesSpanTheirPointsPlusTheBufferAndOctantsSplitAtTheCentre()
        {
            // A buffer of 1 widens the points' 0..10 span to -1..11, and PointAtT with no argument
            // gives Y = 5, the midpoint.
            Line3d diagonal = OctreeUtilities.GetDiagonalLineFromListOfPoints(Points, 1);
            Assert.Equal(-1, diagonal.Start.X);
            Assert.Equal(11, diagonal.End.Z);
            Assert.Equal(5, diagonal.PointAtT().Y);

            var node = new OctreeNode(7, 3, Points);
            Assert.Equal(5, node.getPosition().X);
            // The node's box has the 12 edges of a box, and its position X is 5, the centre of the
            // points' span.
            Assert.Equal(12, node.oBoundingBox.Edges.Count);

            var vector = new Vector3d(3, 4, 0);
            Assert.Equal(5, vector.Length);
            // Length is recomputed after Z changes: 3, 4, 12 gives 13.
            vector.Z = 12;
            Assert.Equal(13, vector.Length);

            var tree = new Octree(new Vertex(0, 0, 0), new Vertex(1, 1, 1), 1);
            // Points that differ only in X and Z, -1 against 0, land in octants 0 and 5.
            Assert.Equal(0, tree.getOctantContainingPoint(new Vertex(-1, -1, -1)));
            Assert.Equal(5, tree.getOctantContainingPoint(new Vertex(0, -1, 0)));

            Assert.Equal(5000, OctreeUtilities.getDefaultBBoxSizeValueFromRHUnits("MM"));
            Assert.Equal(100, OctreeUtilities.getDefaultBBoxSizeValueFromRHUnits("yd"));
        }
    }
}
