using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
	/// <summary>
	/// Represents a geometric construct that can have multiple loops - exterior and interior.
	/// </summary>
	[Serializable]
	public class Profile : AGeometryCollection<Loop>
    {
        public string Name;
        public string Type;
        public string Catalog;

        public Profile()
        {
			// geoms is the backing list of the base collection. This class keeps its loops there.
			geoms = new List<Loop>();
        }

		/// <summary>
		/// This is a Obsolete property, this class is just a list now
		/// </summary>
		/// <value>The loops.</value>
		[Obsolete("This class just is the list now.")]
        public IList<Loop> Loops
        {
            get { return geoms; }
            set { geoms = value; }
        }

        public Vertex GetCentroid()
        {
            // Uses only the first loop and ignores any further loops. An empty profile gives the
            // origin.
            if (this.Count == 0)
            {
                return new Vertex(0,0,0);
            }
            return this[0].GetCentroid();
        }

        public BoundingBox GetBoundingBox()
        {
            // Only the first loop is used here as well. An empty profile gives a default box.
            if (this.Count == 0)
                return new BoundingBox();
            return this[0].GetBoundingBox();
        }

        public override AGeometry Clone()
        {
			var clone = new Profile { Name = Name, Type = Type, Catalog = Catalog };
			// Each loop is cloned rather than shared with this profile.
			foreach (var geom in this)
				clone.Add(geom.Clone() as Loop);
            return clone;
        }

		public override bool Equals(AGeometry geometry, Vector vector)
		{
			// Exact type match. Name and Type must match, Catalog is not compared, and loops are
			// compared in order.
			if (geometry.GetType() == typeof(Profile))
			{
				Profile p = (Profile)geometry;
				if (p.Count != this.Count)
					return false;
				if (p.Name != this.Name || p.Type != this.Type)
					return false;

				for(int i = 0, cnt = this.Count; i < cnt; i++)
				{
					if (!this[i].Equals(p[i], vector))
						return false;
				}
				return true;//all the same yay!
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return Name + ":" + Type;
		}

    }

	/// <summary>
	/// Spline.
	/// </summary>
	/// <seealso cref="CORE.Library.Geometries.ACurve"/>
	[Serializable]
    [Obsolete("Use Specific Beizer or Nurbs Curve")]
    public class Spline : ACurve
    {
        /// <summary>
        /// Parallel lists: the point and the weight at the same index belong together.
        /// </summary>
        List<Vertex> InternalPoints;
        List<double> Weights;

		/// <summary>
		/// Gets the start point.
		/// </summary>
		/// <returns>The start point.</returns>
		public override Vertex GetStartPoint()
        {
            // Throws when the spline has no points.
            return InternalPoints.First();
        }

		/// <summary>
		/// Returns the spline's centroid by calling the getCentroid in the Utilities.
		/// </summary>
		/// <returns>The centroid.</returns>
		public Vertex GetCentroid()
        {
            // Treats the control points as a closed polygon in XY and ignores the weights.
            return Utilities.GetCentroid(InternalPoints);
        }

		public override bool Equals(AGeometry geometry, Vector tolerance)
		{
			if (geometry.GetType() == typeof(Spline))
			{
				Spline s = (Spline)geometry;
				if (s.InternalPoints.Count != this.InternalPoints.Count)
					return false;
				for (int cnt = s.InternalPoints.Count, i = 0; i < cnt; i++)
				{
					if (!this.InternalPoints[i].Equals(s.InternalPoints[i], tolerance))
						return false;
					// Points are compared with tolerance, but weights are compared exactly.
					if (this.Weights[i] != s.Weights[i])
						return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CORE.Library.Geometries.Spline"/> class.
		/// </summary>
		public Spline()
        {
            InternalPoints = new List<Vertex>();
            Weights = new List<double>();
        }

		/// <summary>
		/// Adds the point.
		/// </summary>
		/// <param name="point">Point.</param>
		/// <param name="weight">Weight.</param>
		public void AddPoint(Vertex point, double weight)
        {
            // Adding to both lists together keeps them the same length.
            InternalPoints.Add(point);
            Weights.Add(weight);
        }

		/// <summary>
		/// Removes the point at.
		/// </summary>
		/// <param name="index">Index.</param>
		public void RemovePointAt(int index)
        {
            // Both lists are cut at the same index so points and weights stay aligned.
            InternalPoints.RemoveAt(index);
            Weights.RemoveAt(index);
        }

		/// <summary>
		/// Points at.
		/// </summary>
		/// <returns>The at.</returns>
		/// <param name="index">Index.</param>
		public System.Tuple<Vertex, double> PointAt(int index)
        {
            return new System.Tuple<Vertex, double>(InternalPoints[index], Weights[index]);
        }

		/// <summary>
		/// Gets the points.
		/// </summary>
		/// <value>The points.</value>
		public List<Vertex> Points
        {
            // Returns the live list. Adding or removing through it leaves Weights out of step.
            get { return InternalPoints; }
        }

    }
}
