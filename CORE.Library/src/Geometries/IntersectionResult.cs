/*
 * Holds one intersection vertex, set at construction and read through Point.
 */
using System;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class IntersectionResult
	{
		private Vertex point;

		public IntersectionResult(Vertex point)
		{
			this.point = point;
		}

		public Vertex Point
		{
			get
			{
				return this.point;
			}
		}
	}
}
