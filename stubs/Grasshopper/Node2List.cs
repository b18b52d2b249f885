// Stand-in for Grasshopper's list of 2D nodes (Grasshopper.Kernel.Geometry.Node2List): the points'
// X and Y, in the order given.
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Geometry
{
    public class Node2List : List<Point2d>
    {
        public Node2List(IEnumerable<Point3d> points) : base(points.Select(point => new Point2d(point.X, point.Y)))
        {
        }
    }
}
