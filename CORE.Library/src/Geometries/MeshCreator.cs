/*
 * Builds a sphere mesh around a center. It makes rings of N vertices at the M−1 interior polar
 * angles, two triangles per quad between adjacent rings, then a triangle fan at each pole. Faces
 * refer to vertices by order of addition, so ring m, point n sits at index (m−1)*N + n, and the
 * two pole vertices come after all the rings.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
	public static class MeshCreator
	{
		public static Mesh CreateSphere(Vertex center, double r, int M, int N)
		{
			Mesh sphere = new Mesh();

			Plane plane = Plane.ZBasis;
			plane.Origin = center;

			// Offset from the world origin, added to each point to move it around center.
			Vector cVect = center - new Vertex();

			List<Vertex> tempVertices = new List<Vertex>();

			Vertex[,] vMatrix = new Vertex[M + 1, N];

			#region "ITERATE THROUGH THEPHI AND THETA TO ACCUMULATE THE MIDDLE VERTICES"
			for (int m = 1; m < M; m++)
			{
				for (int n = 0; n < N; n++)
				{
					if (!(m == 0 && n > 0))
					{
						if (!(m == M && n > 0))
						{
							// Polar angle πm/M steps between the poles, and azimuth 2πn/N goes
							// round; M=4, N=8, m=2, n=0 gives (r,0,0) before the offset.
							double x = r * Math.Sin(Math.PI * m / M) * Math.Cos(2 * Math.PI * n / N);
							double y = r * Math.Sin(Math.PI * m / M) * Math.Sin(2 * Math.PI * n / N);
							double z = r * Math.Cos(Math.PI * m / M);

							Vertex p = new Vertex(x, y, z);
							p += cVect;

							sphere.AddVertex(p);

							vMatrix[m, n] = p;

							tempVertices.Add(p);
						}
					}
				}
			}
			#endregion

			#region "ITERATE THROUGH THE LOOP TO CREATE THE MIDDLE FACES"

			int Mit = M - 1;
			int Nit = N;

			// M−2 bands each join ring i to ring i+1; j = N−1 wraps to 0 to close the band.
			for (int i = 0; i < Mit - 1; i++)
			{

				int n1 = i * Nit;
				int n2 = (i + 1) * Nit;
				for (int j = 0; j < Nit; j++)
				{
					int n3a = j;
					int n3b = j + 1;

					if (j == Nit - 1)
					{
						n3b = 0;
					}

					int a = n1 + n3a;
					int b = n1 + n3b;

					int c = n2 + n3a;
					int d = n2 + n3b;

					// Wound as the caps below, so every face faces outward.
					MeshFace f1 = new MeshFace(a, d, b);
					MeshFace f2 = new MeshFace(a, c, d);

					sphere.AddFace(f1);
					sphere.AddFace(f2);
				}
			}
			#endregion

			#region "CAP AND FACE FOR MIN AND MAX DEGREES"

			Vertex bcap = plane.Origin + r * plane.Normal;
			Vertex tcap = plane.Origin - r * plane.Normal;

			sphere.AddVertex(bcap);
			int si = sphere.Vertices.Count - 1;

			sphere.AddVertex(tcap);
			int ei = sphere.Vertices.Count - 1;

			// The first fan joins pole si to the first ring, indices 0..N−1.
			for (int i = 0; i < N; i++)
			{
				int next = i + 1;

				if (i == N - 1)
				{
					next = 0;
				}

				MeshFace f = new MeshFace(si, i, next);
				sphere.AddFace(f);
			}

			for (int i = 0; i < N; i++)
			{
				// (M−2)*N is the first index of the last ring; M=4, N=8 gives 16..23, and b wraps
				// back to 16 at i=7.
				int a = (M - 2) * Nit + i;
				int b = a + 1;

				if (i == N - 1)
				{
					b = (M - 2) * Nit + 0;
				}

				// b comes before a here, the reverse of the first fan's order, because this pole
				// closes the other end.
				MeshFace f = new MeshFace(ei, b, a);
				sphere.AddFace(f);
			}
			#endregion

			return sphere;
		}
	}
}
