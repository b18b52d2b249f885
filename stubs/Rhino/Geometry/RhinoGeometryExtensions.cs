// Stand-in for the Rhino host's geometry members that the Rhino3dm package lacks (curve length,
// length parameter and polylining; mesh closest point, explode, normals, patch and brep meshing;
// brep closest point and planar breps; cubic Bezier fitting), as C# 14 extension members on
// Rhino3dm's own types, so the callers' code stays as written against the host. The class sits
// in the global namespace so that every caller sees it, also those that import Rhino.Geometry
// only through an alias. Planar triangulation hands on to NetTopologySuite. Rhino3dm has no brep
// mesher: CreateFromBrep (and so Brep.ClosestPoint) meshes the planar faces only. CreatePatch uses
// the outline alone; its one caller passes no surface, inner curves or points.
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate.Polygon;
using Rhino.Geometry;
using Rhino;

public static class RhinoGeometryExtensions
{
    extension(Curve curve)
    {
        public double GetLength() => LengthTo(curve, curve.Domain.T1);

        /// <summary>The parameter at the given arc length from the start; false beyond the curve.</summary>
        public bool LengthParameter(double segmentLength, out double t)
        {
            double low = curve.Domain.T0, high = curve.Domain.T1;
            t = low;
            if (segmentLength < 0 || segmentLength > LengthTo(curve, high) + RhinoMath.SqrtEpsilon)
                return false;
            for (int i = 0; i < 60; i++)
            {
                t = (low + high) / 2;
                if (LengthTo(curve, t) < segmentLength) low = t; else high = t;
            }
            return true;
        }

        /// <summary>
        /// Splits each span in halves until a piece's midpoint lies within tolerance of its chord,
        /// its end tangents turn less than angleTolerance and it is at most maximumLength long;
        /// pieces at or under minimumLength are not split for tolerance. A length of 0 sets no limit.
        /// </summary>
        public PolylineCurve ToPolyline(double tolerance, double angleTolerance, double minimumLength, double maximumLength)
        {
            var points = new List<Point3d> { curve.PointAtStart };
            for (int i = 0; i < curve.SpanCount; i++)
                Refine(curve, curve.SpanDomain(i).T0, curve.SpanDomain(i).T1, tolerance, angleTolerance, minimumLength, maximumLength, points, 0);
            return new PolylineCurve(points);
        }
    }

    extension(Mesh mesh)
    {
        public bool RebuildNormals()
        {
            mesh.Normals.Clear();
            return mesh.Normals.ComputeNormals();
        }

        /// <summary>One mesh for each set of faces joined through shared vertices.</summary>
        public Mesh[] ExplodeAtUnweldedEdges()
        {
            int[] root = Enumerable.Range(0, mesh.Vertices.Count).ToArray();
            int Find(int i) => root[i] == i ? i : root[i] = Find(root[i]);
            foreach (MeshFace face in mesh.Faces)
            {
                root[Find(face.B)] = Find(face.A);
                root[Find(face.C)] = Find(face.A);
                root[Find(face.D)] = Find(face.A);
            }
            return Enumerable.Range(0, mesh.Faces.Count).GroupBy(i => Find(mesh.Faces[i].A)).Select(part =>
            {
                Mesh piece = mesh.DuplicateMesh();
                piece.Faces.DeleteFaces(Enumerable.Range(0, mesh.Faces.Count).Except(part));
                piece.Compact();
                return piece;
            }).ToArray();
        }

        public Point3d ClosestPoint(Point3d testPoint)
        {
            Point3d best = Point3d.Unset;
            foreach (MeshFace face in mesh.Faces)
            {
                foreach (int[] corners in face.IsQuad ? new[] { new[] { face.A, face.B, face.C }, new[] { face.C, face.D, face.A } } : new[] { new[] { face.A, face.B, face.C } })
                {
                    Point3d point = ClosestPointOnTriangle(new Triangle3d(mesh.Vertices[corners[0]], mesh.Vertices[corners[1]], mesh.Vertices[corners[2]]), testPoint);
                    if (!best.IsValid || point.DistanceTo(testPoint) < best.DistanceTo(testPoint))
                        best = point;
                }
            }
            return best;
        }
    }

    extension(Mesh)
    {
        public static Mesh[] CreateFromBrep(Brep brep, MeshingParameters meshingParameters)
        {
            var meshes = new List<Mesh>();
            foreach (BrepFace face in brep.Faces)
            {
                if (!face.TryGetPlane(out Plane plane))
                    continue;
                var loops = face.Loops.OrderBy(loop => loop.LoopType != BrepLoopType.Outer)
                    .Select(loop => OpenPoints(loop.To3dCurve().ToPolyline(0.01, 0.1, 0, 0).ToPolyline())).ToList();
                Mesh mesh = Triangulate(plane, loops);
                if (face.OrientationIsReversed)
                    mesh.Flip(true, true, true);
                meshes.Add(mesh);
            }
            return meshes.ToArray();
        }

        /// <summary>The planar outline triangulated; null when the outline is not planar.</summary>
        public static Mesh CreatePatch(Polyline outerBoundary, double angleToleranceRadians, Surface pullbackSurface, IEnumerable<Curve> innerBoundaryCurves,
            IEnumerable<Curve> innerBothSideCurves, IEnumerable<Point3d> innerPoints, bool trimback, int divisions)
        {
            if (!outerBoundary.ToNurbsCurve().TryGetPlane(out Plane plane))
                return null;
            return Triangulate(plane, new List<Point3d[]> { OpenPoints(outerBoundary) });
        }
    }

    extension(Brep brep)
    {
        public Point3d ClosestPoint(Point3d testPoint)
        {
            var mesh = new Mesh();
            mesh.Append(Mesh.CreateFromBrep(brep, null));
            return mesh.ClosestPoint(testPoint);
        }
    }

    extension(Brep)
    {
        public static Brep[] CreatePlanarBreps(Curve inputLoop, double tolerance)
        {
            return inputLoop.TryGetPlane(out Plane plane, tolerance) ? new[] { Brep.CreateTrimmedPlane(plane, inputLoop) } : null;
        }
    }

    extension(BezierCurve)
    {
        /// <summary>
        /// Cubic Beziers through each span's end points and end tangents, halved until they lie
        /// within distanceTolerance of the curve; exact for spans of degree 3 or less. Kinks lie
        /// at span ends, so every kink starts a new Bezier.
        /// </summary>
        public static BezierCurve[] CreateCubicBeziers(Curve sourceCurve, double distanceTolerance, double kinkTolerance)
        {
            var beziers = new List<BezierCurve>();
            for (int i = 0; i < sourceCurve.SpanCount; i++)
                FitCubic(sourceCurve, sourceCurve.SpanDomain(i).T0, sourceCurve.SpanDomain(i).T1, distanceTolerance, beziers, 0);
            return beziers.ToArray();
        }
    }

    /// <summary>Arc length from the start to t: Simpson's rule over each span.</summary>
    private static double LengthTo(Curve curve, double t)
    {
        double length = 0;
        for (int i = 0; i < curve.SpanCount && curve.SpanDomain(i).T0 < t; i++)
        {
            double a = curve.SpanDomain(i).T0, h = (Math.Min(t, curve.SpanDomain(i).T1) - a) / 32;
            for (int k = 0; k <= 32; k++)
                length += (k == 0 || k == 32 ? 1 : k % 2 == 1 ? 4 : 2) * h / 3 * curve.DerivativeAt(a + k * h, 1)[1].Length;
        }
        return length;
    }

    private static void Refine(Curve curve, double a, double b, double tolerance, double angleTolerance, double minimumLength, double maximumLength, List<Point3d> points, int depth)
    {
        double m = (a + b) / 2;
        Point3d start = curve.PointAt(a), middle = curve.PointAt(m), end = curve.PointAt(b);
        double length = start.DistanceTo(middle) + middle.DistanceTo(end);
        bool split = depth < 20 && ((maximumLength > 0 && length > maximumLength) || (length > minimumLength &&
            (new Line(start, end).DistanceTo(middle, true) > tolerance || Vector3d.VectorAngle(curve.DerivativeAt(a, 1, CurveEvaluationSide.Above)[1], curve.DerivativeAt(b, 1, CurveEvaluationSide.Below)[1]) > angleTolerance)));
        if (!split)
        {
            points.Add(end);
            return;
        }
        Refine(curve, a, m, tolerance, angleTolerance, minimumLength, maximumLength, points, depth + 1);
        Refine(curve, m, b, tolerance, angleTolerance, minimumLength, maximumLength, points, depth + 1);
    }

    private static void FitCubic(Curve curve, double a, double b, double tolerance, List<BezierCurve> beziers, int depth)
    {
        Point3d start = curve.PointAt(a), end = curve.PointAt(b);
        var bezier = new BezierCurve(new[] { start, start + curve.DerivativeAt(a, 1, CurveEvaluationSide.Above)[1] * ((b - a) / 3),
            end - curve.DerivativeAt(b, 1, CurveEvaluationSide.Below)[1] * ((b - a) / 3), end });
        if (depth >= 10 || Enumerable.Range(1, 7).All(k => bezier.PointAt(k / 8.0).DistanceTo(curve.PointAt(a + k * (b - a) / 8)) <= tolerance))
        {
            beziers.Add(bezier);
            return;
        }
        FitCubic(curve, a, (a + b) / 2, tolerance, beziers, depth + 1);
        FitCubic(curve, (a + b) / 2, b, tolerance, beziers, depth + 1);
    }

    private static Point3d ClosestPointOnTriangle(Triangle3d triangle, Point3d testPoint)
    {
        Vector3d normal = Vector3d.CrossProduct(triangle.B - triangle.A, triangle.C - triangle.A);
        Point3d point = testPoint - normal * ((testPoint - triangle.A) * normal / normal.SquareLength);
        bool inside = !normal.IsZero && normal * Vector3d.CrossProduct(triangle.B - triangle.A, point - triangle.A) >= 0
            && normal * Vector3d.CrossProduct(triangle.C - triangle.B, point - triangle.B) >= 0
            && normal * Vector3d.CrossProduct(triangle.A - triangle.C, point - triangle.C) >= 0;
        return inside ? point : triangle.ClosestPointOnBoundary(testPoint);
    }

    private static Point3d[] OpenPoints(Polyline polyline)
    {
        return polyline.Take(polyline.IsClosed ? polyline.Count - 1 : polyline.Count).ToArray();
    }

    /// <summary>
    /// Triangulates planar loops, the outer one first, in the plane's coordinates; the mesh keeps
    /// the loops' points and turns its faces the way the outer loop winds.
    /// </summary>
    private static Mesh Triangulate(Plane plane, List<Point3d[]> loops)
    {
        var mesh = new Mesh();
        var index = new Dictionary<Coordinate, int>();
        LinearRing[] rings = loops.Select(loop => GeometryFactory.Default.CreateLinearRing(loop.Concat(loop.Take(1)).Select(point =>
        {
            plane.ClosestParameter(point, out double s, out double t);
            var coordinate = new Coordinate(s, t);
            if (!index.ContainsKey(coordinate))
            {
                index[coordinate] = mesh.Vertices.Count;
                mesh.Vertices.Add(point);
            }
            return coordinate;
        }).ToArray())).ToArray();
        bool counterClockwise = NetTopologySuite.Algorithm.Orientation.IsCCW(rings[0].CoordinateSequence);
        Geometry triangles = ConstrainedDelaunayTriangulator.Triangulate(GeometryFactory.Default.CreatePolygon(rings[0], rings.Skip(1).ToArray()));
        for (int i = 0; i < triangles.NumGeometries; i++)
        {
            Coordinate[] c = triangles.GetGeometryN(i).Coordinates;
            if (NetTopologySuite.Algorithm.Orientation.IsCCW(c) == counterClockwise)
                mesh.Faces.AddFace(index[c[0]], index[c[1]], index[c[2]]);
            else
                mesh.Faces.AddFace(index[c[0]], index[c[2]], index[c[1]]);
        }
        mesh.Normals.ComputeNormals();
        return mesh;
    }
}
