using System;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	/// <summary>
	/// Ray with an origin and a direction normalized at construction.
	/// </summary>
	[Serializable]
    public class Ray : AGeometry
	{
		#region Fields
        
        private Vertex origin;
        private Vector unitDirection;

        #endregion

        #region Gettors/Setters

        public static Ray XBasis { get { return new Ray(new Vertex(), Vector.XBasis); } }
        public static Ray YBasis { get { return new Ray(new Vertex(), Vector.YBasis); } }
        public static Ray ZBasis { get { return new Ray(new Vertex(), Vector.ZBasis); } }
        
		#endregion

		#region Constructors

        public Ray(Vertex origin, Vector direction)
        {
            this.origin = origin.Clone() as Vertex;
            // A zero direction cannot be normalized, so p1 == p2 in the two-point constructor has
            // no defined direction.
            this.unitDirection = direction.CreateNormalize();
        }

        public Ray(Vertex p1, Vertex p2) :
            this(p1, p1.VectorTo(p2))
        {
        }

        #endregion

        #region Helper Events

        public event EventHandler<PrimativeGeometryEventArgs> RayModified;

        protected virtual void OnRayModified(PrimativeGeometryEventArgs e)
        {
            if (RayModified != null)
                RayModified(this, e);
        }

        #endregion

        #region IRay Implementation
 
        public Vertex Origin { get { return origin; } }
    
        public Vector UnitDirection { get { return unitDirection; } }

        /// <summary>
        /// Projects two lines onto each other.
        /// </summary>
        /// <param name="ray">The secondary line.</param>
        /// <returns>The projection of the secondary line.</returns>
        public Vertex ProjectionAgainstRayPlane(Ray ray)
        {
            // Parallel vectors cause a NaN result. Whether anti-parallel vectors count as parallel
            // depends on IsParallelTo.
            if (!unitDirection.IsParallelTo(ray.unitDirection, 1e-7) || !unitDirection.CreateNegate().IsParallelTo(ray.unitDirection, 1e-7))
            {
                // Construct a vector normal to the plane containing the two lines
                Vector normal = unitDirection.CrossProduct(ray.unitDirection).CreateNormalize();
                // This plane contains the other ray and the common perpendicular.
                Plane plane = new Plane(normal.CrossProduct(ray.unitDirection).CreateNormalize(), ray.origin);
                return plane.Project(this.origin, unitDirection);
            }
            else
            {
                return new Vertex(Double.NaN, Double.NaN, Double.NaN);
            }
        }

        /// <summary>
        /// Finds the intersection of two rays.
        /// </summary>
        /// <param name="ray">The second ray</param>
        /// <returns>The point (Vertex) that intersects with the second ray. If no point is found, returns NaN.</returns>
        public Vertex IntersectionWith(Ray ray)
        {
            double tol = 1e-7;
            if (!unitDirection.IsParallelTo(ray.UnitDirection, tol) && !this.Equals(ray))
            {
                // Construct a vector normal to both lines
                Vector normal = this.unitDirection.CrossProduct(ray.UnitDirection).CreateNormalize();

                // Construct planes parallel to both lines, both normal to the plane created by the lines. Note that the normals to both planes
                // must be the same vector (up to +/- a scalar).
                Plane plane1 = new Plane(normal, this.unitDirection, this.origin);
                // plane2 passes through this ray's origin with the common normal.
                Plane plane2 = new Plane(normal, this.origin);

                // Project ray2's origin to plane1 along its unit directional vector, and then project it back to plane2 along its unit normal.
                Vertex projectedPoint1 = plane1.Project(ray.Origin, ray.UnitDirection);
                // Intersecting lines lie in plane2, so projecting onto plane2 does not move the
                // point.
                Vertex projectedPoint2 = plane2.Project(projectedPoint1, normal);

                // These projections should match to within double precision if the lines are to intersect. If so, the second projection point is the
                // point where they intersect.
                if (projectedPoint1.Equals(projectedPoint2))
                    return projectedPoint1;
                else
                    return new Vertex(Double.NaN, Double.NaN, Double.NaN);
            }
            else
            {
                return new Vertex(Double.NaN, Double.NaN, Double.NaN);
            }
        }

        /// <summary>
        /// Finds the intersection of a ray projected onto a plane.
        /// </summary>
        /// <param name="plane">The plane to project the ray onto.</param>
        /// <returns>The point of intersection of the ray and the plane.</returns>
        public Vertex IntersectionWith(Plane plane)
        {
            // Projects the ray's origin along its direction. The result can lie behind the origin,
            // and a direction parallel to the plane divides by zero.
            return plane.Project(this.origin, unitDirection);
        }

        #endregion

        #region Implementation of AGeometry

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            // Only the origin has length units; the unit direction has none.
            origin.Convert(from, to);
        }

        public override AGeometry Clone()
        {
            return new Ray(origin.Clone() as Vertex, unitDirection.Clone() as Vector);
        }

		public override void MirrorAbout(Plane plane)
        {
            origin = plane.MirrorAbout(origin);
            // Mirrors the direction as a vector, about the plane's orientation only, then
            // renormalizes it.
            unitDirection.MirrorAbout(plane);
            unitDirection.Normalize();
            OnRayModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Reflection));
        }

		public override void Move(Vector vector)
		{
			origin.Move(vector);
            OnRayModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		public override void ProjectOn(Plane plane)
		{
			origin.ProjectOn(plane);
			unitDirection.ProjectOn(plane);
			unitDirection.Normalize();
            OnRayModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		public override void Rotate(Vector aboutVector, AngularUnit angle)
		{
			origin.Rotate(aboutVector, angle);
			unitDirection.Rotate(aboutVector, angle);
			unitDirection.Normalize();
            OnRayModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
        }

		public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
		{
            OnRayModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
        }

		public override bool Equals(AGeometry geom, Vector tolerance = null)
		{
			if (geom is Ray)
			{
				var ray = geom as Ray;
                if (tolerance == null)
                    tolerance = new Vector(Utilities.DoubleComp, Utilities.DoubleComp, Utilities.DoubleComp);
                return origin.Equals(ray.Origin, tolerance) && unitDirection.Equals(ray.UnitDirection, tolerance);
			}
			return false;
		}

        #endregion
    }
}
