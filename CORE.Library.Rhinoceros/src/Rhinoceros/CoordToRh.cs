/*
 * Converts CORE UV, Vertex, Vector, Plane and CPlane values into RhinoCommon structs by copying
 * components, the reverse of CoordToCore. The plane converters reuse the point and vector
 * converters here, and the single-precision targets get each component through an explicit float
 * cast.
 */
using CORE.Library.Geometries;
using Rhino.Geometry;

namespace CORE.Library.Rhinoceros
{
    /// <summary>
    /// Provides methods to convert CORE coordinates to RhinoCommon coordinates.
    /// </summary>
    public static class CoordToRh
    {
        #region UV

        public static Point2d ToRhPoint2d(this UV input)
        {
            return new Point2d(input.U,input.V);
        }

        public static Point2f ToRhPoint2f(this UV input)
        {
            return new Point2f(input.U,input.V);
        }

        public static Vector2d ToRhVector2d(this UV input)
        {
            return new Vector2d(input.U,input.V);
        }

        /// <summary>
        /// Built with an object initializer and casts. When a component holds more digits than a
        /// float keeps, the cast rounds it, so 1.23456789012 becomes about 1.234568.
        /// </summary>
        public static Vector2f ToRhVector2f(this UV input)
        {
            return new Vector2f {X = (float) input.U, Y = (float) input.V};
        }
        #endregion

        #region Points

        public static Point3d ToRhPoint3d(this Vertex input)
        {
            return new Point3d(input.X, input.Y, input.Z);
        }

        public static Point3f ToRhPoint3f(this Vertex input)
        {
            return new Point3f((float)input.X, (float)input.Y, (float)input.Z);
        }
        #endregion

        #region Vectors and Planes

        public static Vector3d ToRhVector3d(this Vector input)
        {
            return new Vector3d(input.X, input.Y, input.Z);
        }

        public static Vector3f ToRhVector3f(this Vector input)
        {
            return new Vector3f((float) input.X, (float) input.Y, (float) input.Z);
        }

        /// <summary>
        /// Both plane overloads read only Origin, XAxis and YAxis, so a Plane and a CPlane with the
        /// same three values give the same Rhino plane.
        /// </summary>
        public static Rhino.Geometry.Plane ToRhPlane(this CORE.Library.Geometries.Plane input)
        {
            return new Rhino.Geometry.Plane(input.Origin.ToRhPoint3d(), input.XAxis.ToRhVector3d(), input.YAxis.ToRhVector3d());
        }

        public static Rhino.Geometry.Plane ToRhPlane(this CORE.Library.Geometries.CPlane input)
        {
            return new Rhino.Geometry.Plane(input.Origin.ToRhPoint3d(), input.XAxis.ToRhVector3d(), input.YAxis.ToRhVector3d());
        }
        #endregion
    }
}
