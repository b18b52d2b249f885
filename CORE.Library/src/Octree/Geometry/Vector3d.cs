using System;
using System.Linq;
using CORE.Library.Geometries;

namespace CORE.Library.Octree.Geometry
{
   public class Vector3d
   {
      private double myX;
      private double myY;
      private double myZ;
      /// <summary>
      /// Gets or sets the length of this vector. Length always returns a positive value.
      /// </summary>
      /// 
      private double myLength = double.NaN;

      public double Length {
         get
         {
            if (double.IsNaN(myLength))
            {
               myLength = getLength();
            }
            return myLength;
         }
         set
         {
            myLength = value;
         }
      }

      /// <summary>
      /// Gets or sets the X-axis component of this vector.
      /// </summary>
      public double X
      {
         get { return myX; }
         set { myX = value; myLength = double.NaN; }
      }

      /// <summary>
      /// Gets or sets the Y-axis component of this vector.
      /// </summary>
      public double Y
      {
         get { return myY; }
         set { myY = value; myLength = double.NaN; }
      }

      /// <summary>
      /// Gets or sets the Z-axis component of this vector.
      /// </summary>
      public double Z
      {
         get { return myZ; }
         set { myZ = value; myLength = double.NaN; }
      }

      /// <summary>
      /// Constructs a new instance of CRVector from three values.
      /// </summary>
      /// <param name="x">The X-axis component of the vector.</param>
      /// <param name="y">The Y-axis component of the vector.</param>
      /// <param name="z">The Z-axis component of the vector.</param>
      public Vector3d (double x, double y, double z)
      {
         X = x;
         Y = y;
         Z = z;
      }

      /// <summary>
      /// Constructs a new CRVector that indicates 'no vector'.
      /// </summary>
      public Vector3d ()
      {
         X = 0.0;
         Y = 0.0;
         Z = 0.0;
      }

      public Vector3d (Vertex PointToConvert)
      {
         X = PointToConvert.X;
         Y = PointToConvert.Y;
         Z = PointToConvert.Z;
      }

      public static Vector3d operator + (Vector3d A, Vector3d B)
      {
         return new Vector3d(A.X + B.X, A.Y + B.Y, A.Z + B.Z);
      }
      public static Vector3d operator - (Vector3d A, Vector3d B)
      {
         return new Vector3d(A.X - B.X, A.Y - B.Y, A.Z - B.Z);
      }
      public static Vector3d operator / (Vector3d A, double d)
      {
         return new Vector3d(A.X / d, A.Y / d, A.Z / d);
      }
      public static Vector3d operator / (Vector3d A, int d)
      {
         return new Vector3d(A.X / d, A.Y / d, A.Z / d);
      }
      public static Vector3d operator / (Vector3d A, Vector3d B)
      {
         return new Vector3d(A.X / B.X, A.Y / B.Y, A.Z / B.Z);
      }
      public static Vector3d operator * (Vector3d A, double d)
      {
         return new Vector3d(A.X * d, A.Y * d, A.Z * d);
      }
      public static Vector3d operator * (Vector3d A, int d)
      {
         return new Vector3d(A.X * d, A.Y * d, A.Z * d);
      }
      public static Vector3d operator * (Vector3d A, Vector3d B)
      {
         return new Vector3d(A.X * B.X, A.Y * B.Y, A.Z * B.Z);
      }
      public static implicit operator Vector3d (Vertex v)
      {
         return new Vector3d(v.X, v.Y, v.Z);
      }
      public static explicit operator Vertex (Vector3d v)
      {
         return new Vertex(v.X, v.Y, v.Z);
      }
      public double getLength ()
      {
         return Math.Sqrt((X * X) + (Y * Y) + (Z * Z));
      }
      public override string ToString ()
      {
         return "(" + X.ToString() + "," + Y.ToString() + "," + Z.ToString() + ")";
      }
   }
}
