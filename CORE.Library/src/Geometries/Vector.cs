using CORE.Library.Numerics;
using CORE.Library.Units;
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Mutable 3D vector whose component setters and in-place operations raise VectorModified,
    /// while the Create* methods and operators return new vectors and leave this one unchanged.
    /// </summary>
    [Serializable()]
    public class Vector : AGeometry
    {
        #region Fields

        private double x;
        private double y;
        private double z;

        #endregion Fields

        #region Static Properties

        /// <summary>
        /// Each basis property returns a fresh instance, so callers may mutate the result without
        /// affecting later reads.
        /// </summary>
        public static Vector XBasis
        {
            get { return new Vector(1.0, 0.0, 0.0); }
        }

        public static Vector YBasis
        {
            get { return new Vector(0.0, 1.0, 0.0); }
        }

        public static Vector ZBasis
        {
            get { return new Vector(0.0, 0.0, 1.0); }
        }

        public static Vector ZeroVector
        {
            get { return new Vector(0.0, 0.0, 0.0); }
        }

        #endregion Static Properties

        #region Constructors

        public Vector()
        {
            x = 0.0;
            y = 0.0;
            z = 0.0;
        }

        public Vector(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector(Vertex vertex)
        {
            x = vertex.X;
            y = vertex.Y;
            z = vertex.Z;
        }

        /// <summary>
        /// Creates the vector going from the start point to the end point
        /// </summary>
        /// <param name="startPoint">start of the vector</param>
        /// <param name="endPoint">end of the vector</param>
        public Vector(Vertex startPoint, Vertex endPoint)
        {
            x = endPoint.X - startPoint.X;
            y = endPoint.Y - startPoint.Y;
            z = endPoint.Z - startPoint.Z;
        }

        /// <summary>
        /// Creates a vector from a comma separated string "x,y,z"
        /// </summary>
        /// <param name="data">comma separated components</param>
        public Vector(string data)
        {
            // Throws when fewer than three comma-separated parts are present or a part is not a
            // number; extra parts are ignored. Parts are read in the invariant culture, as
            // ToString writes them.
            string[] components = data.Split(new char[] { ',' });
            x = double.Parse(components[0], CultureInfo.InvariantCulture);
            y = double.Parse(components[1], CultureInfo.InvariantCulture);
            z = double.Parse(components[2], CultureInfo.InvariantCulture);
        }

        #endregion Constructors

        #region Events

        public event EventHandler<PrimativeGeometryEventArgs> VectorModified;

        /// <summary>
        /// The handler is copied to a local first so that an unsubscribe on another thread between
        /// the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnVectorModified(PrimativeGeometryEventArgs e)
        {
            EventHandler<PrimativeGeometryEventArgs> handler = VectorModified;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Events

        #region Properties

        public double X
        {
            get { return x; }
            set
            {
                x = value;
                OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.XCoordinate));
            }
        }

        public double Y
        {
            get { return y; }
            set
            {
                y = value;
                OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.YCoordinate));
            }
        }

        public double Z
        {
            get { return z; }
            set
            {
                z = value;
                OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.ZCoordinate));
            }
        }

        /// <summary>
        /// Length of this vector. Setting it keeps the direction and scales the vector to the given length.
        /// </summary>
        public double Magnitude
        {
            get
            {
                return Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0) + Math.Pow(z, 2.0));
            }
            // Normalize throws for a near-zero vector, so a zero vector cannot be given a length.
            // Example: (3,4,0) with Magnitude = 10 becomes (6,8,0). Only Normalize raises an event
            // here; the scaling after it raises none.
            set
            {
                Normalize();
                x *= value;
                y *= value;
                z *= value;
            }
        }

        public bool IsUnit
        {
            get { return ExtensionMethods.IsAlmostEqual(Magnitude, 1.0); }
        }

        public bool IsZero
        {
            get { return ExtensionMethods.IsAlmostZero(Magnitude); }
        }

        public bool IsNAN
        {
            // True only when all three components are NaN; a vector with a single NaN component
            // reports false.
            get { return double.IsNaN(x) && double.IsNaN(y) && double.IsNaN(z); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Normalizes the magnitude of this vector to 1
        /// </summary>
        public void Normalize()
        {
            double oldLength = this.Magnitude;

            // Guard before dividing by the length, which would otherwise produce NaN or infinite
            // components.
            if (ExtensionMethods.IsAlmostZero(oldLength))
            {
                throw new InvalidOperationException("Vector magnitude must be greater than 0");
            }

            // A vector already of unit length is left untouched and raises no event.
            if (!ExtensionMethods.IsAlmostEqual(oldLength, 1.0))
            {
                x /= oldLength;
                y /= oldLength;
                z /= oldLength;

                OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
            }
        }

        /// <summary>
        /// Negates all the components of this vector
        /// </summary>
        public void Negate()
        {
            x *= -1.0;
            y *= -1.0;
            z *= -1.0;

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

        /// <summary>
        /// Scales all the components of this vector uniformly
        /// </summary>
        /// <param name="scaleFactor">factor applied to every component</param>
        public void ScaleBy(double scaleFactor)
        {
            x *= scaleFactor;
            y *= scaleFactor;
            z *= scaleFactor;

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
        }

        /// <summary>
        /// Creates a new vector that's the same as this vector, but is normalized
        /// </summary>
        /// <returns>new vector which is the normalization of this one</returns>
        public Vector CreateNormalize()
        {
            // Unlike Normalize there is no zero check: a zero vector yields NaN components.
            double oldLength = this.Magnitude;

            return new Vector(x / oldLength, y / oldLength, z / oldLength);
        }

        /// <summary>
        /// Create a new negated vector where all the components are inverted
        /// </summary>
        public Vector CreateNegate()
        {
            return new Vector(x * -1.0, y * -1.0, z * -1.0);
        }

        /// <summary>
        /// Create a new vector where all components are uniformly scaled
        /// </summary>
        /// <param name="scaleFactor">factor applied to every component</param>
        public Vector CreateScaleBy(double scaleFactor)
        {
            return new Vector(x * scaleFactor, y * scaleFactor, z * scaleFactor);
        }

        /// <summary>
        /// Creates an orthogonal vector to this vector
        /// </summary>
        public Vector CreateOrthogonal()
        {
            Vector vectorNormalized = this.CreateNormalize();
            // Picks between two candidate perpendiculars. Both give a zero dot product with the
            // normalized vector, e.g. (z, z, -x-y)·(x, y, z) = 0. The threshold keeps the first
            // candidate away from the zero vector it would become when z and x+y are both near
            // zero; the second is zero when x and y+z are both near zero, so the first is taken
            // then.
            if (-vectorNormalized.X - vectorNormalized.Y > 0.1 || Math.Abs(vectorNormalized.X) + Math.Abs(vectorNormalized.Y + vectorNormalized.Z) < 0.1)
            {
                return new Vector(
                    vectorNormalized.Z,
                    vectorNormalized.Z,
                    -vectorNormalized.X - vectorNormalized.Y);
            }
            else
            {
                return new Vector(
                    -vectorNormalized.Y - vectorNormalized.Z,
                    vectorNormalized.X,
                    vectorNormalized.X);
            }
        }

        /// <summary>
        /// Creates a vertex located at the components of this vector
        /// </summary>
        public Vertex ToVertex()
        {
            return new Vertex(x, y, z);
        }

        public NumericalMatrix CreateRow3Matrix()
        {
            return new NumericalMatrix(1, 3, new double[] { x, y, z });
        }

        public NumericalMatrix CreateRow4Matrix()
        {
            // The trailing 1.0 is a homogeneous coordinate so the vector can be multiplied by a
            // 4x4 transform.
            return new NumericalMatrix(1, 4, new double[] { x, y, z, 1.0 });
        }

        public NumericalMatrix CreateColumn3Matrix()
        {
            return new NumericalMatrix(3, 1, new double[] { x, y, z });
        }

        public NumericalMatrix CreateColumn4Matrix()
        {
            // The trailing 0.0 lets a 4x4 transform turn the vector without moving it.
            return new NumericalMatrix(4, 1, new double[] { x, y, z, 0.0 });
        }

        /// <summary>
        /// Creates the skew symmetric matrix which multiplied by another vector gives the cross product
        /// </summary>
        public NumericalMatrix CreateCrossProductMatrix()
        {
            // Multiplying this matrix by a column vector v gives this × v. Example: this = X
            // basis, v = Y basis gives (0,0,1).
            return new NumericalMatrix(new double[,] { { 0.0, -z, y }, { z, 0.0, -x }, { -y, x, 0.0 } });
        }

        /// <summary>
        /// Creates the tensor product of this vector with itself
        /// </summary>
        public NumericalMatrix CreateTensorProduct()
        {
            // Outer product v·vᵀ, a 3x3 matrix with entry (i,j) = v[i]*v[j].
            return CreateColumn3Matrix().CreateMultiply(CreateRow3Matrix());
        }

        /// <summary>
        /// Compare with another vector to see if it's parallel to this vector, within the tolerance given
        /// </summary>
        /// <param name="otherVector">vector to compare with</param>
        /// <param name="tolerance">tolerance</param>
        public bool IsParallelTo(Vector otherVector, double tolerance = 1e-7)
        {
            Vector thisNormalized = this.CreateNormalize();
            Vector otherNormalized = otherVector.CreateNormalize();
            // The absolute value makes opposite directions count as parallel. Either vector being
            // zero gives NaN, and the method then returns false.
            double dotProduct = Math.Abs(thisNormalized.DotProduct(otherNormalized));

            return Math.Abs(1.0 - dotProduct) < tolerance;
        }

        /// <summary>
        /// Compare with another vector to see if it's perpendicular to this vector, within the tolerance given
        /// </summary>
        /// <param name="otherVector">vector to compare with</param>
        /// <param name="tolerance">tolerance</param>
        public bool IsPerpendicularTo(Vector otherVector, double tolerance = 1e-7)
        {
            Vector thisNormalized = this.CreateNormalize();
            Vector otherNormalized = otherVector.CreateNormalize();
            double dotProduct = Math.Abs(thisNormalized.DotProduct(otherNormalized));

            // Returns false when either vector is zero, because the NaN dot product fails the
            // comparison.
            return dotProduct < tolerance;
        }

        public double DotProduct(Vector v)
        {
            return x * v.X + y * v.Y + z * v.Z;
        }

        /// <summary>
        /// Z component of the cross product, considering only the X and Y components
        /// </summary>
        public double CrossProduct2D(Vector v)
        {
            // Positive when v lies counter-clockwise from this vector in the XY plane. Example:
            // (1,0)×(0,1) = 1.
            return x * v.Y - y * v.X;
        }

        public Vector CrossProduct(Vector v)
        {
            double xComponent = y * v.Z - z * v.Y;
            // Holds the negated Y component; the sign is restored when the vector is built below.
            // Example: X × Y = (0,0,1).
            double yComponent = x * v.Z - z * v.X;
            double zComponent = x * v.Y - y * v.X;

            return new Vector(xComponent, -yComponent, zComponent);
        }

        public Vector Add(Vector v)
        {
            return new Vector(x + v.X, y + v.Y, z + v.Z);
        }

        public Vector Subtract(Vector v)
        {
            return new Vector(x - v.X, y - v.Y, z - v.Z);
        }

        /// <summary>
        /// Angle between this vector and another one
        /// </summary>
        /// <param name="v">other vector</param>
        /// <param name="returnRadians">true to get the angle in radians, false in degrees</param>
        public AngularUnit AngleTo(Vector v, bool returnRadians)
        {
            // The factor already in the angle's Value is multiplied by the acos result below,
            // converting radians to degrees when needed.
            AngularUnit angle = returnRadians ? new AngularUnit("Radian", 1.0) : new AngularUnit("Degree", ConversionFactors.RadiansToDegrees);
            double dotProduct = DotProduct(v);
            double thisLength = Magnitude;
            double otherLength = v.Magnitude;

            // Rounding can push the cosine slightly outside [-1,1], so it is clamped before Acos.
            // A zero-length vector still gives NaN.
            angle.Value = angle.Value * Math.Acos(Math.Max(-1.0, Math.Min(1.0, dotProduct / (thisLength * otherLength))));
            return angle;
        }

        /// <summary>
        /// Converts the components of this vector from one linear unit to another
        /// </summary>
        /// <param name="from">current unit</param>
        /// <param name="to">target unit</param>
        public override void Convert(LinearUnit from, LinearUnit to)
        {
            // No event is raised here, so listeners are not told about a unit conversion.
            x = CORE.Library.Units.Convert.Linear(x, from, to);
            y = CORE.Library.Units.Convert.Linear(y, from, to);
            z = CORE.Library.Units.Convert.Linear(z, from, to);
        }

        /// <summary>
        /// Creates a duplicate of this vector
        /// </summary>
        /// <returns>WARNING - values types only! Fields with reference types will be copied as a shallow copy (meaning values may change when duplicating the underlying object)</returns>
        public override AGeometry Clone()
        {
            return new Vector(this.x, this.y, this.z);
        }

        /// <summary>
        /// Mirror this vector about a given plane
        /// </summary>
        /// <param name="plane">plane to mirror about</param>
        public override void MirrorAbout(Plane plane)
        {
            // A vector has no position, so it is mirrored about the parallel plane through the
            // world origin; only the plane's orientation counts.
            Vertex mirroredVertex = new Plane(plane.Normal, new Vertex()).MirrorAbout(this.ToVertex());
            x = mirroredVertex.X;
            y = mirroredVertex.Y;
            z = mirroredVertex.Z;

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Reflection));
        }

        /// <summary>
        /// Move this vector by another vector
        /// </summary>
        /// <param name="vector">vector used for movement displacement</param>
        public override void Move(Vector vector)
        {
            x += vector.X;
            y += vector.Y;
            z += vector.Z;

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

        /// <summary>
        /// Project this vector onto a plane
        /// </summary>
        /// <param name="plane">plane to project on</param>
        public override void ProjectOn(Plane plane)
        {
            // As in MirrorAbout, the parallel plane through the world origin is used.
            Vertex projectedVertex = new Plane(plane.Normal, new Vertex()).Project(this.ToVertex(), null);

            x = projectedVertex.X;
            y = projectedVertex.Y;
            z = projectedVertex.Z;

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

        /// <summary>
        /// Rotate this vector about a given axis vector and angle
        /// </summary>
        /// <param name="aboutVector">rotation axis</param>
        /// <param name="angle">rotation angle</param>
        public override void Rotate(Vector aboutVector, AngularUnit angle)
        {
            CoordinateSystem rotation = CoordinateSystem.Rotation(aboutVector, angle);
            // Transform is expected to change this vector in place; the event is raised only after
            // it returns.
            rotation.Transform(this);

            OnVectorModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
        }

        /// <summary>
        /// UNUSE!
        /// </summary>
        public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            throw new NotSupportedException("Scale is not a valid a supported operation on vectors.");
        }

        /// <summary>
        /// Strictly compares one primitive to another
        /// </summary>
        /// <param name="geom">geom to compare</param>
        /// <param name="tolerance">+/- tolerance for the floating point comparison of each component</param>
        public override bool Equals(AGeometry geom, Vector tolerance = null)
        {
            if (geom is Vector)
            {
                Vector other = geom as Vector;

                // With no tolerance given, every component is compared against
                // Utilities.DoubleComp.
                if (tolerance == null)
                {
                    // *Should* be a better way to do this, but everything SHOULD be in the same space
                    tolerance = new Vector(Utilities.DoubleComp, Utilities.DoubleComp, Utilities.DoubleComp);
                }

                bool equals = this.x.IsAlmostEqual(other.X, tolerance.X);
                equals &= this.y.IsAlmostEqual(other.Y, tolerance.Y);
                equals &= this.z.IsAlmostEqual(other.Z, tolerance.Z);

                return equals;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Strictly compares one vector to another
        /// </summary>
        /// <param name="obj">object to compare</param>
        public override bool Equals(object obj)
        {
            // The exact type is required, so objects of subclasses never compare equal through
            // this overload.
            if (obj != null && obj.GetType() == typeof(Vector))
            {
                Vector vec = (Vector)obj;
                return this.Equals(vec, null);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This method is required to be overridden whenever we override the Equals method, and ensures that the
        /// hash code of all point objects with this coordinate is exactly the same.
        /// </summary>
        public override int GetHashCode()
        {
            // Equals compares each component within a tolerance, so no hash built from the
            // components can agree with it: all vectors share one hash.
            return 0;
        }

        public override string ToString()
        {
            // Written in the invariant culture, so the string constructor and TryParse read it
            // back under any culture.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z);
        }

        /// <summary>
        /// Parses a comma separated string "x,y,z"
        /// </summary>
        /// <param name="data">comma separated components</param>
        /// <param name="vector">parsed vector, or a zero vector when parsing fails</param>
        /// <returns>true when the string holds three valid numbers</returns>
        public static bool TryParse(string data, out Vector vector)
        {
            string[] components = data.Split(new char[] { ',' });
            double parsedX, parsedY, parsedZ;

            // Requires exactly three parts, unlike the string constructor, which accepts more.
            if (components.Length == 3 && double.TryParse(components[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedX) && double.TryParse(components[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedY) && double.TryParse(components[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedZ))
            {
                vector = new Vector(parsedX, parsedY, parsedZ);
                return true;
            }

            vector = new Vector();
            return false;
        }

        #endregion Methods

        #region Other Operators

        public static Vector operator +(Vector A, Vector B)
        {
            return new Vector(A.X + B.X, A.Y + B.Y, A.Z + B.Z);
        }

        public static Vector operator -(Vector A, Vector B)
        {
            return new Vector(A.X - B.X, A.Y - B.Y, A.Z - B.Z);
        }

        public static Vector operator /(Vector A, double d)
        {
            return new Vector(A.X / d, A.Y / d, A.Z / d);
        }

        /// <summary>
        /// Has the same result as vector / d; the scalar is not divided by the components.
        /// </summary>
        public static Vector operator /(double d, Vector A)
        {
            return A / d;
        }

        public static Vector operator /(Vector A, int d)
        {
            return new Vector(A.X / d, A.Y / d, A.Z / d);
        }

        public static Vector operator /(int d, Vector A)
        {
            return A / d;
        }

        public static Vector operator /(Vector A, Vector B)
        {
            // Component-wise division. Any zero component in B yields an infinite or NaN result.
            return new Vector(A.X / B.X, A.Y / B.Y, A.Z / B.Z);
        }

        /// <summary>
        /// vector * scalar multiplication
        /// </summary>
        public static Vector operator *(Vector A, double d)
        {
            return new Vector(A.X * d, A.Y * d, A.Z * d);
        }

        /// <summary>
        /// scalar * vector multiplication
        /// </summary>
        public static Vector operator *(double d, Vector A)
        {
            return A * d;
        }

        /// <summary>
        /// vector * scalar int multiplication
        /// </summary>
        public static Vector operator *(Vector A, int d)
        {
            return new Vector(A.X * d, A.Y * d, A.Z * d);
        }

        /// <summary>
        /// scalar int * vector multiplication
        /// </summary>
        public static Vector operator *(int d, Vector A)
        {
            return A * d;
        }

        /// <summary>
        /// component-wise vector * vector
        /// </summary>
        public static Vector operator *(Vector A, Vector B)
        {
            return new Vector(A.X * B.X, A.Y * B.Y, A.Z * B.Z);
        }

        public static implicit operator Vector(Vertex v)
        {
            return new Vector(v.X, v.Y, v.Z);
        }

        #endregion Other Operators

        #region Obsolete

        [Obsolete("Use vector.Magnitude")]
        public double Length
        {
            get
            {
                return Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0) + Math.Pow(z, 2.0));
            }
        }

        [Obsolete("Either use bool TryParse(string data, out Vector vector) or the Vector constructor taking a string if you are really sure of your string")]
        public static Vector TryParse(string data)
        {
            // A part that fails to parse silently becomes 0, so a bad string still returns a
            // vector.
            string[] components = data.Split(new char[] { ',' });
            if (components.Length == 3)
            {
                double parsedX;
                double.TryParse(components[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedX);
                double parsedY;
                double.TryParse(components[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedY);
                double parsedZ;
                double.TryParse(components[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedZ);
                return new Vector(parsedX, parsedY, parsedZ);
            }
            return new Vector(0.0, 0.0, 0.0);
        }

        [Obsolete("Use non static DotProduct(Vector v) method of Vector object")]
        public static double Dot(Vector A, Vector B)
        {
            return A.X * B.X + A.Y * B.Y + A.Z * B.Z;
        }

        [Obsolete("Use non static Cross(Vector v) method of Vector object")]
        public static Vector Cross(Vector A, Vector B)
        {
            double xComponent = A.Y * B.Z - A.Z * B.Y;
            double yComponent = A.X * B.Z - A.Z * B.X;
            double zComponent = A.X * B.Y - A.Y * B.X;

            return new Vector(xComponent, -yComponent, zComponent);
        }

        [Obsolete("Use non static Length property of Vector object")]
        public static double GetLength(Vector vector)
        {
            return Math.Sqrt(Math.Pow(vector.X, 2.0) + Math.Pow(vector.Y, 2.0) + Math.Pow(vector.Z, 2.0));
        }

        [Obsolete("Use non static AngleTo(Vector v, bool rad) method of Vector object")]
        public static double GetAngleBetween(Vector A, Vector B)
        {
            double dotProduct = Dot(A, B);
            double lengthA = GetLength(A);
            double lengthB = GetLength(B);

            // The factor is 180/π, converting the Acos result from radians to degrees.
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, dotProduct / (lengthA * lengthB)))) * ConversionFactors.RadiansToDegrees;
        }

        [Obsolete("Use non static CreateNomailze() method of Vector object")]
        public static Vector GetUnitVector(Vector A)
        {
            double length = GetLength(A);
            return new Vector(A.X / length, A.Y / length, A.Z / length);
        }

        #endregion Obsolete
    }

    [Serializable]
    public class UV
    {
        public virtual double U { get; set; }

        public virtual double V { get; set; }

        public UV(double u, double v)
        {
            U = u;
            V = v;
        }

        public UV()
        { }
    }
}
