using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CORE.Library.Geometries
{
	/// <summary>
	/// Acts as a wrapper for polyline geometry.
	/// </summary>
	[Serializable()]
	public class PLine : Coordinates
	{
		/// <summary>
		/// Points is the inherited list itself, so setting it replaces that list.
		/// </summary>
		public PLine()
		{
			this.geoms = new List<Vertex>();
		}

		[Obsolete("This class just is the list now.")]
		public IList<Vertex> Points
		{
			set { geoms = value; }
			get { return geoms; }
		}
	}
}
