/*
 * A 4x4 homogeneous matrix whose first three columns hold the x, y and z axes and whose last
 * column holds the origin. Transform turns a vertex or vector into a four-row column with
 * CreateColumn4Matrix and multiplies it by this matrix. It then writes the first three rows back
 * into the same object.
 */
using System;
using CORE.Library.Numerics;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class CoordinateSystem : NumericalMatrix
	{
		public static CoordinateSystem Rotation(Vector aboutVector, AngularUnit angle)
		{
			Vector vec = aboutVector.CreateNormalize();
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			NumericalMatrix submat = Matrix3D.RotationAroundArbitraryVectorMatrix(vec, angle);

			mat.SetSubMatrix(0, 3, 0, 3, submat);
			// The 1 at [3,3] completes the homogeneous matrix around the 3x3 rotation set just
			// above.
			mat[3, 3] = 1.0;

			return new CoordinateSystem(mat);
		}

		/// <summary>
		/// Default coordinate system.
		/// </summary>
		public CoordinateSystem() : this(new Vertex(), Vector.XBasis, Vector.YBasis, Vector.ZBasis) { }

		public CoordinateSystem(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis) : base(4, 4)
		{
			SetColumn(0, new double[] { xAxis.X, xAxis.Y, xAxis.Z, 0.0 });
			SetColumn(1, new double[] { yAxis.X, yAxis.Y, yAxis.Z, 0.0 });
			SetColumn(2, new double[] { zAxis.X, zAxis.Y, zAxis.Z, 0.0 });
			// The 1.0 in the last row lets a point column with a fourth-row 1 pick up the origin
			// as a translation.
			SetColumn(3, new double[] { origin.X, origin.Y, origin.Z, 1.0 });
		}

		public CoordinateSystem(NumericalMatrix matrix) : base(matrix) { }

		/// <summary>
		/// Changes v in place rather than returning a new vertex.
		/// </summary>
		public void Transform(Vertex v)
		{
			NumericalMatrix vert = CreateMultiply(v.CreateColumn4Matrix());

			v.X = vert[0, 0];
			v.Y = vert[1, 0];
			v.Z = vert[2, 0];
		}

		public void Transform(Vector v)
		{
			NumericalMatrix vert = CreateMultiply(v.CreateColumn4Matrix());

			v.X = vert[0, 0];
			v.Y = vert[1, 0];
			v.Z = vert[2, 0];
		}
	}
}
