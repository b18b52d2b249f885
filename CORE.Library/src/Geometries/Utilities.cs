using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Numerics;

namespace CORE.Library.Geometries
{
	/// <summary>
	/// Holds geometric utilities for things like geometric comparision values.
	/// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Default per-axis tolerance of 1e-7 for Vertex.Equals when no tolerance is given, and for
        /// the height test in DoPointsDescribeAnOrientedBrace.
        /// </summary>
        public static double DoubleComp
        {
            get { return 0.0000001; }
        }

		/// <summary>
		/// Converts degrees to radians.
		/// </summary>
		/// <param name="deg">Angle in degrees</param>
		/// <returns>Angle in radians</returns>
		public static double DegreesToRadians(double deg)
        {
            // For example, 90 degrees gives 90 * PI / 180 = PI / 2, about 1.5708.
            return deg * Math.PI / 180.0;
        }

		/// <summary>
		/// Converts radians to degrees.
		/// </summary>
		/// <param name="rad">Angle in radians</param>
		/// <returns>Angle in degrees</returns>
		public static double RadiansToDegrees(double rad)
        {
			return rad * 180.0 / Math.PI;
        }

		/// <summary>
		/// Will take an angle and add 2PI to it once if it is negative.
		/// </summary>
		/// <param name="angle">the angle to add.</param>
		/// <returns>The angle, or the angle plus 2PI if it was negative</returns>
        public static double NormalizeAngle(double angle)
        {
            // Adds 2PI only once, so an input below -2PI stays negative: -7 becomes about -0.717.
            if (angle < 0)
                angle += Math.PI * 2;
            return angle;
        }

		/// <summary>
		/// Angle in XY plane using atan2 in radians (0-6.28)
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		public static double AngleBetweenPointsXYInRadians(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsXY(p1, p2, true);
        }

        /// <summary>
        /// Given three vertices the turn described by them in the XY plane will be calculated as the sum of the
        ///     edge terms (x2 - x1) * (y2 + y1) of the two segments between the points.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <returns>
        /// positive value for a clockwise turn described by the points
        /// </returns>
        public static double ClockTurnDescribedByPoints(Vertex p1, Vertex p2, Vertex p3)
        {
            // These are two shoelace edge terms without the closing edge. For (0,0), (1,1), (2,0)
            // the result is 1*1 + 1*1 = 2, which is positive, so the turn is clockwise with Y
            // pointing up.
            return (p2.X - p1.X) * (p2.Y + p1.Y) + (p3.X - p2.X) * (p3.Y + p2.Y);
        }

        /// <summary>
        /// Compares the 2D cross product of (p3 - p2) and (p3 - p1) against the tolerance. With the
        /// default tolerance of 0 the test is strict, so collinear points give false.
        /// </summary>
        public static bool AreDescribingClockwiseTurnIn2D(Vertex p1, Vertex p2, Vertex p3, double turnTolerance = 0)
        {
            var ba = p3 - p2;
            var ba2 = p3 - p1;
            return (ba.ToVector().CrossProduct2D(ba2.ToVector())) > turnTolerance;
        }

		/// <summary>
		/// Angle in XY plane using atan2 in degrees (0-360)
		/// </summary>
		public static double AngleBetweenPointsXYInDegrees(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsXY(p1, p2, false);
        }

        private static double AngleBetweenPointsXY(Vertex p1, Vertex p2, bool radians)
        {
            // Atan2 returns values in (-PI, PI] measured from +X toward +Y.
            double ang = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
            // An angle of exactly 0 also becomes 2PI, so the range is (0, 2PI]. A point due +X of
            // p1, or equal to p1, gives 2PI or 360 rather than 0.
            ang = ang > 0 ? ang : ang + 2 * Math.PI; // stops overlap
            if (!radians)
                return RadiansToDegrees(ang);
            return ang;
        }

		/// <summary>
		/// Angle in XZ plane using atan2 in radians (0-6.28)
		/// </summary>
		public static double AngleBetweenPointsXZInRadians(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsXZ(p1, p2, true);
        }

		/// <summary>
		/// Angle in XZ plane using atan2 in degrees (0-360)
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static double AngleBetweenPointsXZInDegrees(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsXZ(p1, p2, false);
        }

        private static double AngleBetweenPointsXZ(Vertex p1, Vertex p2, bool radians)
        {
            // Same as the XY case, with Z as the vertical axis. A result of 0 becomes 2PI here
            // too.
            double ang = Math.Atan2(p2.Z - p1.Z, p2.X - p1.X);
            ang = ang > 0 ? ang : ang + 2 * Math.PI; // stops overlap
            if (!radians)
                return RadiansToDegrees(ang);
            return ang;
        }

		/// <summary>
		/// Angle in YZ plane using atan2 in radians (0-6.28)
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static double AngleBetweenPointsYZInRadians(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsYZ(p1, p2, true);
        }

		/// <summary>
		/// Angle in YZ plane using atan2 in degrees (0-360)
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static double AngleBetweenPointsYZInDegrees(Vertex p1, Vertex p2)
        {
            return AngleBetweenPointsYZ(p1, p2, false);
        }

        private static double AngleBetweenPointsYZ(Vertex p1, Vertex p2, bool radians)
        {
            // Y is the horizontal axis here and Z the vertical one. A result of 0 becomes 2PI.
            double ang = Math.Atan2(p2.Z - p1.Z, p2.Y - p1.Y);
            ang = ang > 0 ? ang : ang + 2 * Math.PI; // stops overlap
            if (!radians)
                return RadiansToDegrees(ang);
            return ang;
        }

        /// <summary>
        /// The angle of the vector around the zaxis.
        /// </summary>
        /// <returns>The angle</returns>
        /// <param name="range0ToPi">If set to <c>true</c> range0 to pi focuses the result into an angle between 0 and Pi.</param>
        /// <param name="range0ToTau">If set to <c>true</c> range0 to tau focuses the result into an angle between 0 and Tau.</param>
        /// <param name="radians">If set to <c>true</c> radians puts the result into radians.</param>
        public static double AngleOfVector(Vector v, bool range0ToPi = false, bool range0ToTau = false, bool radians = true)
        {
            // If both flags are set, range0ToPi wins. With neither flag set, the result stays in
            // (-PI, PI].
            double angle = Math.Atan2(v.Y, v.X);
            if (range0ToPi)
            {
                // Folds opposite directions onto the same angle. (-1,-1) gives -3PI/4, which
                // becomes PI/4. The loop runs at most once because Atan2 is never below -PI.
                while (angle < 0)
                    angle += Math.PI;
            }
            else if (range0ToTau)
            {
                 // As in the XY helpers, 0 maps to 2PI, so the range is (0, 2PI].
                 angle = angle > 0 ? angle : angle + 2 * Math.PI; // stops overlap
            }
            if (!radians)
                return RadiansToDegrees(angle);
            return angle;
        }

		/// <summary>
		/// Checks that the curve is relatively vertical 
		/// </summary>
		/// <param name="crv">Checks the curve</param>
		/// <returns></returns>
		public static bool IsCurveRelativelyVertical(ACurve crv)
        {
            return Utilities.ArePointsRelativelyVertical(crv.Start, crv.End);
        }

		/// <summary>
		/// Are two points relatively vertical.
		/// </summary>
		/// <param name="startPt">A </param>
		/// <param name="endPt"></param>
		/// <returns></returns>
		public static bool ArePointsRelativelyVertical(Vertex startPt, Vertex endPt)
        {
            // The horizontal run must be under half the 3D length, which means the segment is
            // within 30 degrees of vertical. Coincident points give 0 < 0, which is false.
            return DistanceXY(startPt, endPt) < startPt.DistanceTo(endPt) / 2;
        }

		/// <summary>
		/// Distances the xy.
		/// </summary>
		/// <param name="p1">The point.</param>
		/// <param name="p2">The p2.</param>
		/// <returns></returns>
		public static double DistanceXY(Vertex p1, Vertex p2)
        {
            // Z is ignored. For example, (0,0,5) to (3,4,0) gives 5.
            return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }

		// Should be accurate to +- area all vertices should lay on the same plane
		// Should only be used for relative comparisions

		/// <summary>
		/// Returns XY area. This method should be accurate to +- area* all vertices should lay on the same plane.
		/// Should only be used for relative comparisions.
		/// </summary>
		/// <returns>The XY area.</returns>
		/// <param name="pts">Points</param>
		public static double AreaXY(List<Vertex> pts)
        {
            // Shoelace sum with a wrap-around index so the closing edge is included. Z is ignored,
            // and an empty list gives 0. The unit square (0,0), (1,0), (1,1), (0,1) sums to 2, and
            // 2 / 2 = 1.
            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                int j = (i + 1) % pts.Count;
                area += pts[i].X * pts[j].Y;
                area -= pts[i].Y * pts[j].X;
            }
            area /= 2;
            // The absolute value drops the orientation, so clockwise and counter-clockwise input
            // give the same area.
            return (area < 0 ? -area : area);
        }

		/// <summary>
		/// Area defined by three points assuming a flat plane
		/// </summary>
		/// <returns>The area.</returns>
		/// <param name="p1">The point.</param>
		/// <param name="p2">The second point.</param>
		/// <param name="p3">The third point.</param>
		public static double Area3D(Vertex p1, Vertex p2, Vertex p3)
        {
            Vector d1 = p1.VectorTo(p2);
            Vector d2 = p1.VectorTo(p3);
            // Half the cross product magnitude is the triangle area, and collinear points give 0.
            // For (0,0,0), (2,0,0), (0,2,0) the cross product is (0,0,4), which gives an area of
            // 2.
            return d1.CrossProduct(d2).Magnitude / 2;
        }

		/// <summary>
		/// Middle location of two points
		/// </summary>
		/// <returns>The point.</returns>
		public static Vertex MidPoint(Vertex v1, Vertex v2)
        {
            return new Vertex((v1.X + v2.X) / 2, (v1.Y + v2.Y) / 2, (v1.Z + v2.Z) / 2);
        }

		/// <summary>
		/// Returns the average vertex of a list of vertices
		/// </summary>
		/// <param name="vertices">Vertices.</param>
		public static Vertex GetAverageVertex(IList<Vertex> vertices)
        {
            // An empty list returns the origin instead of dividing by a zero count.
            if (vertices.Count == 0)
                return new Vertex(0,0,0);
            double[] values = new double[3];
            foreach (var v in vertices)
            {
                values[0] += v.X;
                values[1] += v.Y;
                values[2] += v.Z;
            }
            for (int i = 0; i < 3; i++) values[i] /= vertices.Count;
            return new Vertex(values[0], values[1], values[2]);
        }

		/// <summary>
		/// Gets the centroid of the given vertices / polygon
		/// </summary>
		/// <returns>The centroid.</returns>
		/// <param name="vertices">Vertices.</param>
		public static Vertex GetCentroid(IList<Vertex> vertices)
        {
            // http://stackoverflow.com/questions/2792443/finding-the-centroid-of-a-polygon
            Vertex centroid = new Vertex(0,0,0);
            int count = vertices.Count;
            double area = 0;
            double x1 = 0, y1 = 0, x2, y2, subArea;
            int i = 0;
            // Stops one short so that i is Count - 1 afterwards. The closing edge from the last
            // point back to the first is added below. An empty list throws on that index.
            for (i = 0; i < count - 1; i++)
            {
                x1 = vertices[i].X;
                y1 = vertices[i].Y;
                x2 = vertices[i + 1].X;
                y2 = vertices[i + 1].Y;
                subArea = x1 * y2 - x2 * y1;
                area += subArea;
                centroid.X += (x1 + x2) * subArea;
                centroid.Y += (y1 + y2) * subArea;
            }
            x1 = vertices[i].X;
            y1 = vertices[i].Y;
            x2 = vertices[0].X;
            y2 = vertices[0].Y;
            subArea = x1 * y2 - x2 * y1;
            area += subArea;
            centroid.X += (x1 + x2) * subArea;
            centroid.Y += (y1 + y2) * subArea;
            // Signed area: its sign cancels in the divisions, so either winding gives the same
            // centroid. A zero-area input divides by zero. Z stays 0. For the unit square the
            // result is (0.5, 0.5).
            area *= 0.5;
            centroid.X /= 6 * area;
            centroid.Y /= 6 * area;
            return centroid;
        }

		/// <summary>
		/// Determines whether or not two endpoints describe the opposite end of a beam 
		/// </summary>
		/// <returns><c>true</c> if these instance do end points describe an oriented beam the specified strPt endPt offSet; otherwise, <c>false</c>.</returns>
		/// <param name="strPt">String point.</param>
		/// <param name="endPt">End point.</param>
		/// <param name="offSet">Off set.</param>
		public static bool DoEndPointsDescribeAnOrientedBeam(Vertex strPt, Vertex endPt, double offSet = 0)
        {
            // Bounds can run past 2PI while the angle stays in [0, 2PI), so no wrap-around occurs.
            // An offset of PI only matches [3PI/2, 2PI).
            double lowerBound = Math.PI / 2 + offSet;
            double upperBound = Math.PI * 3 / 2 + offSet;
            return IsXYAngleBetweenVerticesInsideGivenBounds(strPt, endPt, lowerBound, upperBound);
        }

		/// <summary>
		/// Determines whether or not two points describe in the XY plane a endpoints desctibe an oriented beam 
		/// </summary>
		/// <returns><c>true</c> if is XY angle between vertices inside given bounds the specified p1 p2 lowerBoundRadians upperBoundRadians; otherwise, <c>false</c>.</returns>
		/// <param name="p1">P1.</param>
		/// <param name="p2">P2.</param>
		/// <param name="lowerBoundRadians">Lower bound radians.</param>
		/// <param name="upperBoundRadians">Upper bound radians.</param>
		public static bool IsXYAngleBetweenVerticesInsideGivenBounds(Vertex p1, Vertex p2, double lowerBoundRadians, double upperBoundRadians)
        {
            // Measures the direction from p2 to p1, which is the reverse order of
            // AngleBetweenPointsXY. Here 0 stays 0.
            double angle = Math.Atan2(p1.Y - p2.Y, p1.X - p2.X);
            angle = angle < 0 ? angle + (Math.PI * 2) : angle;
            // The lower bound is inclusive and the upper bound exclusive.
            return angle >= lowerBoundRadians && angle < upperBoundRadians;
        }

		/// <summary>
		/// Determines whether or not two endpoints describe the opposite end of a brace 
		/// </summary>
		/// <returns><c>true</c> if these instance do end points describe on oriented brace the specified strPt endPt; otherwise, <c>false</c>.</returns>
		/// <param name="strPt">String point.</param>
		/// <param name="endPt">End point.</param>
		public static bool DoEndPointsDescribeAnOrientedBrace(Vertex strPt, Vertex endPt)
        {
            // True when the start is lower than the end or at the same height within IsAlmostZero.
            return strPt.Z < endPt.Z || (strPt.Z - endPt.Z).IsAlmostZero();
        }

		/// <summary>
		/// Determines whether or not two endpoints describe the opposite end of a brace  in the xz plane
		/// </summary>
		/// <returns><c>true</c> if these instance do end points describe on oriented brace the specified p1 p2; otherwise, <c>false</c>.</returns>
		/// <param name="p1">P1.</param>
		/// <param name="p2">P2.</param>
		public static bool DoPointsDescribeAnOrientedBrace(Vertex p1, Vertex p2)
        {
            // Same height test, using DoubleComp as the tolerance.
            return p1.Z < p2.Z || Math.Abs(p1.Z - p2.Z) < Utilities.DoubleComp;
        }
	}

	/// <summary>
	/// Polygon.
	/// </summary>
	[Serializable]
	public class Polygon
	{
		/// <summary>
		/// Public fields. The default constructor leaves both lists empty, and nothing keeps
		/// Indices in step with Points.
		/// </summary>
		public List<Vertex> Points = new List<Vertex>();
		public List<int> Indices = new List<int>();

		public Polygon()
		{

		}
		/// <param name="ControlPoints">Control points.</param>
		public Polygon(List<Vertex> ControlPoints)
		{
			// Stores the caller's list itself, so later changes to it show up here. Null input
			// throws on the Count below.
			Points = ControlPoints;
			// For example, 4 points give the indices 0, 1, 2, 3.
			Indices = Enumerable.Range(0, Points.Count).ToList();
		}
	}
}
