/*
 * Runs a few library calls on small fixed inputs and prints each result: unit conversion and
 * parsing, temperature and gauge output, a linear system, interpolation, and an octree box query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library;
using CORE.Library.Geometries;
using CORE.Library.KernelUnits;
using CORE.Library.Numerics;
using CORE.Library.Octree;
using CORE.Library.Octree.Geometry;
using CORE.Library.Units;
using KernelUnit = CORE.Library.KernelUnits.Unit;

namespace CORE.Examples
{
    /// <summary>
    /// A few of CORE.Library's calls on small input, printing their results.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("2 m = {0} mm", CORE.Library.Units.Convert.Linear(2, LinearUnits.Meter, LinearUnits.Millimeter));
            Console.WriteLine("5'-6\" = {0} ft", UnitUtil.ParseValueStringToDecimalFeet("5'-6\"", TTUnit.Imperial));

            var boiling = new Temperature(100, KernelUnit.TemperatureUnit.C);
            Console.WriteLine("100 C = {0}", boiling.ToString(KernelUnit.TemperatureUnit.F));
            Console.WriteLine("16 gauge steel = {0}", new Gauge(16).Thickness.ToString(KernelUnit.LengthUnit.mm));

            // x + y = 3 and x - y = 1
            var system = new NumericalMatrix(2, 3, new double[] { 1, 1, 3, 1, -1, 1 });
            // The augmented 2-by-3 rows are solved in place, so the answer is read back from the
            // last column; this system's solution is x = 2, y = 1.
            GaussianElimination.Solve(system);
            Console.WriteLine("x, y = {0}", string.Join(", ", system.GetColumn(2)));
            Console.WriteLine("Interpolated at 6: {0}", Interpolation.Linear(6, 5, 7, 4, 3));

            var points = new List<Vertex> { new Vertex(0, 0, 0), new Vertex(1, 1, 1), new Vertex(9, 9, 9), new Vertex(2, 8, 1) };
            var tree = new Octree(new BoundingBoxAxisAligned(points), 2);
            // Each node's ID is its index in points, which lets the query results map back to
            // their vertices.
            for (int i = 0; i < points.Count; i++)
                tree.insert(new OctreeNode(i, points[i]));
            var found = new List<OctreeNode>();
            // Only (0,0,0) and (1,1,1) lie in this box; (2,8,1) falls outside on y.
            tree.getPointsInsideBox(new Vertex(-1, -1, -1), new Vertex(2, 2, 2), ref found);
            Console.WriteLine("Points near the origin: {0}", string.Join("; ", found.Select(n => points[n.ID])));
        }
    }
}
