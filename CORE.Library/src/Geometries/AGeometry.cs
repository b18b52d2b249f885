using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Base of every geometry: the transforms that change it in place, a copy and a comparison
    /// within a tolerance.
    /// </summary>
    [Serializable]
    public abstract class AGeometry
    {
        #region Transforms

        /// <summary>
        /// Converts the coordinates from one linear unit to another.
        /// </summary>
        public abstract void Convert(LinearUnit from, LinearUnit to);

        /// <summary>
        /// Mirrors the geometry about the plane.
        /// </summary>
        public abstract void MirrorAbout(Plane plane);

        /// <summary>
        /// Moves the geometry by the vector.
        /// </summary>
        public abstract void Move(Vector vector);

        /// <summary>
        /// Projects the geometry onto the plane.
        /// </summary>
        public abstract void ProjectOn(Plane plane);

        /// <summary>
        /// Rotates the geometry about a vector through the world origin by the angle.
        /// </summary>
        public abstract void Rotate(Vector aboutVector, AngularUnit angle);

        /// <summary>
        /// Scales the geometry along the given axes about the origin.
        /// </summary>
        public abstract void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis);

        #endregion

        #region System

        /// <summary>
        /// Deep copy by a BinaryFormatter round trip; types with their own copy override it.
        /// </summary>
        public virtual AGeometry Clone()
        {
            using (var memoryStream = new MemoryStream())
            {
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, this);
                memoryStream.Position = 0;
                return (AGeometry)binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        /// Compares with another geometry, each coordinate within the tolerance's matching
        /// component (Utilities.DoubleComp when null).
        /// </summary>
        public abstract bool Equals(AGeometry geom, Vector tolerance = null);

        #endregion
    }
}
