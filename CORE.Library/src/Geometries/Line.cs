using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries.Datas;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class Line : ACurve
    {
        ///////////////////////////////////////////////////////////
        #region Constructors

        public Line(): base(new Vertex[] { new Vertex(), new Vertex() })
        {
        }

        public Line(Vertex start, Vertex end): base(new Vertex[] { start, end })
        {
        }

        /// <summary>
        /// Parses the format written by ToString, "start/end"; there is no length check, so fewer
        /// than two parts throws.
        /// </summary>
        public Line(string data)
        {
            string[] values = data.Split('/');
            coords.Add(new Vertex(values[0]));
            coords.Add(new Vertex(values[1]));
        }

        #endregion

        /// <summary>
        /// The caller's own state of this line, handed on to the pieces that replace it.
        /// </summary>
        public object Status { get; set; }

        /////////////////////////////////////////////////////////////////////
        #region Computational Geometry

        public Vector Direction
        {
            get
            {
                return End - Start;
            }
        }

        public override double Length
        {
            get
            {
                return Start.DistanceTo(End);
            }
        }

        /// <summary>
        /// A normalized param runs 0 to 1 from Start to End; values outside that range extrapolate
        /// along the line.
        /// </summary>
        public override Vertex Evaluate(double param, bool normalized)
        {
            if (normalized == false) { param = NormalizeParam(param); }

            Vector aux = Start.VectorTo(End) * param;
            return new Vertex(aux.X, aux.Y, aux.Z) + Start;
        }

        /// <summary>
        /// The ratio of distances ignores direction and any offset from the line, so a point behind
        /// Start still gives a positive value.
        /// </summary>
        public double ParameterAtPoint(Vertex point)
        {
            Vector d = new Vector(Start, End), h = new Vector(Start, point);
            return h.Magnitude / d.Magnitude;
        }

        /// <summary>
        /// Projects the point onto the infinite line: t = -((Start - point) · (End - Start)) / |End
        /// - Start|². For example Start (0,0), End (10,0) and point (3,5) give t = 0.3 and the
        /// closest point (3,0). A zero length line divides by zero.
        /// </summary>
        public override ClosestPointData ClosestPoint(Vertex point)
        {
            Vector diff = (Start - point).ToVector();
            Vector boundDiff = (End - Start).ToVector();

            double dotProduct = diff.DotProduct(boundDiff);

            double denominator = Math.Pow(boundDiff.Magnitude, 2);
            double t = (dotProduct / denominator) * -1;

            Vertex closestPoint = Evaluate(t, true);
            double distance = point.DistanceTo(closestPoint);

            // Reports whether the projection falls within the segment; the point is returned
            // either way.
            bool isInDomain = t >= 0.0d && t <= 1.0d;

            return new ClosestPointData(closestPoint, distance, t, isInDomain);
        }

        /// <summary>
        /// Will split this line segment up into two new segments at the parameter t.
        /// Will return just a copy of this line segment if t is 0 or 1.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public List<Line> Split(double t)
        {
            List<Line> pieces = new List<Line>();

            // Exact compare: a t only near 0 or 1 still splits, leaving a zero length piece.
            if (t == 0.0d || t == 1.0d) { pieces.Add(this.Clone() as Line); }
            else
            {
                Vertex v = Evaluate(t, true);
                pieces.Add(new Line(Start.CloneVertex(), v));
                pieces.Add(new Line(v, End.CloneVertex()));
            }
                

            return pieces;
        }

        /// <summary>
        /// Will split this line segment up into the number 
        /// of segments proscribed by the number of puts
        /// at the designated parameters
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public List<Line> Split(List<double> ts)
        {
            // 0 and 1 are added so the pieces always cover the whole segment; Distinct removes
            // exact duplicates only. With ts {0.5, 0.25} the parameters are 0, 0.25, 0.5, 1,
            // giving three lines.
            List<double> parameters = new List<double>(ts);
            List<Line> pieces = new List<Line>();
            parameters.Add(0.0d);
            parameters.Add(1.0d);
            parameters = parameters.Distinct().ToList();
            parameters.Sort();

            for (int i = 0; i < parameters.Count - 1; i++)
            {
                Line temp = new Line(Evaluate(parameters[i], true), Evaluate(parameters[i + 1], true));
                pieces.Add(temp);
            }
            return pieces;
        }

        public Vertex MidPoint()
        {
            double xm = (Start.X + End.X) / 2;
            double ym = (Start.Y + End.Y) / 2;
            double zm = (Start.Z + End.Z) / 2;
            return new Vertex(xm, ym, zm);
        }

        /// <summary>
        /// Points from End to Start, the opposite of Direction.
        /// </summary>
        public Vector ToVector()
        {
            Vertex tmp = Start - End;
            return new Vector(tmp.X, tmp.Y, tmp.Z);
        }

        public Vector Intersection(Line line, double tolerance)
        {
            return Intersection(line, tolerance, false);
        }

        /// <summary>
        /// The mathematical intersection of two lines, not subject to their domains. This is a truly infinite search,
        /// so outputting the closest point datas is a necessary act to figuring out if they're valid or not.
        /// </summary>
        /// <param name="line">Line to intersect with</param>
        /// <param name="tolerance">Not used by the computation</param>
        /// <returns>The intersection point, or null if there is none</returns>
        public Vertex IntersectionMathematical(Line line, out ClosestPointData thisData, out ClosestPointData lineData, double tolerance)
        {
            thisData = lineData = null;
            Ray ray1 = new Ray(Start, ToVector());
            Ray ray2 = new Ray(line.Start, line.ToVector());
            Vertex intersection = ray1.IntersectionWith(ray2);

            if (!intersection.IsNAN)
            {
                thisData = ClosestPoint(intersection);
                lineData = line.ClosestPoint(intersection);
                return intersection;
            }

            return null;
        }

        /// <summary>
        /// Intersects the infinite lines, then keeps the result only if it lies on this segment
        /// within tolerance; strict also tests the other segment.
        /// </summary>
        public Vector Intersection(Line line, double tolerance, bool strict)
        {
            Ray r1 = new Ray(Start, ToVector());
            Ray r2 = new Ray(line.Start, line.ToVector());

            Vertex intersection = r1.IntersectionWith(r2);

            if (!intersection.IsNAN)
            {
                ClosestPointData d1 = ClosestPoint(intersection);
                if (d1.IsInDomain && d1.Distance <= tolerance)
                {
                    if (strict)
                    {
                        ClosestPointData d2 = line.ClosestPoint(intersection);
                        if (d2.IsInDomain && d2.Distance <= tolerance)
                        {
                            return intersection;
                        }
                    }
                    else
                    {
                        return intersection;
                    }
                }
            }

            return null;
        }

        public bool Intersection(Line line, double tolerance,out double parameterA, out double parameterB, bool strict)
        {
            // Both stay -1 when false is returned.
            parameterA = parameterB = -1;
            Vector intersection = Intersection(line, tolerance, strict);
            if (intersection == null) { return false; }

            Vertex tempIntersection = intersection.ToVertex();

            ClosestPointData lineAData = ClosestPoint(tempIntersection);
            parameterA = lineAData.Parameter;

            ClosestPointData lineBData = line.ClosestPoint(tempIntersection);
            parameterB = lineBData.Parameter;

            return true;
        }

        /// <summary>
        /// Overlapping lines give null. Touching end points return that vertex itself, not a copy;
        /// otherwise a result needs each segment's ends to lie strictly on opposite sides of the
        /// other.
        /// </summary>
        public Vertex LineLineIntersection(Line line, double tolerance)
        {
            if (IsOverlapped(this, line)) { return null; }

            if (Start.IsOnLineSegment(line)) { return Start; }
            if (End.IsOnLineSegment(line)) { return End; }

            if (line.Start.IsOnLineSegment(this)) { return line.Start; }
            if (line.End.IsOnLineSegment(this)) { return line.End; }

            if (((Start.IsLeftOfLine(line)) > 0.0 && (End.IsLeftOfLine(line)) < 0.0)
                ||
                ((Start.IsLeftOfLine(line)) < 0.0 && (End.IsLeftOfLine(line)) > 0.0)
                )
            {
                if (((line.Start.IsLeftOfLine(this)) > 0.0 && (line.End.IsLeftOfLine(this)) < 0.0)
                    ||
                    ((line.Start.IsLeftOfLine(this)) < 0.0 && (line.End.IsLeftOfLine(this)) > 0.0)
                    )
                {
                    return Intersection(line, tolerance);
                }
            }

            return null;
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region System
        public override AGeometry Clone()
        {
            return new Line(Start.Clone() as Vertex, End.Clone() as Vertex);
        }

        public override string ToString()
        {
            return Start.ToString() + "/" + End.ToString();
        }

        public override int GetHashCode()
        {
            // Overflow wraps on purpose, so large hash values never throw.
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + Start.GetHashCode();
                hash = hash * 23 + End.GetHashCode();
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is Line)
            {
                Line temp = obj as Line;
                // Directional: a line with Start and End swapped is not equal.
                return Start.Equals(temp.Start, null) && End.Equals(temp.End, null);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Exact float tests throughout: the angle must be exactly 0 or 180 and the lengths must
        /// sum exactly, so small rounding gives false.
        /// </summary>
        public static bool IsOverlapped(Line L1, Line L2)
        {
            //if the start point and end point of two lines are the same, it is overlapped
            if (L1.Equals(L2, null)) { return true; }

            Vector dir1 = new Vector(L1.End.X - L1.Start.X, L1.End.Y - L1.Start.Y, L1.End.Z - L1.Start.Z);
            double magnitude1 = dir1.Magnitude;
            Vector dir2 = new Vector(L2.End.X - L2.Start.X, L2.End.Y - L2.Start.Y, L2.End.Z - L2.Start.Z);
            double magnitude2 = dir2.Magnitude;

            //get the angle between two lines
            double angle1 = dir1.AngleTo(dir2, false).Value;

            //if the two lines is angled at either 0 or 180 degrees
            if (angle1 == 0 || angle1 == 180)
            {
                if (angle1 == 0)
                {
                    //if the start point or the end point of the two lines
                    //are the same then the segment is considered overlapped
                    if (L1.Start.Equals(L2.Start, null) || (L1.End.Equals(L2.End, null))) { return true; }

                }
                if (angle1 == 180)
                {
                    //if the start point or the end point of the two lines
                    //are the same then the segment is considered overlapped
                    if (L1.Start.Equals(L2.End, null) || (L1.End.Equals(L2.Start, null))) { return true; }
                }
            }
            else
            {
                //if the two lines are not parallel they cannot be the same
                return false;
            }

            Vector sidev1 = new Vector(L1.Start.X - L2.Start.X, L1.Start.Y - L2.Start.Y, L1.Start.Z - L2.Start.Z);
            double angle2 = dir1.AngleTo(sidev1, false).Value;
            double magnitude3 = sidev1.Magnitude;

            //get the vector between the end point of the first line and the start point of the second line
            Vector sidev2 = new Vector(L1.End.X - L2.Start.X, L1.End.Y - L2.Start.Y, L1.End.Z - L2.Start.Z);
            double magnitude4 = sidev2.Magnitude;

            // The vector back to L1.Start running against L1 (angle 180) and the two distances
            // adding up to L1's length means L2.Start lies on L1.
            if (angle2 == 180)
            {
                //compare the lengths of all three vectors we have calculated
                if (magnitude1 == (magnitude3 + magnitude4))
                {
                    return true;
                }
            }

            //get the vector between the first point of the first line and the end point of the second line
            Vector sidev3 = new Vector(L1.Start.X - L2.End.X, L1.Start.Y - L2.End.Y, L1.Start.Z - L2.End.Z);
            double angle3 = dir1.AngleTo(sidev3, false).Value;
            double magnitude5 = sidev3.Magnitude;

            //get the vector between the end point of the first line and the end point of the second line
            Vector sidev4 = new Vector(L1.End.X - L2.End.X, L1.End.Y - L2.End.Y, L1.End.Z - L2.End.Z);
            double magnitude6 = sidev4.Magnitude;

            if (angle3 == 180)
            {
                //compare the lengths of all three vectors we have calculated
                if (magnitude1 == (magnitude5 + magnitude6))
                {
                    return true;
                }
            }
            //if none of the 4 points of the two lines are overlapping the lines are not overlapped
            return false;
        }

        /// <summary>
        /// Safe attempt at parse returning a boolean on success
        /// </summary>
        /// <param name="data"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool TryParse(string data, out Line line)
        {
            string[] dataValues = data.Split('/');

            // Needs exactly two parts, and both must parse.
            if (dataValues.Length == 2 && Vertex.TryParse(dataValues[0], out Vertex p1) && Vertex.TryParse(dataValues[1], out Vertex p2))
            {
                line = new Line(p1, p2);
                return true;
            }

            line = null;
            return false;
        }

        /// <summary>
        /// Try parse to return null instead of throwing if theres an error
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [Obsolete("Either use bool TryParse(string data, out Line vector) or the Line constructor taking a string if you are really sure of your string")]
        public static Line TryParse(string data)
        {
            string[] dataValues = data.Split('/');
            if (dataValues.Length == 2)
            {
                Vertex p1 = Vertex.TryParse(dataValues[0]);
                Vertex p2 = Vertex.TryParse(dataValues[1]);
                return new Line(p1, p2);
            }

            // Bad input gives a line at the default points, not null.
            return new Line();
        }
        #endregion
    }
}
