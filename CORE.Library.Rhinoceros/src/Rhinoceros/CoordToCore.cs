/*
 * Converts RhinoCommon points, vectors and planes into CORE values by copying their components one
 * for one. 2D points and 2D vectors both become UV, 3D points become Vertex and 3D vectors become
 * Vector, so the CORE result does not record which Rhino type it came from. The two plane
 * converters build on the point and vector converters in this same class.
 */
using CORE.Library.Geometries;

namespace CORE.Library.Rhinoceros
{
    /// <summary>
    /// Provides methods to convert RhinoCommon coordinates to CORE coordinates.
    /// </summary>
    public static class CoordToCore
    {
        #region Points

        /// <summary>
        /// Point and vector overloads share names, so the compiler picks the overload from the
        /// Rhino type of the receiver.
        /// </summary>
        public static UV ToCoreUV(this Rhino.Geometry.Point2d input)
        {
            return new UV(input.X,input.Y);
        }

        public static UV ToCoreUV(this Rhino.Geometry.Point2f input)
        {
            return new UV(input.X,input.Y);
        }

        public static Vertex ToCoreVertex(this Rhino.Geometry.Point3d input)
        {
            return new Vertex(input.X,input.Y,input.Z);
        }

        public static Vertex ToCoreVertex(this Rhino.Geometry.Point3f input)
        {
            return new Vertex(input.X,input.Y,input.Z);
        }

        #endregion

        #region Vectors

        public static UV ToCoreUV(this Rhino.Geometry.Vector2d input)
        {
            return new UV(input.X,input.Y);
        }

        public static UV ToCoreUV(this Rhino.Geometry.Vector2f input)
        {
            return new UV(input.X,input.Y);
        }

        public static Vector ToCoreVector(this Rhino.Geometry.Vector3d input)
        {
            return new Vector(input.X,input.Y,input.Z);
        }

        public static Vector ToCoreVector(this Rhino.Geometry.Vector3f input)
        {
            return new Vector(input.X,input.Y,input.Z);
        }

        #endregion

        #region Other

        /// <summary>
        /// The CORE Plane constructor takes the X axis, the Y axis and then the origin, while
        /// CPlane below takes the origin first, so keep the two argument orders apart when editing.
        /// </summary>
        public static Plane ToCorePlane(this Rhino.Geometry.Plane input)
        {
            return new Plane(input.XAxis.ToCoreVector(),input.YAxis.ToCoreVector(), input.Origin.ToCoreVertex());
        }

        public static CPlane ToCoreCPlane(this Rhino.Geometry.Plane input)
        {
            return new CPlane(input.Origin.ToCoreVertex(), input.XAxis.ToCoreVector(), input.YAxis.ToCoreVector());
        }

        #endregion
    }
}
