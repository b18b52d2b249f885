/*
 * Builds transformation matrices. Scaling, translation and reflection across a coordinate plane
 * come back as 4x4 homogeneous matrices. Rotations about the x, y or z axis, or about any vector,
 * come back as 3x3 matrices. Each rotation builder uses the AngularUnit's value as is when its
 * Name is "Radian", and otherwise converts it from degrees, so any other unit is read as degrees.
 * CoordinateSystem.Rotation places the arbitrary-axis 3x3 result inside a 4x4 matrix.
 */
using System;
using CORE.Library.Numerics;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	public static class Matrix3D
	{
		/// <summary>
		/// The components of v lie on the diagonal; v = (2,1,1) doubles x only.
		/// </summary>
		public static NumericalMatrix ScaleMatrix(Vector v)
		{
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			mat.SetRow(0, new double[] { v.X, 0.0, 0.0, 0.0 });
			mat.SetRow(1, new double[] { 0.0, v.Y, 0.0, 0.0 });
			mat.SetRow(2, new double[] { 0.0, 0.0, v.Z, 0.0 });
			mat.SetRow(3, new double[] { 0.0, 0.0, 0.0, 1.0 });

			return mat;
		}

		public static NumericalMatrix TranslationMatrix(Vector v)
		{
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			// The offset sits in the last column, so a point column with 1 in the fourth row is
			// shifted by v, while a 0 there leaves it unchanged.
			mat.SetRow(0, new double[] { 1.0, 0.0, 0.0, v.X });
			mat.SetRow(1, new double[] { 0.0, 1.0, 0.0, v.Y });
			mat.SetRow(2, new double[] { 0.0, 0.0, 1.0, v.Z });
			mat.SetRow(3, new double[] { 0.0, 0.0, 0.0, 1.0 });

			return mat;
		}

		/// <summary>
		/// Negates z; the XZ and YZ versions below negate y and x respectively.
		/// </summary>
		public static NumericalMatrix ReflectionXYMatrix()
		{
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			mat.SetRow(0, new double[] { 1.0, 0.0, 0.0, 0.0 });
			mat.SetRow(1, new double[] { 0.0, 1.0, 0.0, 0.0 });
			mat.SetRow(2, new double[] { 0.0, 0.0, -1.0, 0.0 });
			mat.SetRow(3, new double[] { 0.0, 0.0, 0.0, 1.0 });

			return mat;
		}

		public static NumericalMatrix ReflectionXZMatrix()
		{
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			mat.SetRow(0, new double[] { 1.0, 0.0, 0.0, 0.0 });
			mat.SetRow(1, new double[] { 0.0, -1.0, 0.0, 0.0 });
			mat.SetRow(2, new double[] { 0.0, 0.0, 1.0, 0.0 });
			mat.SetRow(3, new double[] { 0.0, 0.0, 0.0, 1.0 });

			return mat;
		}

		public static NumericalMatrix ReflectionYZMatrix()
		{
			NumericalMatrix mat = new NumericalMatrix(4, 4);

			mat.SetRow(0, new double[] { -1.0, 0.0, 0.0, 0.0 });
			mat.SetRow(1, new double[] { 0.0, 1.0, 0.0, 0.0 });
			mat.SetRow(2, new double[] { 0.0, 0.0, 1.0, 0.0 });
			mat.SetRow(3, new double[] { 0.0, 0.0, 0.0, 1.0 });

			return mat;
		}

		/// <summary>
		/// matrix  is X
		///   1        0      0
		///   0    cos(Ø) -sin(Ø)
		///   0    sin(Ø)  cos(Ø)
		/// </summary>
		public static NumericalMatrix RotationAroundXAxisMatrix(AngularUnit angle)
		{
			// At 90°, cos is 0 and sin is 1, so (0,1,0) maps to (0,0,1).
			double radians = angle.Name.Equals("Radian") ? angle.Value : Units.Convert.Angle(angle.Value, AngularUnits.Degree, AngularUnits.Radian);

			NumericalMatrix mat = new NumericalMatrix(3, 3);

			mat.SetRow(0, new double[] { 1.0, 0.0, 0.0 });
			mat.SetRow(1, new double[] { 0.0, Math.Cos(radians), -Math.Sin(radians) });
			mat.SetRow(2, new double[] { 0.0, Math.Sin(radians), Math.Cos(radians) });

			return mat;
		}

		/// <summary>
		/// matrix is Y
		///  cos(Ø)  0    sin(Ø)
		///    0     1      0
		/// -sin(Ø)  0    cos(Ø)
		/// </summary>
		public static NumericalMatrix RotationAroundYAxisMatrix(AngularUnit angle)
		{
			// sin sits at (0,2) and −sin at (2,0), the opposite corners from the X and Z patterns;
			// at 90°, (0,0,1) maps to (1,0,0).
			double radians = angle.Name.Equals("Radian") ? angle.Value : Units.Convert.Angle(angle.Value, AngularUnits.Degree, AngularUnits.Radian);

			NumericalMatrix mat = new NumericalMatrix(3, 3);

			mat.SetRow(0, new double[] { Math.Cos(radians), 0.0, Math.Sin(radians) });
			mat.SetRow(1, new double[] { 0.0, 1.0, 0.0 });
			mat.SetRow(2, new double[] { -Math.Sin(radians), 0.0, Math.Cos(radians) });

			return mat;
		}

		/// <summary>
		/// matrix is Z
		/// cos(Ø) -sin(Ø)  0    
		/// sin(Ø)  cos(Ø)  0      	
		///   0       0     1   
		/// </summary>
		public static NumericalMatrix RotationAroundZAxisMatrix(AngularUnit angle)
		{
			double radians = angle.Name.Equals("Radian") ? angle.Value : Units.Convert.Angle(angle.Value, AngularUnits.Degree, AngularUnits.Radian);
			NumericalMatrix mat = new NumericalMatrix(3, 3);

			mat.SetRow(0, new double[] { Math.Cos(radians), -Math.Sin(radians), 0.0 });
			mat.SetRow(1, new double[] { Math.Sin(radians), Math.Cos(radians), 0.0 });
			mat.SetRow(2, new double[] { 0.0, 0.0, 1.0 });

			return mat;
		}

		public static NumericalMatrix RotationAroundArbitraryVectorMatrix(Vector aboutVector, AngularUnit angle)
		{
			Vector vec = aboutVector.CreateNormalize();

			// Builds R = cos·I + sin·K + (1 − cos)·k kᵀ, with k the normalized axis, K its
			// cross-product matrix and k kᵀ its tensor product.
			double radians = angle.Name.Equals("Radian") ? angle.Value : Units.Convert.Angle(angle.Value, AngularUnits.Degree, AngularUnits.Radian);

			NumericalMatrix c = vec.CreateTensorProduct();
			NumericalMatrix d = vec.CreateCrossProductMatrix();

			NumericalMatrix first = NumericalMatrix.CreateIdentity(3).CreateMultiply(Math.Cos(radians));
			NumericalMatrix second = d.CreateMultiply(Math.Sin(radians));
			NumericalMatrix third = c.CreateMultiply(1.0 - Math.Cos(radians));

			// For k = (0,0,1), k kᵀ has a single 1 at (2,2), so the diagonal becomes cos, cos, 1,
			// as in the z-axis matrix.
			return first.CreateAdd(second).CreateAdd(third);
		}
	}
}
