/*
 * Models a plane as a normal, not always of unit length, plus an origin, in the form n·p + d = 0
 * with d from DistanceFromOrigin. Project solves the line-plane intersection from that form, and
 * SignedDistanceTo and MirrorAbout(Vertex) are built on Project. The x and y axes are not stored
 * but derived from the normal on each read. Each mutating operation raises PlaneModified after
 * changing the fields.
 */
using System;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	[Serializable]
    public class Plane : AGeometry
	{
        #region Fields

		private Vector normal;
        private Vertex origin;

        #endregion

        #region Gettors/Setters

        /// <summary>
        /// Each call returns a new plane through the world origin; the name gives the normal's
        /// axis, so XBasis is the plane x = 0.
        /// </summary>
        public static Plane XBasis { get { return new Plane(new Vector(1.0, 0.0, 0.0), new Vertex()); } }
        public static Plane YBasis { get { return new Plane(new Vector(0.0, 1.0, 0.0), new Vertex()); } }
        public static Plane ZBasis { get { return new Plane(new Vector(0.0, 0.0, 1.0), new Vertex()); } }
        
		#endregion

		#region Constructors

        public Plane()
            : this(Vector.ZBasis, new Vertex())
        {
        }

        /// <summary>
        /// Copies both arguments without normalising the normal; Project still works with any
        /// nonzero length, because that length cancels between its numerator and divisor.
        /// </summary>
        public Plane(Vector normal, Vertex origin)
        {
            this.normal = normal.Clone() as Vector;
            this.origin = origin.Clone() as Vertex;            
        }

        /// <summary>
        /// The two in-plane vectors run from origin to p1 and to p2, so the normal follows the
        /// right-hand order p1 then p2.
        /// </summary>
        public Plane(Vertex p1, Vertex p2, Vertex origin)
            : this(origin.VectorTo(p1), origin.VectorTo(p2), origin)
        {

        }

        public Plane(Vector v1InPlane, Vector v2InPlane, Vertex origin)
        {
            if (v1InPlane.Equals(v2InPlane))
                throw new ArgumentException("Must use different verticies to define plane");

            Vector normal = v1InPlane.CrossProduct(v2InPlane);
            // Parallel vectors give a cross product near zero, which is rejected; otherwise the
            // stored normal is the unit cross product, so (1,0,0) and (0,1,0) give (0,0,1).
            if (normal.Magnitude <= float.Epsilon)
                throw new ArgumentException("The 3 points should not be on the same line");
            this.origin = origin.Clone() as Vertex;
            this.normal = normal.CreateNormalize();
        }
              

        #endregion

        #region Helper Events

        public event EventHandler<PrimativeGeometryEventArgs> PlaneModified;
        protected virtual void OnPlaneModified(PrimativeGeometryEventArgs e)
        {
            if (PlaneModified != null)
                PlaneModified(this, e);
        }

        #endregion

        #region IPlane Implementation

        public Vector Normal
        {
            get { return normal; }
            set
            {
                normal = value;
                OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
            }
        }

        public Vertex Origin
        {
            get { return origin; }
            set
            {
                origin = value;
                OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
            }
        }
       
        public Vector XAxis
        {
            get
            {
                // An orthogonal vector is taken from the normal and, when its X part is almost
                // zero, replaced by normal cross it; its Z part is then dropped, so the axis lies
                // flat in world XY and is not normalised.
                var ret = normal.CreateOrthogonal();
                if (ret.X.IsAlmostZero())
                    ret = normal.CrossProduct(ret);
                ret.Z = 0.0;
                return ret;
            }
        }

        public Vector YAxis
        {
            get { return normal.CrossProduct(XAxis); }
        }

        public double DistanceFromOrigin()
        {
            // This is the d term of n·p + d = 0, the negated component of the origin along the
            // normal: origin (0,0,1) with normal (0,0,1) gives -1.
            return -origin.ToVector().DotProduct(normal);
        }

        public Vertex MirrorAbout(Vertex point)
        {
            // With normal (0,0,1) through (0,0,1), the point (2,3,5) projects to (2,3,1) at signed
            // distance 4, and stepping 4 back from the projection gives (2,3,-3).
            var pointProjection = Project(point);
            var distanceToPlane = SignedDistanceTo(point);
            // Steps back from the projection along the unit normal by the signed distance.
            return pointProjection - Normal.CreateNormalize() * distanceToPlane;
        }

        /// <summary>
        /// Projects a point onto the plane along vector
        /// </summary>
        /// <param name="point">The location of the point to project</param>
        /// <param name="projectionDirection">The direction to project along</param>
        /// <returns>The location of the projected point on the plane</returns>
        public Vertex Project(Vertex point, Vector projectionDirection = null)
        {
            if (projectionDirection == null)
                projectionDirection = Normal;
            // n·point + d is the point's offset times the normal's length; dividing by n·direction
            // gives the step along the direction to the plane, and a direction parallel to the
            // plane makes that divisor zero. Normal (0,0,1) through (0,0,1) takes (2,3,5) to
            // (2,3,1).
            var numerator = normal.DotProduct(point) + DistanceFromOrigin();
            var normalProjection = normal.DotProduct(projectionDirection);
            var scale = numerator / normalProjection;
            var projection = projectionDirection * scale;
            return point - projection;
        }

        public double ProjectAlong(Vertex point, Vector vector)
        {
            // Signed length from the origin to the point along vector's direction; b is one for a
            // unit vector.
            var unitvec = vector.CreateNormalize();
            var a = -unitvec.DotProduct(new Vector(point, origin));
            var b = unitvec.DotProduct(unitvec);
            return a / b;
        }

        public Vertex ClosestPoint(Vertex point, Vector alignment)
        {
            var ret = new Vertex();
            // The alignment vector is used as the local X axis; local Y is the negated alignment x
            // normal. A copy of the point is moved, so the caller's vertex stays as it was.
            point = point.CloneVertex();
            var xVector = alignment;
            var yVector = alignment.CrossProduct(normal);
            yVector.ScaleBy(-1);
            // The three numbers are true local coordinates only when alignment is square to the
            // normal; none of the axes need unit length, since ProjectAlong normalises.
            ret.Z = this.ProjectAlong(point, normal);

            var zVect = new Vector(normal.X, normal.Y, normal.Z);
            zVect.Normalize();
            zVect.ScaleBy(ret.Z);
            point.Move(zVect);

            ret.Y = ProjectAlong(point, yVector);

            var yVect = new Vector(yVector.X, yVector.Y, yVector.Z);
            yVect.Normalize();
            yVect.ScaleBy(ret.Y);
            point.Move(yVect);

            ret.X = ProjectAlong(point, xVector);
            return ret;
        }

        public double SignedDistanceTo(Vertex point)
        {
            var pointOnPlane = Project(point);
            var pointToPointOnPlane = pointOnPlane.VectorTo(point);
            // Positive on the side the normal points to, and a true length because the normal is
            // made unit.
            return pointToPointOnPlane.DotProduct(Normal.CreateNormalize());
        }

        public double DistanceTo(Vertex point)
        {
            return Math.Abs(SignedDistanceTo(point));
        }

        #endregion

        #region Implementation of AGeometry

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            normal.Convert(from, to);
            origin.Convert(from, to);
        }

        public override AGeometry Clone()
        {
            return new Plane(normal.Clone() as Vector, origin.Clone() as Vertex);
        }

		public override void MirrorAbout(Plane plane)
        {
            normal.MirrorAbout(plane);
            origin.MirrorAbout(plane);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Reflection));
        }

		public override void Move(Vector vector)
		{
			origin.Move(vector);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		public override void ProjectOn(Plane plane)
		{
			// Takes copies of the other plane's normal and origin, so that plane is left unchanged.
			normal = plane.Normal.Clone() as Vector;
			origin = plane.Origin.Clone() as Vertex;
			normal.Normalize();
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		public override void Rotate(Vector aboutVector, AngularUnit angle)
		{
			normal.Rotate(aboutVector, angle);
			origin.Rotate(aboutVector, angle);
			normal.Normalize();
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
        }

		public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
		{
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
        }

		public override bool Equals(AGeometry geom, Vector tolerance = null)
		{
			if (geom is Plane)
			{
				var plane = geom as Plane;
                if (tolerance == null)
                    tolerance = new Vector(Utilities.DoubleComp, Utilities.DoubleComp, Utilities.DoubleComp);
                // Both normal and origin must match, so the same plane described through a
                // different origin point or an opposite normal is not equal.
                return normal.Equals(plane.Normal, tolerance) && origin.Equals(plane.Origin, tolerance);
			}
			return false;
		}

        #endregion
	}
}
