/*
 * A triangle given as three indices into a mesh's vertex list; CloneFace copies those indices into
 * a new face.
 */
using System;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class MeshFace
	{
		public int A { get; set; }
		public int B { get; set; }
		public int C { get; set; }

		public MeshFace(int a, int b, int c)
		{
			A = a;
			B = b;
			C = c;
		}

		public MeshFace CloneFace()
		{
			return new MeshFace(A, B, C);
		}
	}
}
