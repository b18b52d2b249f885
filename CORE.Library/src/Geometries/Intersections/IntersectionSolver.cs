using System;

namespace CORE.Library.Geometries.Intersections
{
    /// <summary>
    /// Default implementation of IIntersectionSolver.
    /// </summary>
    public class IntersectionSolver : IIntersectionSolver
    {
        #region Private Members

        /// <summary>
        /// Square root of the smallest positive double, about 2.2e-162, so the squared tolerance
        /// used later stays non-zero.
        /// </summary>
        private double absoluteTolerance_ = Math.Sqrt(Double.Epsilon);

        #endregion

        #region Public Properties

        public double AbsoluteTolerance
        {
            get { return absoluteTolerance_; }
            set { absoluteTolerance_ = value; }
        }

        #endregion

        /// <summary>
        /// Uses AbsoluteTolerance and treats infinite parameters as extensions; a and b are line
        /// parameters.
        /// </summary>
        public bool LineLine(Line line0, Line line1, out double a, out double b)
        {
            return LineLine(line0, line1, out a, out b, AbsoluteTolerance, false);
        }

        /// <summary>
        /// Midpoint variant using the default tolerance and infinite extensions.
        /// </summary>
        public bool LineLine(Line lLine0, Line lLine1, out Vertex oCentralVertex)
        {
            return LineLine(lLine0, lLine1, out oCentralVertex, AbsoluteTolerance, false);

        }

        /// <summary>
        /// Returns true when lLine0 intersects line1; IntersectionVertex parameter is the middle point of the closest points on each line (works when the lines do not actually intersect).
        /// This method works well for lines that are reasonably distant from each other. For nearly coincident line segments, it is more stable to use the overload with finiteSegments set to true.
        /// </summary>
        public bool LineLine(Line lLine0, Line lLine1, out Vertex oCentralVertex, double dTolerance, bool bFiniteSegmentsOnly)
        {
            double t0, t1;
            bool hasIntersection = LineLine(lLine0, lLine1, out t0, out t1, dTolerance, bFiniteSegmentsOnly);

            Vertex lvertex0;
            Vertex lvertex1;
            
            // Parameters are already clipped to each domain, so both points lie on the segments.
            lvertex0 = lLine0.Evaluate(t0, true);
            lvertex1 = lLine1.Evaluate(t1, true);

            // Midpoint of the two closest points, returned even when the result is false.
            oCentralVertex = (lvertex0 + lvertex1) / 2;

            return hasIntersection;
        }

        /// <summary>
        /// True only when the closest point lies strictly within dMaximumDistance; squared values
        /// avoid a square root.
        /// </summary>
        public bool ClosestPointToLine(Line lLine, Vertex vTestVertex, out Vertex oClosestVertex, double dMaximumDistance)
        {
            double t = lLine.ClosestPoint(vTestVertex).Parameter;
            if (double.IsNaN(t))
            {
                // No closest parameter found (a zero length line), so the output is null and the
                // result false.
                oClosestVertex = null;
                return false;
            }

            oClosestVertex = lLine.Evaluate(t, true);

            var distanceSquared = Math.Pow(vTestVertex.DistanceTo(oClosestVertex), 2);
            var maximumDistanceSquared = dMaximumDistance * dMaximumDistance;

            return distanceSquared < maximumDistanceSquared;
        }

        /// <summary>
        /// If lines are closer than dTolerance (and at least one of them is finite, if bFiniteSegmentsOnly is true), LineLine() sets the intersection parameters to the middle of the shortest connecting interval; 
        /// otherwise, it sets the shortest connecting segment as intersection. In that case, the intersection is regarded as not existing, and LineLine() returns false.
        /// </summary>
        public bool LineLine(Line lLine0, Line lLine1, out double a0, out double a1, double dTolerance, bool bFiniteSegmentsOnly)
        {
            // Check if the lines are in the same plane: http://www.realtimerendering.com/intersections.html
            var lvector0 = lLine0.ToVector();
            // Direction vectors; their cross product is near zero when the lines are parallel.
            var lvector1 = lLine1.ToVector();

            var lvectorCross10 = lvector1.CrossProduct(lvector0);
            var dCross01SqLength = Math.Pow(lvectorCross10.Magnitude, 2);
            bool hasIntersection = false;

            // Non-parallel branch: squared cross length compared against squared tolerance, and
            // NaN falls through to the parallel branch.
            if (!double.IsNaN(dCross01SqLength) && dCross01SqLength >= (dTolerance * dTolerance))
            {
                var lvector20 = lLine0.Start - lLine1.Start;
                var lvectorCross2B = lvector1.CrossProduct(lvector20);

                // Standard skew-line parameter: det(w x v, v x u) divided by |v x u| squared gives
                // the closest-point parameter on line 0.
                a0 = lvectorCross2B.DotProduct(lvectorCross10) / dCross01SqLength;

                var lvectorCross2A = lvector0.CrossProduct(lvector20);


                a1 = lvectorCross2A.DotProduct(lvectorCross10) / dCross01SqLength;

                // Only this branch can report an intersection; near-parallel lines always return
                // false, and skew lines only when their closest points lie within dTolerance.
                hasIntersection = true;
            }
            else
            {
                // if they are in the same plane: test for the shortest connecting section between lines: 
                //http://stackoverflow.com/questions/2824478/shortest-distance-between-two-line-segments
                Vector lvector20 = lLine0.Start - lLine1.Start;

                // Closest-segment terms: a=u.u, b=u.v, c=v.v, d=w.v, e=w.u with w=P0-Q0.
                var dUuDot = Math.Pow(lvector0.Magnitude, 2);
                var dUvDot = lvector0.DotProduct(lvector1);
                var dVvDot = Math.Pow(lvector1.Magnitude, 2);

                var dDot_U1v = lvector20.DotProduct(lvector1);
                var dDot_U1u = lvector20.DotProduct(lvector0);

                // ac-b^2 is zero for parallel lines, e.g. u=(1,0,0), v=(2,0,0) gives 1*4-2*2=0.
                double dDot_Det = dUuDot * dVvDot - dUvDot * dUvDot;
                double dDot_N0 = dUvDot * dDot_U1v - dVvDot * dDot_U1u;
                double dDot_N1 = dUuDot * dDot_U1v - dUvDot * dDot_U1u;

                // Compared against the tolerance itself, not its square, unlike the branch above.
                if (dDot_Det <= dTolerance)
                {
                    // lines are almost parallel;
                    // choose point 1 to be 0.5 on Line 1
                    dDot_N1 = 0.5;
                    // Fixes line 1 at 0.5 and projects onto line 0; a zero-length line 0 makes
                    // this a division by zero.
                    dDot_N0 = (dDot_U1u + 0.5 * dUvDot) / dUuDot;
                    // Det set to 1 so the divisions below leave N0 and N1 unchanged.
                    dDot_Det = 1.0;
                }

                a0 = dDot_N0 / dDot_Det;
                a1 = dDot_N1 / dDot_Det;


            }

            // Marks a parameter that came out infinite, meaning that line has no closest point.
            bool extended0 = false; // determines to which of lines min distance interval belongs
            bool extended1 = false;

            // When bFiniteSegmentsOnly is true, infinite parameters are never flagged and both go
            // through ordinary clipping.
            if(!bFiniteSegmentsOnly)
            { 
                // Ok, so we are close to the lines: we now have lines segments, but we need to find the middle of the shortest connecting interval. 
                extended0 = double.IsInfinity(a0);
                extended1 = double.IsInfinity(a1);

            }

            // An infinite parameter is pinned to the domain start while the other is clipped.
            if (extended0 && !extended1)
            {
                // deal with case where one of lines is infinite, and one finite.
                a0 = 0.0; 
                a1 = MathHelpers.Clip(a1, 0.0, 1.0);
                
            }
            else if (!extended0 && extended1)
            {
                // deal with case where one of lines is infinite, and one finite.

                a0 = MathHelpers.Clip(a0, 0.0, 1.0);
                a1 = 0.0;
            }
            else
            {
                // Both finite, or both infinite, are clipped to their own domains.
                a0 = MathHelpers.Clip(a0, 0.0, 1.0);
                a1 = MathHelpers.Clip(a1, 0.0, 1.0);

            }

            return hasIntersection && lLine0.Evaluate(a0, true).DistanceTo(lLine1.Evaluate(a1, true)) <= dTolerance;
        }

    }
    
}
