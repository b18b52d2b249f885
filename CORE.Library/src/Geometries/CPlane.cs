/*
 * Models a plane as an origin and two in-plane axes, with the normal taken as x cross y.
 * BaseCrossProduct keeps y square to x whenever an axis is set or derived. ClosestPoint turns a
 * world point into local coordinates along x, y and the normal, Evaluate turns them back, and
 * MirrorAbout(Vertex) chains the two. Each mutating operation raises PlaneModified after changing
 * the fields.
 */
using System;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	[Serializable]
	public class CPlane : AGeometry
	{
		private Vertex origin;
        private Vector xAxis;
		private Vector yAxis;

        /// <summary>
        /// Each access builds a new plane, so callers may change the result freely; with Normal as
        /// x cross y, XZPlane's normal is (0, -1, 0) and YZPlane's is (1, 0, 0).
        /// </summary>
        public static CPlane XYPlane { get { return new CPlane(new Vertex(0.0, 0.0, 0.0), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0)); } }
        public static CPlane XZPlane { get { return new CPlane(new Vertex(0.0, 0.0, 0.0), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 0.0, 1.0)); } }
        public static CPlane YZPlane { get { return new CPlane(new Vertex(0.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0), new Vector(0.0, 0.0, 1.0)); } }

        public CPlane()
		{
			this.origin = new Vertex();
			xAxis = Vector.XBasis;
			yAxis = Vector.YBasis;
		}

		/// <summary>
		/// The given y only supplies a side and a length: it is turned square to x within their
		/// shared plane, so x (1,0,0) with y (1,1,0) gives a y axis of (0, 1.414, 0).
		/// </summary>
		public CPlane(Vertex origin, Vector xVector, Vector yVector)
		{
			this.origin = origin.Clone() as Vertex;
			xAxis = xVector.Clone() as Vector;
			yAxis = BaseCrossProduct(xVector, yVector);
		}

		public CPlane(Vertex origin, Vertex xVertex, Vertex yVertex)
		{
			this.origin = origin.Clone() as Vertex;
			xAxis = new Vector(origin, xVertex);
			yAxis = BaseCrossProduct(xAxis, new Vector(origin, yVertex));
		}

		/// <summary>
		/// Builds unit axes from the normal alone: an orthogonal vector is taken and swapped for
		/// normal cross it when its X part is almost zero, and y is normal cross x, so x cross y
		/// gives back the unit normal.
		/// </summary>
		public CPlane(Vertex origin, Vector normal)
		{
			this.origin = origin.Clone() as Vertex;
			normal = normal.Clone() as Vector;
			normal.Normalize();
			var xVector = normal.CreateOrthogonal();
			if (xVector.X.IsAlmostZero())
				xVector = normal.CrossProduct(xVector);
			xVector.Normalize();
			xAxis = xVector;
			yAxis = normal.CrossProduct(xVector);
		}

		public event EventHandler<PrimativeGeometryEventArgs> PlaneModified;
		protected virtual void OnPlaneModified(PrimativeGeometryEventArgs e)
		{
			if (PlaneModified != null)
                PlaneModified(this, e);
		}

        /// <summary>
        /// Computed on each access, not stored; because the axes are kept square, its length is the
        /// product of the two axis lengths.
        /// </summary>
        public Vector Normal { get { return xAxis.CrossProduct(yAxis); } }

        public Vertex Origin { get { return origin; } set { origin = value; OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation)); } }
		/// <summary>
		/// Setting one axis re-squares the other against it, keeping the other's length, then
		/// raises Rotation.
		/// </summary>
		public Vector XAxis { get { return xAxis; } set { xAxis = value; yAxis = BaseCrossProduct(xAxis, yAxis); OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation)); } }
		public Vector YAxis { get { return yAxis; } set { yAxis = value; xAxis = BaseCrossProduct(yAxis, xAxis); OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation)); } }

        /// <summary>
        /// Returns the part of vectorB square to vectorA, rescaled to vectorB's full length: for A
        /// (1,0,0) and B (1,1,0), the unit A cross B is (0,0,1), crossing that with A gives
        /// (0,1,0), and rescaling gives (0, 1.414, 0).
        /// </summary>
        private Vector BaseCrossProduct(Vector vectorA, Vector vectorB)
		{
			var magnitude = vectorB.Magnitude;
			var normal = vectorA.CrossProduct(vectorB);
			normal.Normalize();
			var ret = normal.CrossProduct(vectorA);
			ret.Magnitude = magnitude;
			return ret;
		}

		public double DistanceFromOrigin()
		{
			return origin.ToVector().Magnitude;
		}

		public Vertex MirrorAbout(Vertex point)
		{
            // ClosestPoint gives local coordinates (x, y, distance along the normal); flipping
            // only the last and mapping back through Evaluate gives the mirror image, so on
            // XYPlane (2,3,5) becomes (2,3,-5).
            var closestPoint = ClosestPoint(point);
            return Evaluate(new Vertex(closestPoint.X, closestPoint.Y, -closestPoint.Z));
		}

		public Vertex Evaluate(Vertex UVW)
		{
			var xVector = XAxis.Clone() as Vector;
			var yVector = YAxis.Clone() as Vector;
			var zVector = Normal.Clone() as Vector;
			xVector.Magnitude = UVW.X;
			yVector.Magnitude = UVW.Y;
			zVector.Magnitude = UVW.Z;
			return Origin + xVector + yVector + zVector;
		}
        
        public Vertex Project(Vertex point, Vector projectionDirection = null)
        {
            if (projectionDirection == null)
                projectionDirection = Normal;
            // Line-plane intersection: the point's offset from the plane along the normal is
            // divided by the normal's component along the direction. With origin (0,0,1), normal
            // (0,0,1) and point (2,3,5) the scale is 4 and the result is (2,3,1). A direction
            // parallel to the plane makes the divisor zero.
            var numerator = Normal.DotProduct(point) - Normal.DotProduct(origin.ToVector());
            var normalProjection = Normal.DotProduct(projectionDirection);
            var scale = numerator / normalProjection;
            var projection = projectionDirection * scale;
            return point - projection;
        }

        public double ProjectAlong(Vertex point, Vector vector)
		{
            // Returns the signed length from the origin to the point along vector's direction,
            // since new Vector(point, origin) runs from point to origin and is negated; b is one
            // for a unit vector.
            var unitvec = vector.CreateNormalize();
            var a = -unitvec.DotProduct(new Vector(point, origin));
            var b = unitvec.DotProduct(unitvec);
            return a / b;
        }

		public Vertex ClosestPoint(Vertex point)
		{
			var ret = new Vertex();
			var xVector = XAxis.Clone() as Vector;
            var yVector = YAxis.Clone() as Vector;
            var zVector = Normal.Clone() as Vector;
			// Works in order Z, Y, X, moving a copy of the point after each step, so the caller's
			// vertex stays as it was.
			point = point.CloneVertex();
			// Because the normal, y and x axes are mutually square, moving the copy along one axis
			// leaves its components along the later axes unchanged; on XYPlane, (2,3,5) gives Z 5,
			// Y 3 and X 2.
			ret.Z = ProjectAlong(point, zVector);
			zVector.Normalize();
			zVector.ScaleBy(ret.Z);
            point.Move(zVector);
			ret.Y = ProjectAlong(point, yVector);
			yVector.Normalize();
			yVector.ScaleBy(ret.Y);
			point.Move(yVector);
			ret.X = ProjectAlong(point, xVector);
			return ret;
		}

		public double SignedDistanceTo(Vertex point)
        {
            var pointOnPlane = Project(point);
            var pointToPointOnPlane = pointOnPlane.VectorTo(point);
            // Positive when the point lies on the side the normal points to; the normal is made
            // unit so the result is a true length.
            return pointToPointOnPlane.DotProduct(Normal.CreateNormalize());
        }

		public double DistanceTo(Vertex point)
		{
			return Math.Abs(SignedDistanceTo(point));
		}

		#region Implementations of AGeometry

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            Normal.Convert(from, to);
            origin.Convert(from, to);
        }

        public override AGeometry Clone()
        {
            return new CPlane(origin.Clone() as Vertex, xAxis.Clone() as Vector, yAxis.Clone() as Vector);
        }

		public override void MirrorAbout(Plane Plane)
		{
			// The normal follows from the mirrored axes.
			xAxis.MirrorAbout(Plane);
			yAxis.MirrorAbout(Plane);
			origin.MirrorAbout(Plane);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Reflection));
		}

		public override void Move(Vector vector)
		{
			origin.Move(vector);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
		}

        public override void ProjectOn(Plane Plane)
		{
			// The origin and axes are projected; y is then set square to x again within the plane.
			origin.ProjectOn(Plane);
			xAxis.ProjectOn(Plane);
			yAxis.ProjectOn(Plane);
			yAxis = BaseCrossProduct(xAxis, yAxis);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		public override void Rotate(Vector aboutVector, AngularUnit angle)
		{
			origin.Rotate(aboutVector, angle);
			xAxis.Rotate(aboutVector, angle);
			yAxis.Rotate(aboutVector, angle);
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
        }

		public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
		{
            OnPlaneModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
        }

		public override bool Equals(AGeometry geom, Vector tolerance = null)
		{
			if (geom is CPlane)
			{
				var plane = geom as CPlane;
                if (tolerance == null)
                    tolerance = new Vector(Utilities.DoubleComp, Utilities.DoubleComp, Utilities.DoubleComp);
				// Origin and both axes must all match, so two planes that coincide but have turned
				// or rescaled axes are not equal.
				return Origin.Equals(plane.Origin, tolerance) && XAxis.Equals(plane.XAxis, tolerance) && YAxis.Equals(plane.YAxis, tolerance);
			}
			return false;
		}

        #endregion

    }
}
