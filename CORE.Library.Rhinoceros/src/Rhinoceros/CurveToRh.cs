/*
 * Converts CORE lines, circles, ellipses, arcs, bounding frames, cubic Bezier splines and
 * polylines into RhinoCommon geometry through the CoordToRh converters. Circles and ellipses take
 * their orientation from the CORE plane but their origin from the CORE centre. Splines are rebuilt
 * span by span and then joined into one curve.
 */
using System.Collections.Generic;
using CORE.Library.Geometries;
using Rhino.Geometry;

namespace CORE.Library.Rhinoceros
{
    /// <summary>
    /// Provides methods to convert CORE curves to RhinoCommon curves.
    /// </summary>
    public static class CurveToRh
    {
        #region Lines

        public static Curve ToRhCurve(this CORE.Library.Geometries.Line input)
        {
            List<Point3d> controlPoints = new List<Point3d>();
            controlPoints.Add(input.Start.ToRhPoint3d());
            controlPoints.Add(input.End.ToRhPoint3d());
            // Degree 1 through the two points gives a straight Curve object. ToRhLine below
            // returns a Line struct instead.
            return Curve.CreateControlPointCurve(controlPoints, 1);
        }

        public static Rhino.Geometry.Line ToRhLine(this CORE.Library.Geometries.Line input)
        {
            return new Rhino.Geometry.Line(input.Start.ToRhPoint3d(), input.End.ToRhPoint3d());
        }

        #endregion

        #region Circles and Arcs

        public static Rhino.Geometry.Circle ToRhCircle(this CORE.Library.Geometries.Circle input)
        {
            Rhino.Geometry.Plane rhPlane = input.Plane.ToRhPlane();
            // The plane supplies only the orientation; replacing its origin puts the circle at the
            // CORE centre.
            rhPlane.Origin = input.Center.ToRhPoint3d();

            return new Rhino.Geometry.Circle(rhPlane, input.Radius);
        }

        public static Rhino.Geometry.Ellipse ToRhEllipse(this CORE.Library.Geometries.Ellipse input)
        {
            Rhino.Geometry.Plane plane = input.Plane.ToRhPlane();
            plane.Origin = input.Center.ToRhPoint3d();
            // Turning the plane about its own normal by Angle restores the X-axis direction that
            // ToCoreEllipse stored as an angle.
            plane.Rotate(input.Angle,plane.ZAxis);

            return new Rhino.Geometry.Ellipse(plane, input.RadiusX, input.RadiusY);
        }

        public static Rhino.Geometry.Arc ToRhArc(this CORE.Library.Geometries.Arc input)
        {
            return new Rhino.Geometry.Arc(input.Start.ToRhPoint3d(), input.Mid.ToRhPoint3d(), input.End.ToRhPoint3d());
        }

        #endregion

        #region Polylines

        public static Rhino.Geometry.Polyline ToRhPolyline(this BoundingFrame input)
        {
            // Corners run min-min, min-max, max-max, max-min at Z = 0. For Min (0,0) and Max
            // (2,1), that is (0,0), (0,1), (2,1), (2,0).
            return ToRhPolyline(new Geometries.Polyline(new List<Vertex>
            {
                new Vertex(input.Min.U, input.Min.V, 0),
                new Vertex(input.Min.U, input.Max.V, 0),
                new Vertex(input.Max.U, input.Max.V, 0),
                new Vertex(input.Max.U, input.Min.V, 0)
            },true));
        }

        public static Curve ToRhCubicBezierSpline(this CubicBezierSpline input)
        {
            List<NurbsCurve> nurbs = new List<NurbsCurve>();

            // Neighbouring spans share an end point, so the start index steps by three: seven
            // points give spans 0-3 and 3-6.
            for (int i = 0; i < input.Points.Count - 1; i += 3)
            {
                BezierCurve bezier = new BezierCurve(new List<Point3d>
                {
                    input.Points[i].ToRhPoint3d(),
                    input.Points[i + 1].ToRhPoint3d(),
                    input.Points[i + 2].ToRhPoint3d(),
                    input.Points[i + 3].ToRhPoint3d()
                });
                nurbs.Add(bezier.ToNurbsCurve());
            }

            //join each bezier together
            return Curve.JoinCurves(nurbs)[0];
        }

        public static Rhino.Geometry.Polyline ToRhPolyline(this CORE.Library.Geometries.Polyline input)
        {
            Rhino.Geometry.Polyline polyline = new Rhino.Geometry.Polyline();

            foreach (Vertex point in input.Points)
            {
                polyline.Add(point.ToRhPoint3d());
            }
            return polyline;
        }
        #endregion
    }
}
