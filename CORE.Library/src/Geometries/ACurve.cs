using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries.Datas;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Base of the curves, held as their points; each transform is applied to every point.
    /// </summary>
    [Serializable]
    public abstract class ACurve : AGeometry
    {
        /// <summary>
        /// The points of the curve.
        /// </summary>
        protected Coordinates coords;

        #region Constructors

        protected ACurve()
        {
            coords = new Coordinates();
        }

        protected ACurve(IEnumerable<Vertex> points)
        {
            coords = new Coordinates(points);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The first point.
        /// </summary>
        public Vertex Start { get { return coords[0]; } set { coords[0] = value; } }

        /// <summary>
        /// The last point.
        /// </summary>
        public Vertex End { get { return coords[coords.Count - 1]; } set { coords[coords.Count - 1] = value; } }

        /// <summary>
        /// The points themselves, not a copy.
        /// </summary>
        public IList<Vertex> Points { get { return coords; } }

        /// <summary>
        /// True when the first point equals the last within Utilities.DoubleComp.
        /// </summary>
        public bool IsClosed { get { return Start.Equals(End, null); } }

        /// <summary>
        /// Length of the curve; the domain of an unnormalized parameter runs 0 to Length.
        /// </summary>
        public virtual double Length
        {
            get { throw new NotSupportedException("Length is not supported on " + GetType().Name); }
        }

        #endregion

        #region Computational Geometry

        /// <summary>
        /// Point at the parameter, normalized 0 to 1 or else 0 to Length.
        /// </summary>
        public virtual Vertex Evaluate(double param, bool normalized)
        {
            throw new NotSupportedException("Evaluate is not supported on " + GetType().Name);
        }

        /// <summary>
        /// Closest point on the curve, with its distance and normalized parameter.
        /// </summary>
        public virtual ClosestPointData ClosestPoint(Vertex point)
        {
            throw new NotSupportedException("ClosestPoint is not supported on " + GetType().Name);
        }

        public virtual Vertex GetStartPoint()
        {
            return coords.First();
        }

        public virtual Vertex GetEndPoint()
        {
            return coords.Last();
        }

        /// <summary>
        /// A copy with the points in reverse order.
        /// </summary>
        public virtual ACurve GetReversed()
        {
            var reversed = (ACurve)Clone();
            reversed.coords = new Coordinates(reversed.coords.Reverse());
            return reversed;
        }

        protected double NormalizeParam(double param)
        {
            return param / Length;
        }

        #endregion

        #region Transforms

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            coords.Convert(from, to);
        }

        public override void MirrorAbout(Plane plane)
        {
            coords.MirrorAbout(plane);
        }

        public override void Move(Vector vector)
        {
            coords.Move(vector);
        }

        public override void ProjectOn(Plane plane)
        {
            coords.ProjectOn(plane);
        }

        public override void Rotate(Vector aboutVector, AngularUnit angle)
        {
            coords.Rotate(aboutVector, angle);
        }

        public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            coords.Scale(origin, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Equal when of the same type, with the same number of points, equal in order.
        /// </summary>
        public override bool Equals(AGeometry geom, Vector tolerance = null)
        {
            return geom != null && geom.GetType() == GetType() && coords.Equals(((ACurve)geom).coords, tolerance);
        }

        #endregion
    }
}
