using System.Collections.Generic;

namespace CORE.Library.Geometries.Comparers
{
	public class VertexComparer : IComparer<Vertex>
	{
		/// <summary>
		/// compares the X, Y and Z coordinates of the two vertices
		/// </summary>
		/// <param name="x">the first Vertex to compare</param>
		/// <param name="y">the second Vertex to compare</param>
		/// <returns>
		/// zero when the two vertices are equal.
		/// a negative number when the first vertex has a xyz coordinate that is lower (smaller x, or smaller y when x is equal, or smaller z when x and y are equal).
		/// a positive number when the first vertex has a xyz coordinate that is higher (higher x, or higher y when x is equal, or higher z when x and y are equal).
		/// </returns>
		public int Compare(Vertex x, Vertex y)
		{
			// see if the vertices are null
			if ((x == null) && (y == null)) return 0; // vertices are equal
			// Null sorts before any vertex.
			if (x == null) return -1;  // the first vertex is null, the second is not
			if (y == null) return 1;   // the first vertex is not null, but the second is

			// both vertices are not null
			int comparison;

			// Exact comparison without tolerance, so nearly equal coordinates still give a strict
			// order.
			comparison = x.X.CompareTo(y.X);
			if (comparison != 0) { // x coordinates are different
				return comparison;
			}

			comparison = x.Y.CompareTo(y.Y);
			if (comparison != 0) { // y coordinates are different
				return comparison;
			}

			return x.Z.CompareTo(y.Z);
		}

		/// <summary>
		/// Not part of IComparer; this simply passes through to the vertex's own hash.
		/// </summary>
		public int GetHashCode(Vertex obj)
		{
			return obj.GetHashCode();
		}
	}
}
