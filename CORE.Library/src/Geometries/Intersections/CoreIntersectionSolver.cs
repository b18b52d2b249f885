/*
 * Intersects two line segments in the XY plane with the two-line determinant formula, giving
 * either the parameters along each segment or the meeting point. Each working LineLine overload
 * builds the same denominator from the 2D cross term of the two directions. It returns false when
 * that value is near zero, meaning the lines are parallel or collinear, and otherwise finds t
 * along line0 and u along line1. The overloads differ in what they return and in whether t and u
 * must fall within the segments. ClosestPointToLine and the parameter overload that takes a
 * tolerance throw NotSupportedException.
 */
using System;
using System.Linq;

namespace CORE.Library.Geometries.Intersections
{
    public class CoreIntersectionSolver : IIntersectionSolver
    {
        public double AbsoluteTolerance { get; set; }

        public bool ClosestPointToLine(Line line, Vertex testVertex, out Vertex closestVertex, double maxDistance)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Z coordinates are ignored. Example: line0 (0,0)-(2,2) and line1 (0,2)-(2,0) give a
        /// denominator of -8, with t = 0.5 and u = 0.5, so it returns true. Both out values stay 0
        /// when it returns false.
        /// </summary>
        public bool LineLine(Line line0, Line line1, out double t0, out double t1)
        {
            t0 = t1 = 0;

            double x1 = line0.Start.X;
            double y1 = line0.Start.Y;
            double x2 = line0.End.X;
            double y2 = line0.End.Y;
            double x3 = line1.Start.X;
            double y3 = line1.Start.Y;
            double x4 = line1.End.X;
            double y4 = line1.End.Y;

            double denominator = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);

            // The threshold is absolute and not scaled by segment length, so very short segments
            // can be treated as parallel.
            if (Math.Abs(denominator) < 0.000001)
                return false;

            double tResult = (((x1 - x3) * (y3 - y4)) - ((y1 - y3) * (x3 - x4))) / denominator;
            double uResult = -(((x1 - x2) * (y1 - y3)) - ((y1 - y2) * (x1 - x3))) / denominator;

            // The bounds are inclusive, so segments that only touch at an endpoint count as
            // intersecting.
            if ((tResult >= 0.0) && (tResult <= 1.0) && (uResult >= 0.0) && (uResult <= 1.0))
            {
                t0 = tResult;
                t1 = uResult;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The point is taken at t along line0 in XY, with Z set to 0; the earlier example gives
        /// (1,1,0).
        /// </summary>
        public bool LineLine(Line line0, Line line1, out Vertex intersection)
        {
            intersection = null;

            double x1 = line0.Start.X;
            double y1 = line0.Start.Y;
            double x2 = line0.End.X;
            double y2 = line0.End.Y;
            double x3 = line1.Start.X;
            double y3 = line1.Start.Y;
            double x4 = line1.End.X;
            double y4 = line1.End.Y;

            double denominator = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);

            if (Math.Abs(denominator) < 0.000001)
                return false;

            double tResult = (((x1 - x3) * (y3 - y4)) - ((y1 - y3) * (x3 - x4))) / denominator;
            double uResult = -(((x1 - x2) * (y1 - y3)) - ((y1 - y2) * (x1 - x3))) / denominator;

            if ((tResult >= 0.0) && (tResult <= 1.0) && (uResult >= 0.0) && (uResult <= 1.0))
            {
                intersection = new Vertex(x1 + tResult * (x2 - x1), y1 + tResult * (y2 - y1), 0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// With finiteSegments false, the two infinite lines are intersected. Z is interpolated
        /// along line0 at the same t. intersection is set even when this returns false.
        /// </summary>
        public bool LineLine(Line line0, Line line1, out Vertex intersection, double tolerance, bool finiteSegments)
        {
            intersection = null;

            double x1 = line0.Start.X;
            double y1 = line0.Start.Y;
            double x2 = line0.End.X;
            double y2 = line0.End.Y;
            double x3 = line1.Start.X;
            double y3 = line1.Start.Y;
            double x4 = line1.End.X;
            double y4 = line1.End.Y;

            double denominator = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);

            // Éviter la division par zéro, et gérer les lignes parallèles
            if (Math.Abs(denominator) < 0.000001)
                return false;

            double tResult = (((x1 - x3) * (y3 - y4)) - ((y1 - y3) * (x3 - x4))) / denominator;
            double uResult = -(((x1 - x2) * (y1 - y3)) - ((y1 - y2) * (x1 - x3))) / denominator;

            if (finiteSegments)
            {
                if (tResult < 0 || tResult > 1 || uResult < 0 || uResult > 1)
                    return false;
            }

            // Intersect
            double xIntersect = x1 + tResult * (x2 - x1);
            double yIntersect = y1 + tResult * (y2 - y1);
            double zIntersect = line0.Start.Z + tResult * (line0.End.Z - line0.Start.Z);

            intersection = new Vertex(xIntersect, yIntersect, zIntersect);


            // Step back from the end of line0 along its direction by the extension length to check if it's close to the intersection
            double bigLength = 1e11;
            Vector vectorParallelTo0 = new Vector(x2 - x1, y2 - y1, line0.End.Z - line0.Start.Z);
            vectorParallelTo0.Normalize();

            // Returns true only when the intersection lies within tolerance of the point 1e11 back
            // from line0's End. For a line lengthened by 1e11 with IntersectionManager.ExtendLine,
            // that point is the original endpoint. Example: line0 from (0,0,0) to (3+1e11,0,0)
            // steps back to (3,0,0), so a hit at (4,0,0) passes with tolerance 2 and fails with
            // 0.5.
            Vertex end0Extended = new Vertex(line0.End.X - vectorParallelTo0.X * bigLength, line0.End.Y - vectorParallelTo0.Y * bigLength, line0.End.Z - vectorParallelTo0.Z * bigLength);

            
            return end0Extended.DistanceTo(intersection) <= tolerance;
        }

        public bool LineLine(Line line0, Line line1, out double t0, out double t1, double tolerance, bool finiteSegments)
        {
            throw new NotSupportedException();
        }
    }
}
