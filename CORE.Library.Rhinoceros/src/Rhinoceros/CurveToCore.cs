/*
 * Converts RhinoCommon lines, circles, ellipses, arcs, free-form curves and polylines into CORE
 * curve types, using CoordToCore and CoordToRh for every point, vector and plane. Circles and arcs
 * are rebuilt from three points on the curve and polylines point by point. General curves are
 * turned into a NURBS curve, split into cubic Bezier pieces, and each piece is converted by
 * ToCoreBezierSpan.
 */
using System.Collections.Generic;
using CORE.Library.Geometries;
using Rhino.Geometry;
using Plane = CORE.Library.Geometries.Plane;

namespace CORE.Library.Rhinoceros
{
    /// <summary>
    /// Provides methods to convert RhinoCommon curves to CORE curves.
    /// </summary>

    public static class CurveToCore
    {
        #region Lines

        public static CORE.Library.Geometries.Line ToCoreLine(this Rhino.Geometry.Line input)
        {
            return new CORE.Library.Geometries.Line(input.From.ToCoreVertex(), input.To.ToCoreVertex());
        }

        /// <summary>
        /// Any curve is reduced to the straight segment between its start and end points, and the
        /// shape in between is discarded. A closed curve therefore gives a zero-length line.
        /// </summary>
        public static CORE.Library.Geometries.Line ToCoreLine(this Rhino.Geometry.Curve input)
        {
            return new CORE.Library.Geometries.Line(input.PointAtStart.ToCoreVertex(), input.PointAtEnd.ToCoreVertex());
        }

        #endregion

        #region Circles and Arcs

        public static CORE.Library.Geometries.Circle ToCoreCircle(this Rhino.Geometry.Circle input)
        {
            // CORE gets three points on the circle: one a quarter turn along Y and two on opposite
            // sides along X. For centre (0,0,0), radius 2 and the world XY plane, these are
            // (0,2,0), (2,0,0) and (-2,0,0).
            Point3d c = input.Center;
            Vector3d pX = input.Plane.XAxis;
            // Unitizing before scaling by the radius keeps each point exactly one radius from the
            // centre, whatever the length of the plane axis.
            pX.Unitize();
            pX *= input.Radius;

            Vector3d pY = input.Plane.YAxis;
            pY.Unitize();
            pY *= input.Radius;

            return new CORE.Library.Geometries.Circle((c+pY).ToCoreVertex(), (c+pX).ToCoreVertex(), (c-pX).ToCoreVertex());
        }

        public static CORE.Library.Geometries.Ellipse ToCoreEllipse(this Rhino.Geometry.Ellipse input)
        {
            // The CORE plane keeps only the normal, so the angle is the signed turn, about the
            // normal, from that plane's X axis to the ellipse's X axis.
            return new CORE.Library.Geometries.Ellipse(input.Plane.ToCorePlane(), input.Radius1, input.Radius2,
                Vector3d.VectorAngle(input.Plane.ToCorePlane().XAxis.ToRhVector3d(), input.Plane.XAxis, input.Plane));
        }

        public static CORE.Library.Geometries.Arc ToCoreArc(this Rhino.Geometry.Arc input)
        {
            return new CORE.Library.Geometries.Arc(input.StartPoint.ToCoreVertex(),input.MidPoint.ToCoreVertex(),input.EndPoint.ToCoreVertex());
        }

        #endregion

        #region Bezier Splines

        public static CubicBezierSpline ToCoreBezierSpline(this Rhino.Geometry.Curve input)
        {
            //scale by 1000 to get more accuracy
            input.Scale(1000);
            NurbsCurve nurbs = input.ToNurbsCurve();
            // The caller's curve was scaled in place, so this returns it to its size. The NURBS
            // copy made just before keeps the enlarged size until it is scaled below.
            input.Scale(.001);
            nurbs.MakePiecewiseBezier(false);

            //scale back to origional size
            nurbs.Scale(.001);
            // CreateCubicBeziers returns cubic pieces, so each piece has the four control vertices
            // that ToCoreBezierSpan reads.
            BezierCurve[] beziers = BezierCurve.CreateCubicBeziers(nurbs, Rhino.RhinoMath.SqrtEpsilon, Rhino.RhinoMath.DefaultAngleTolerance);

            List<CubicBezierSpan> spans = new List<CubicBezierSpan>();
            foreach (BezierCurve bezier in beziers)
            {
                nurbs.Scale(.001);
                spans.Add(bezier.ToCoreBezierSpan());
            }

            return new CubicBezierSpline(spans);
        }

        public static CubicBezierSpan ToCoreBezierSpan(this Rhino.Geometry.BezierCurve input)
        {
            return new CubicBezierSpan(input.GetControlVertex3d(0).ToCoreVertex(), input.GetControlVertex3d(1).ToCoreVertex(), input.GetControlVertex3d(2).ToCoreVertex(), input.GetControlVertex3d(3).ToCoreVertex());
        }

        #endregion

        #region Polylines

        public static CORE.Library.Geometries.Polyline ToCorePolyline(this Rhino.Geometry.Polyline input)
        {
            CORE.Library.Geometries.Polyline polyline = new CORE.Library.Geometries.Polyline();

            foreach (Point3d point in input)
            {
                polyline.AddPoint(point.ToCoreVertex());
            }

            return polyline;
        }

        #endregion
    }
}
