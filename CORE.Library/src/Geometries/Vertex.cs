using System;
using System.Globalization;
using System.Linq;

namespace CORE.Library.Geometries
{
	/// <summary>
	/// Vertex.
	/// </summary>
	/// <seealso cref="CORE.Library.Geometries.AGeometry" />
	[Serializable]
    public class Vertex : AGeometry
    {
        /// <summary>
        /// Writing these fields directly raises no per-axis event. Only the X, Y and Z setters
        /// raise one.
        /// </summary>
        double x, y, z;

		/// <summary>
		/// Initializes a new instance of the <see cref="CORE.Library.Geometries.Vertex"/> class.
		/// </summary>
		public Vertex()
        {
            x = 0.0;
            y = 0.0;
            z = 0.0;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="CORE.Library.Geometries.Vertex"/> class.
		/// </summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		/// <param name="z">The z coordinate.</param>
		public Vertex(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="CORE.Library.Geometries.Vertex"/> class.
		/// </summary>
		/// <param name="v">The vertex whose coordinates are copied.</param>
		public Vertex(Vertex v) : this(v.X, v.Y, v.Z) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="CORE.Library.Geometries.Vertex"/> class.
		/// </summary>
		/// <param name="data">The data string of the form: <c>x,y,z</c>.</param>
		public Vertex(string data)
		{
			// Needs at least three comma-separated parts, and extra parts are ignored. The parse
			// uses the invariant culture, as ToString writes it.
			var split = data.Split(new[] { ',' });
			x = double.Parse(split[0], CultureInfo.InvariantCulture);
			y = double.Parse(split[1], CultureInfo.InvariantCulture);
			z = double.Parse(split[2], CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Raised after the new value is already stored.
        /// </summary>
        public event EventHandler<PrimativeGeometryEventArgs> VertexModified;

        protected virtual void OnVertexModified(PrimativeGeometryEventArgs e)
        {
            // With no subscribers nothing happens.
            VertexModified?.Invoke(this, e);
        }

        public virtual double X
        {
            get
            {
                return x;
            }
            set
            {
                // Raises the event even when the value is unchanged.
                x = value;
                OnVertexModified(new PrimativeGeometryEventArgs(this,PrimativeModificationType.XCoordinate));
            }
        }

        public virtual double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
                OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.YCoordinate));
            }
        }

        public virtual double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
                OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.ZCoordinate));
            }
        }

		/// <summary>
		/// Returns <c>true</c> if this <see cref="CORE.Library.Geometries.Vertex"/> any of the 
		/// coordinates are not a number (<c>NAN</c>)
		/// </summary>
		/// <value><c>true</c> if this instance is not a number; otherwise, <c>false</c>.</value>
        public bool IsNAN
        {
            get
            {
                // True only when all three coordinates are NaN. A single NaN coordinate gives
                // false.
                return double.IsNaN(x) &&
                    double.IsNaN(y) &&
                    double.IsNaN(z);
            }
        }

		/// <summary>
		/// Returns this <see cref="CORE.Library.Geometries.Vertex"/> as a corespondent <see cref="CORE.Library.Geometries.Vector"/>.
		/// </summary>
		/// <returns>The corespondent vector.</returns>
		public Vector ToVector()
        {
            return new Vector(x, y, z);
        }

		/// <summary>
		/// Returns a row 3 matrix representation of this vertex
		/// </summary>
		/// <returns>A row 3 numerical matrix</returns>
        public Numerics.NumericalMatrix CreateRow3Matrix()
        {
            return new Numerics.NumericalMatrix(1, 3, x, y, z);
        }

		/// <summary>
		/// Returns a row 4 matrix representation of this vertex
		/// </summary>
		/// <returns>A row 4 numerical matrix. The 4th value will be <c>1</c></returns>
		public Numerics.NumericalMatrix CreateRow4Matrix()
        {
            // The 1 makes this a homogeneous point, so translation parts of a 4x4 transform apply
            // to it.
            return new Numerics.NumericalMatrix(1, 4, x, y, z, 1);
        }

		/// <summary>
		/// Returns a column 3 matrix representation of this vertex
		/// </summary>
		/// <returns>A column 3 numerical matrix</returns>
        public Numerics.NumericalMatrix CreateColumn3Matrix()
        {
            return new Numerics.NumericalMatrix(3, 1, x, y, z);
        }

		/// <summary>
		/// Returns a column 4 matrix representation of this vertex
		/// </summary>
		/// <returns>A column 4 numerical matrix. The 4th value will be <c>1</c></returns>
		public Numerics.NumericalMatrix CreateColumn4Matrix()
        {
            return new Numerics.NumericalMatrix(4, 1, x, y, z, 1);
        }

		/// <summary>
		/// Returns the distance between two vertices
		/// </summary>
		/// <param name="v">The target <see cref="CORE.Library.Geometries.Vertex"/></param>
		/// <returns>The distance between the two points</returns>
		public double DistanceTo(Vertex v)
        {
            // Straight-line 3D distance. For example, (0,0,0) to (3,4,0) gives 5.
            return Math.Sqrt(
                Math.Pow(x - v.X, 2)
                + Math.Pow(y - v.Y, 2)
                + Math.Pow(z - v.Z, 2)
            );
        }

		/// <summary>
		/// Returns a vector between this instance and another
		/// </summary>
		/// <returns>The vector between.</returns>
		/// <param name="v">The second vertex.</param>
		public Vector VectorTo(Vertex v)
        {
            // v - this, so the vector points from this vertex to v.
            return v - this;
        }

		/// <summary>
		/// Determines whether or not this instance is on a line segment
		/// </summary>
		/// <returns><c>true</c> if this instance is on a line segment; otherwise, <c>false</c>.</returns>
		/// <param name="line">The line</param>
		public bool IsOnLineSegment(Line line)
        {
            // http://geomalgorithms.com/a07-_distance.html#Distance-to-Line
            // A non-zero isLeft means the vertex is off the line
            if (Math.Abs(IsLeftOfLine(line)) > 0)
                return false;
            // Only X and Y are used. isLeft must be exactly 0, with no tolerance.
            double dProd = ((this.X - line.Start.X) * (line.End.X - line.Start.X)) +
                           ((this.Y - line.Start.Y) * (line.End.Y - line.Start.Y));
            if (dProd < 0)
                return false;
            // dProd divided by the squared length is the projection parameter t, and the vertex
            // must have t in [0, 1], endpoints included. For (0,0)-(2,0), the point (1,0) gives 2
            // <= 4, so true, while (3,0) gives 6 > 4, so false.
            double sqLenline = ((line.End.X - line.Start.X) * (line.End.X - line.Start.X)) +
                               ((line.End.Y - line.Start.Y) * (line.End.Y - line.Start.Y));
            if (dProd > sqLenline)
                return false;
            return true;
        }

		/// <summary>
		/// http://geomalgorithms.com/a03-_inclusion.html#Inclusion-of-a-Point-in-a-Polygon which has a 
		/// reference to http://geomalgorithms.com/ for more details.
		/// </summary>
		/// <returns>The left of line.</returns>
		/// <param name="line">The line</param>
		public double IsLeftOfLine(Line line)
        { // if isLeft is zero then vertex is on the line.
            // Twice the signed area of start, end and this vertex in XY. It is positive when left
            // of the start-to-end direction. Line (0,0)-(1,0) with point (0,1) gives 1.
            return (line.End.X - line.Start.X) * (this.Y - line.Start.Y) - (this.X - line.Start.X) * (line.End.Y - line.Start.Y);
        }

        /// <summary>
        /// winding number method. It returns true if the vertex is inside the polyline.
        /// </summary>
        /// <param name="polyline"></param>
        /// <returns></returns>
        public bool? IsInClosedPolyline(Polyline polyline)
        {
            var pnts = polyline.Points;
            int wn = 0;

            // An open polyline returns null rather than false.
            if (!polyline.IsClosed)
            {
                return null;
            }

            // Only consecutive pairs are walked; no edge from the last point back to the first is
            // added here. Z is ignored.
            for (int i = 0; i < pnts.Count - 1; i++)
            {
                // The half-open rule (start <= y < end going up, the reverse going down) counts a
                // vertex shared by two edges only once.
                if (pnts[i].Y <= this.Y)
                {
                    if (pnts[i + 1].Y > this.Y)
                    {
                        if (this.IsLeftOfLine(new Line(pnts[i], pnts[i + 1])) > 0)
                        {
                            wn++;
                        }
                    }
                }
                else
                {
                    if (pnts[i + 1].Y <= this.Y)
                    {
                        if (this.IsLeftOfLine(new Line(pnts[i], pnts[i + 1])) < 0)
                        {
                            wn--;
                        }
                    }
                }
            }

            // Any nonzero winding counts as inside, including regions wound twice.
            if (wn == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

		/// <summary>
		/// Converts the vertex and all it's values into the designated linear unit.
		/// </summary>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		public override void Convert(CORE.Library.Units.LinearUnit from, CORE.Library.Units.LinearUnit to)
        {
            // Writes the fields directly, so no VertexModified event is raised.
            this.x = CORE.Library.Units.Convert.Linear(x, from, to);
            this.y = CORE.Library.Units.Convert.Linear(y, from, to);
            this.z = CORE.Library.Units.Convert.Linear(z, from, to);
        }

		/// <summary>
		/// Convienience method to return a copy of this instance without having to cast <see cref="CORE.Library.Geometries.AGeometry.Clone()"/>
		/// </summary>
		/// <returns></returns>
		public Vertex CloneVertex()
		{
			return Clone() as Vertex;
		}

		/// <summary>
		/// Return a copy of this instance without having to cast
		/// </summary>
		/// <returns></returns>
		public override AGeometry Clone()
        {
            // The copy has no event subscribers.
            return new Vertex(x, y, z);
        }

		/// <summary>
		/// Mirrors the values of the Vertex about the plane.
		/// </summary>
		/// <param name="plane">A plane to mirror on</param>
		public override void MirrorAbout(Plane plane)
        {
            // Copies the mirrored coordinates into the fields so that only one Reflection event
            // fires instead of three per-axis events.
            Vertex v = plane.MirrorAbout(this);
            x = v.X;
            y = v.Y;
            z = v.Z;
            OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Reflection));
        }

		/// <summary>
		/// Moves the Vertex by the given vector
		/// </summary>
		/// <param name="vector">A vector to move by</param>
		public override void Move(Vector vector)
        {
            x += vector.X;
            y += vector.Y;
            z += vector.Z;
            OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		/// <summary>
		/// Projects the vertex onto the given plane provided.
		/// </summary>
		/// <param name="plane">Plane for projection.</param>
		public override void ProjectOn(Plane plane)
        {
            Vertex v = plane.Project(this, null);
            x = v.X;
            y = v.Y;
            z = v.Z;
            // A projection is reported as a Translation.
            OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Translation));
        }

		/// <summary>
		/// Rotates the Vertex about a vector by an angle provided.
		/// </summary>
		/// <param name="aboutVector">A vector to rotate about</param>
		/// <param name="angle">An angle in degrees to rotate by</param>
		public override void Rotate(Vector aboutVector, Units.AngularUnit angle)
        {
            //New coordinate System
            CoordinateSystem.Rotation(aboutVector, angle).Transform(this);
			OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Rotation));
        }

		/// <summary>
		/// Scale the specified origin, xAxis, yAxis and zAxis.
		/// </summary>
		/// <returns>The scale.</returns>
		/// <param name="origin">Origin.</param>
		/// <param name="xAxis">X axis.</param>
		/// <param name="yAxis">Y axis.</param>
		/// <param name="zAxis">Z axis.</param>
		public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            // The offset from origin along each axis direction is multiplied by that axis's length.
            var offset = new Vector(origin, this);
            Vertex v = new Vertex(origin);
            foreach (var axis in new[] { xAxis, yAxis, zAxis })
            {
                var unit = axis.CreateNormalize();
                v += unit * (offset.DotProduct(unit) * axis.Magnitude);
            }
            x = v.X;
            y = v.Y;
            z = v.Z;
			OnVertexModified(new PrimativeGeometryEventArgs(this, PrimativeModificationType.Dilation));
        }

		/// <summary>
		/// Determines whether the specified <see cref="T:CORE.Library.Geometries.Vertex"/> is equal to the current <see cref="T:CORE.Library.Geometries.Vertex"/>.
		/// </summary>
		/// <returns><c>true</c> if the specified <see cref="T:CORE.Library.Geometries.Vertex"/> is equal to the current
		/// <see cref="T:CORE.Library.Geometries.Vertex"/>; otherwise, <c>false</c>.</returns>
		/// <param name="geom">The <see cref="T:CORE.Library.Geometries.Vertex"/> to compare with the current
		/// <see cref="T:CORE.Library.Geometries.Vertex"/>.</param>
		/// <param name="tolerance">Tolerance for this comparison. Required.</param>
		public override bool Equals(AGeometry geom, Vector tolerance = null)
		{
			// A null or non-Vertex argument returns false.
			if (geom is Vertex)
			{
				var v = geom as Vertex;
				// Without a tolerance, each axis uses DoubleComp. Each axis is checked separately,
				// so the allowed region is a box, not a sphere.
				if(tolerance == null)
					tolerance = new Vector(
						Utilities.DoubleComp,
						Utilities.DoubleComp,
						Utilities.DoubleComp
					);
				return x.IsAlmostEqual(v.X, tolerance.X) &&
					y.IsAlmostEqual(v.Y, tolerance.Y) &&
					z.IsAlmostEqual(v.Z, tolerance.Z);
			}
			return false;
		}

		/// <summary>
		/// Obsolete don't use.
		/// </summary>
		/// <param name="obj"></param>
		public override bool Equals(object obj)
		{
			// Exact type match, so subclasses of Vertex never compare equal here.
			if(obj != null && obj.GetType() == typeof(Vertex))
			{
				var v = (Vertex)obj;
				// Resolves to the AGeometry overload with a null tolerance, which means DoubleComp
				// per axis.
				return Equals(v);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Equals compares each coordinate within a tolerance, so no hash built from the
			// coordinates can agree with it: all vertices share one hash.
			return 0;
		}

		/// <summary>
		/// Returns the string representation of the vertex
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString()
        {
            // Same comma format as the string constructor and TryParse read back, written in the
            // invariant culture.
            return FormattableString.Invariant($"{x},{y},{z}");
        }

		/// <summary>
		/// Parses the vertex from the given string and outputsedit 
		/// the vertex. Will not fail if the string is not a valid vertex instead it outputs an empty 
		/// vertex with the <c>bool</c> flag set to false.
		/// </summary>
		/// <returns><c>true</c> if is valid vertex the specified data vertex; otherwise, <c>false</c>.</returns>
		/// <param name="data">Data.</param>
		/// <param name="vertex">Vertex.</param>
		public static bool TryParse(string data, out Vertex vertex)
		{
			// Exactly three parts are required. On failure the output is the origin, never null.
			var split = data.Split(new char[] { ',' });
			double x, y, z;
			if (split.Length == 3 && double.TryParse(split[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x) && double.TryParse(split[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out y) && double.TryParse(split[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out z))
			{
				vertex = new Vertex(x, y, z);
				return true;
			}
			vertex = new Vertex();
			return false;
		}

		/// <summary>
		/// Binary Operation Sum.
		/// </summary>
		/// <param name="A">First $$Vertex$$.</param>
		/// <param name="B">Second $$Vertex$$.</param>
		public static Vertex operator +(Vertex A, Vertex B)
        {
            // Each operator returns a new Vertex and leaves both operands unchanged.
            return new Vertex(A.X + B.X, A.Y + B.Y, A.Z + B.Z);
        }

		/// <summary>
		/// Binary Operation Sum.
		/// </summary>
		/// <param name="A">The first $$Vertex$$.</param>
		/// <param name="B">The second $$Vector$$.</param>
		public static Vertex operator +(Vertex A, Vector B)
        {
            return new Vertex(A.X + B.X, A.Y + B.Y, A.Z + B.Z);
        }

		/// <summary>
		/// Binary Operation Difference.
		/// </summary>
		/// <param name="A">The $$Vertex$$ to subtract from.</param>
		/// <param name="B">The $$Vertex$$ to subtract.</param>
		public static Vertex operator -(Vertex A, Vertex B)
        {
            return new Vertex(A.X - B.X, A.Y - B.Y, A.Z - B.Z);
        }

        public static Vertex operator -(Vertex A, Vector B)
        {
            return new Vertex(A.X - B.X, A.Y - B.Y, A.Z - B.Z);
        }

        /// <summary>
		/// Binary Operation Division by a divisor
		/// </summary>
		/// <param name="A">The $$Vertex$$ to divide.</param>
		/// <param name="d">The divisor.</param>
		public static Vertex operator /(Vertex A, double d)
        {
            // Dividing by 0.0 gives infinity or NaN rather than an exception.
            return new Vertex(A.X / d, A.Y / d, A.Z / d);
        }

		/// <summary>
		/// Binary Operation Division by a divisor
		/// </summary>
		/// <param name="A">The $$Vertex$$ to divide.</param>
		/// <param name="d">The divisor.</param>
		public static Vertex operator /(Vertex A, int d)
        {
            // The int is promoted to double, so dividing by 0 also gives infinity or NaN with no
            // exception.
            return new Vertex(A.X / d, A.Y / d, A.Z / d);
        }

		/// <summary>
		/// Binary Operation Division by a divisor
		/// </summary>
		/// <param name="A">The $$Vertex$$ to divide.</param>
		/// <param name="d">The divisor.</param>
		public static Vertex operator /(Vertex A, Vertex B)
		{
			// Component-wise, so (4,6,8) / (2,3,4) gives (2,2,2).
			return new Vertex(A.X / B.X, A.Y / B.Y, A.Z / B.Z);
		}

		/// <summary>
		/// Binary Operation Multiply by a value.
		/// </summary>
		/// <param name="A">The $$Vertex$$ to multiply.</param>
		/// <param name="d">The value to multiply $$Vertex$$ by.</param>
		public static Vertex operator *(Vertex A, double d)
        {
            return new Vertex(A.X * d, A.Y * d, A.Z * d);
        }

		/// <summary>
		/// Binary Operation Multiply by a value.
		/// </summary>
		/// <param name="A">The $$Vertex$$ to multiply.</param>
		/// <param name="d">The value to multiply $$Vertex$$ by.</param>
		public static Vertex operator *(Vertex A, int d)
        {
			return new Vertex(A.X * d, A.Y * d, A.Z * d);
        }

		/// <summary>
		/// Binary Operation Multiply by a value.
		/// </summary>
		/// <param name="A">The $$Vertex$$ to multiply.</param>
		/// <param name="d">The value to multiply $$Vertex$$ by.</param>
		public static Vertex operator *(Vertex A, Vertex B)
		{
			// Component-wise, not a dot or cross product.
			return new Vertex(A.X * B.X, A.Y * B.Y, A.Z * B.Z);
		}

		/// <summary>
		/// Casts a vector to a vertex.
		/// </summary>
		/// <param name="v">The vector.</param>
		public static implicit operator Vertex(Vector v)
        {
            // Copies the three components into a new Vertex.
            return new Vertex(v.X, v.Y, v.Z);
        }

		/// <summary>
		/// Parses the vertex from the given string. Coordinates that can't be parsed become <c>0</c>;
		/// a string without three values gives the origin.
		/// </summary>
		/// <returns>The parsed vertex.</returns>
		/// <param name="data">Data.</param>
		[Obsolete("Either use bool TryParse(string data, out Vertex vector) or the Vertex constructor taking a string if you are really sure of your string")]
		public static Vertex TryParse(string data)
		{
			var split = data.Split(new char[] { ',' });
			// Anything other than three parts gives the origin.
			if (split.Length == 3)
			{
				double x, y;
				double z = 0;
				// double.TryParse sets its output to 0 on failure, so a bad coordinate becomes 0.
				double.TryParse(split[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x);
				double.TryParse(split[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out y);
				double.TryParse(split[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out z);
				return new Vertex(x, y, z);
			}
			return new Vertex(0, 0, 0);
		}

		/// <summary>
		/// Reverses this vertex. Don't think this works.
		/// </summary>
		[Obsolete("Negate isn't a proper operation for a vertex.")]
		public void Negate()
        {
            // Writes the fields directly, so no event is raised.
            x *= -1;
            y *= -1;
            z *= -1;
        }
	}
}
