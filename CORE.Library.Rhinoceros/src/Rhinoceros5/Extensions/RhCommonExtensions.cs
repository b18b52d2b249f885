/*
 * Keeps the older CORE.Library.Rhinoceros5.Extensions entry points working by forwarding each call
 * unchanged to CoordToCore, CoordToRh, CurveToCore, CurveToRh, MeshToCore, MeshToRh,
 * TypographyToCORE or UnitToCore. Every method is marked Obsolete, so existing callers still
 * compile but get a warning naming the replacement. The using aliases make unqualified Plane,
 * Line, Circle, Ellipse, Arc, Polyline, Mesh and Font mean the CORE types, which is why Rhino
 * types are written in full. No state is held, and results and side effects are those of the
 * target method.
 */
using CORE.Library;
using CORE.Library.Geometries;
using CORE.Library.Graphics;
using CORE.Library.Rhinoceros;
using CORE.Library.Units;
using Rhino;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Drawing;
using Plane = CORE.Library.Geometries.Plane;
using Line = CORE.Library.Geometries.Line;
using Circle = CORE.Library.Geometries.Circle;
using Ellipse = CORE.Library.Geometries.Ellipse;
using Arc = CORE.Library.Geometries.Arc;
using Polyline = CORE.Library.Geometries.Polyline;
using Mesh = CORE.Library.Geometries.Mesh;
using Font = CORE.Library.Graphics.Font;
using Color = System.Drawing.Color;


namespace CORE.Library.Rhinoceros5.Extensions
{
    /// <summary>
    /// Provides deprecated static methods kept for backward compatibility.
    /// </summary>
    public static class RhCommonExtensions
    {
        #region Point and Vector Extensions

        #region Rh to Core

        //Point

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreUV) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreUV) + " instead")]
        public static UV ToCoreUV(this Point2d point)
        {
            // This is called as a static method rather than as point.ToCoreUV(). Extension lookup
            // searches this class's own namespace before the using directives, so the extension
            // form would resolve back to this method and recurse without end. The same holds for
            // every forwarder below.
            return CoordToCore.ToCoreUV(point);
        }

        /// <summary>
        /// The Obsolete message is assembled at compile time from nameof, so renaming either method
        /// also updates the text callers see in the warning.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreUV) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreUV) + " instead")]
        public static UV ToCoreUV(this Point2f point)
        {
            return CoordToCore.ToCoreUV(point);
        }

        /// <summary>
        /// The result is exactly what CoordToCore returns for the same point; nothing is added or
        /// rounded here.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreVertex) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreVertex) + " instead")]
        public static Vertex ToCoreVertex(this Point3d point)
        {
            return CoordToCore.ToCoreVertex(point);
        }

        /// <summary>
        /// The Point3f overload of CoordToCore is chosen by the argument type, matching the Point3d
        /// forwarder above.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreVertex) +
           " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreVertex) + " instead")]
        public static Vertex ToCoreVertex(this Point3f point)
        {
            return CoordToCore.ToCoreVertex(point);
        }

        /// <summary>
        /// Vectors and points both become UV, so callers cannot tell afterwards which Rhino type
        /// was converted.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreUV) +
          " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreUV) + " instead")]
        public static UV ToCoreUV(this Vector2d vector)
        {
            return CoordToCore.ToCoreUV(vector);
        }

        /// <summary>
        /// Takes a Vector2f and yields a UV through the Vector2f overload of CoordToCore.ToCoreUV.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCorePoint2d) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(ToCorePoint2d) + " instead")]
        public static UV ToCorePoint2d(this Vector2f point)
        {
            return CoordToCore.ToCoreUV(point);
        }

        //Vector

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreVector) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreVector) + " instead")]
        public static Vector ToCoreVector(this Vector3d vector)
        {
            // The Vector3d argument selects the double-precision overload; the forwarder below
            // goes through the Vector3f one.
            return CoordToCore.ToCoreVector(vector);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreVector) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreVector) + " instead")]
        public static Vector ToCoreVector(this Vector3f vector)
        {
            return CoordToCore.ToCoreVector(vector);
        }

        #endregion

        #region Other Rh to Core

        /// <summary>
        /// CoordToCore builds the CORE Plane from the Rhino plane's X axis, Y axis and origin, in
        /// that argument order.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCorePlane) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCorePlane) + " instead")]
        public static Plane ToCorePlane(this Rhino.Geometry.Plane plane)
        {
            return CoordToCore.ToCorePlane(plane);
        }

        /// <summary>
        /// CPlane receives the same three values, with the origin passed first.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreCPlane) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToCore.ToCoreCPlane) + " instead")]
        public static CPlane ToCoreCPlane(this Rhino.Geometry.Plane plane)
        {
            return CoordToCore.ToCoreCPlane(plane);
        }

        #endregion

        #region Core to Rh

        /// <summary>
        /// The core-to-Rhino forwarders below mirror the ones above, with CoordToRh as their
        /// target.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPoint2d) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPoint2d) + " instead")]
        public static Rhino.Geometry.Point2d ToRhPoint2d(this UV uv)
        {
            return CoordToRh.ToRhPoint2d(uv);
        }

        /// <summary>
        /// The result holds float components, so values are rounded to float precision.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPoint2f) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPoint2f) + " instead")]
        public static Rhino.Geometry.Point2f ToRhPoint2f(this UV uv)
        {
            return CoordToRh.ToRhPoint2f(uv);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhVector2d) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhVector2d) + " instead")]
        public static Rhino.Geometry.Vector2d ToRhVector2d(this UV uv)
        {
            return CoordToRh.ToRhVector2d(uv);
        }

        /// <summary>
        /// CoordToRh fills the Vector2f field by field with float casts.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhVector2f) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhVector2f) + " instead")]
        public static Rhino.Geometry.Vector2f ToRhVector2f(this UV uv)
        {
            return CoordToRh.ToRhVector2f(uv);
        }

        //Point

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPoint3d) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPoint3d) + " instead")]
        public static Rhino.Geometry.Point3d ToRhPoint3d(this Vertex point)
        {
            return CoordToRh.ToRhPoint3d(point);
        }

        /// <summary>
        /// Unlike ToRhPoint3d, the float output can lose digits beyond float precision in X, Y and
        /// Z.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPoint3f) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPoint3f) + " instead")]
        public static Rhino.Geometry.Point3f ToRhPoint3f(this Vertex point)
        {
            return CoordToRh.ToRhPoint3f(point);
        }

        //Vector

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhVector3d) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhVector3d) + " instead")]
        public static Rhino.Geometry.Vector3d ToRhVector3d(this Vector point)
        {
            return CoordToRh.ToRhVector3d(point);
        }

        /// <summary>
        /// Applies the same float casts as ToRhPoint3f, to X, Y and Z.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhVector3f) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhVector3f) + " instead")]
        public static Rhino.Geometry.Vector3f ToRhVector3f(this Vector vector)
        {
            return CoordToRh.ToRhVector3f(vector);
        }

        #endregion

        #region Other core to Rh

        /// <summary>
        /// Both plane forwarders share one name; the parameter type, CORE Plane through the alias
        /// or CPlane, picks the overload.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPlane) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPlane) + " instead")]
        public static Rhino.Geometry.Plane ToRhPlane(this Plane plane)
        {
            return CoordToRh.ToRhPlane(plane);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPlane) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CoordToRh.ToRhPlane) + " instead")]
        public static Rhino.Geometry.Plane ToRhPlane(this CPlane plane)
        {
            return CoordToRh.ToRhPlane(plane);
        }
        #endregion

        #endregion

        #region Curve Extensions

        #region Rh to Core

        //Line

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreLine) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreLine) + " instead")]
        public static Line ToCoreLine(this Rhino.Geometry.Line line)
        {
            // Line here is the CORE type through the using alias, so only the parameter is a Rhino
            // line.
            return CurveToCore.ToCoreLine(line);
        }

        /// <summary>
        /// For a general Curve, only the start and end points survive into the CORE line.
        /// </summary>
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreLine) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreLine) + " instead")]
        public static Line ToCoreLine(this Rhino.Geometry.Curve curve)
        {
            return CurveToCore.ToCoreLine(curve);
        }

        //Circle

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreCircle) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreCircle) + " instead")]
        public static Circle ToCoreCircle(this Rhino.Geometry.Circle circle)
        {
            // The CORE circle is defined by three points on the Rhino circle, computed in
            // CurveToCore.
            return CurveToCore.ToCoreCircle(circle);
        }

        //Ellipse

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreEllipse) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreEllipse) + " instead")]
        public static Ellipse ToCoreEllipse(this Rhino.Geometry.Ellipse ellipse)
        {
            // The ellipse's X-axis direction is carried over as an angle about the plane normal.
            return CurveToCore.ToCoreEllipse(ellipse);
        }

        //Arc

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreArc) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreArc) + " instead")]
        public static Arc ToCoreArc(this Rhino.Geometry.Arc arc)
        {
            // The arc is carried over as its start, mid and end points.
            return CurveToCore.ToCoreArc(arc);
        }

        //Bezier

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreBezierSpline) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreBezierSpline) + " instead")]
        public static CubicBezierSpline ToCoreBezierSpline(this Rhino.Geometry.Curve bezierCurve)
        {
            // The target scales the caller's curve up and back down in place, so the argument is
            // changed for the duration of this call.
            return CurveToCore.ToCoreBezierSpline(bezierCurve);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreBezierSpan) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCoreBezierSpan) + " instead")]
        public static CubicBezierSpan ToCoreBezierSpan(this Rhino.Geometry.BezierCurve bezierSpan)
        {
            // Only control vertices 0 to 3 are read, so the span is treated as cubic.
            return CurveToCore.ToCoreBezierSpan(bezierSpan);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCorePolyline) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToCore.ToCorePolyline) + " instead")]
        public static Polyline ToCorePolyline(this Rhino.Geometry.Polyline polyline)
        {
            // Points are copied in order, so a closed Rhino polyline's repeated last point appears
            // in the result too.
            return CurveToCore.ToCorePolyline(polyline);
        }

        #endregion

        #region Core to RH

        //Line

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhCurve) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhCurve) + " instead")]
        public static Rhino.Geometry.Curve ToRhCurve(this Line line)
        {
            // Returns a degree-1 Curve object; use ToRhLine for a Line struct.
            return CurveToRh.ToRhCurve(line);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhLine) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhLine) + " instead")]
        public static Rhino.Geometry.Line ToRhLine(this Line line)
        {
            return CurveToRh.ToRhLine(line);
        }

        //Circle

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhCircle) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhCircle) + " instead")]
        public static Rhino.Geometry.Circle ToRhCircle(this Circle circle)
        {
            // The Rhino circle is centred on the CORE centre, with the CORE plane used only for
            // orientation.
            return CurveToRh.ToRhCircle(circle);
        }

        //Ellipse

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhEllipse) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhEllipse) + " instead")]
        public static Rhino.Geometry.Ellipse ToRhEllipse(this Ellipse ellipse)
        {
            // Reverses ToCoreEllipse by rotating the plane about its normal by the stored angle.
            return CurveToRh.ToRhEllipse(ellipse);
        }

        //Arc

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhArc) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhArc) + " instead")]
        public static Rhino.Geometry.Arc ToRhArc(this Arc arc)
        {
            // The Rhino arc is rebuilt through the three CORE points.
            return CurveToRh.ToRhArc(arc);
        }

        //Polyline

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPolyline) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhPolyline) + " instead")]
        public static Rhino.Geometry.Polyline ToRhPolyline(this BoundingFrame frame)
        {
            // The frame becomes a four-corner rectangle at Z = 0 built from its Min and Max
            // values.
            return CurveToRh.ToRhPolyline(frame);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhCubicBezierSpline) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhCubicBezierSpline) + " instead")]
        public static Rhino.Geometry.Curve ToRhCubicBezierSpline(this CubicBezierSpline spline)
        {
            // Control points are taken in groups of four that share end points, and the first
            // curve from the join is returned.
            return CurveToRh.ToRhCubicBezierSpline(spline);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhPolyline) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(CurveToRh.ToRhPolyline) + " instead")]
        public static Rhino.Geometry.Polyline ToRhPolyline(this Polyline polyline)
        {
            // Vertices are copied one to one into a new Rhino polyline.
            return CurveToRh.ToRhPolyline(polyline);
        }
        #endregion

        #endregion

        #region Surface Extensions

        #region Mesh

        #region Rh to Core

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreMesh) + 
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(MeshToCore.ToCoreMesh) + " instead")]
        public static Mesh ToCoreMesh(this Rhino.Geometry.Mesh m)
        {
            // Quads come back as two triangles, so the CORE face count can exceed the Rhino one.
            return MeshToCore.ToCoreMesh(m);
        }

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreMesh) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(MeshToCore.ToCoreMesh) + " instead")]
        public static Mesh ToCoreMesh(this Rhino.Geometry.Mesh m, List<Color> faceColors)
        {
            // Face colours are indexed by Rhino face, and faces past the end of the list reuse its
            // last colour.
            return MeshToCore.ToCoreMesh(m, faceColors);
        }

        #endregion

        #region Core to Rh

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToRhMesh) + 
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(ToRhMesh) + " instead")]
        public static Rhino.Geometry.Mesh ToRhMesh(this Mesh m)
        {
            // Returns whatever MeshToRh.ToRhMesh returns for the same mesh; nothing is added here.
            return MeshToRh.ToRhMesh(m);
        }
        #endregion
        #endregion

        #endregion

        #region Font

        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreFont) + 
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(ToCoreFont) + " instead")]
        public static Font ToCoreFont(this Rhino.DocObjects.Font font)
        {
            // Font here is the CORE Graphics font through the alias, while the Rhino font is the
            // fully qualified parameter.
            return TypographyToCORE.ToCoreFont(font);
        }

        #endregion

        #region Documents
        [System.Obsolete("Method CORE.Library.Rhinoceros5.Extensions." + nameof(ToCoreUnitLength) +
            " has been depreciated, please use CORE.Library.Rhinoceros." + nameof(ToCoreUnitLength) + " instead")]
        public static LinearUnit ToCoreUnitLength(this RhinoDoc d)
        {
            // The document's length unit is read through UnitToCore; this method adds no handling
            // of its own.
            return UnitToCore.ToCoreUnitLength(d);
        }

        #endregion
    }
}
