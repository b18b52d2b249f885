/*
 * Trims or extends lines so they end on nearby boundary lines; the intersection tests are done by
 * the IIntersectionSolver given to the constructor. TrimOrExtendCurves uses ExtendLine to turn
 * each line into two very long rays, one past each end. UpdateClosestIntersection runs each ray
 * against every boundary and keeps the hit nearest the original endpoint within maxDistance. The
 * hits that are chosen then overwrite the line's End and Start in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries.Datas;

namespace CORE.Library.Geometries.Intersections
{
    [Serializable]
    public class IntersectionManager
    {
        private IIntersectionSolver _intersectionSolver;

        public IIntersectionSolver IntersectionSolver { get { return _intersectionSolver; } }

        public IntersectionManager(IIntersectionSolver intersectionSolver)
        {
            _intersectionSolver = intersectionSolver;
        }

        /// <summary>
        /// Keeps anchorPoint and moves the other point further along the anchor-to-point direction;
        /// a negative distance moves it back toward or past the anchor. Example: anchor (0,0,0),
        /// point (3,4,0) and distance 5 give the unit direction (0.6,0.8,0) and a new end at
        /// (6,8,0). Coincident points make Normalize throw InvalidOperationException.
        /// </summary>
        public Line ExtendLine(Vertex anchorPoint, Vertex pointToMove, double extensionDistance)
        {
            Vector normalVectorAlongLine = pointToMove - anchorPoint;

            normalVectorAlongLine.Normalize();

            // Point towards infinity, with +/- extension distance multiplied
            Vertex newMovedPoint = pointToMove + normalVectorAlongLine * extensionDistance;

            return new Line(anchorPoint, newMovedPoint);
        }

        /// <summary>
        /// With extendEndPoint true, End moves away from Start; with false, Start moves away from
        /// End. The result always starts at the anchor, so with false it runs opposite to the input
        /// line.
        /// </summary>
        public Line ExtendLine(Line line, double extensionDistance, bool extendEndPoint = true)
        {
            Vertex anchorPoint = null;
            Vertex pointToMove = null;

            if (extendEndPoint)
            {
                anchorPoint = line.Start;
                pointToMove = line.End;
            }
            else
            {
                anchorPoint = line.End;
                pointToMove = line.Start;
            }

            return ExtendLine(anchorPoint, pointToMove, extensionDistance);
        }

        /// <summary>
        /// Starting from a set of lines that are roughly close to their boundary curves (ie: setting up the linesToTrimOrExtend using an angular tolerance, sorted out using distance etc etc), this method allows to trim or extend a line to reach the closest line segment of the given boundary curves.
        /// </summary>
        /// <param name="boundaryCurves"></param>
        /// <param name="linesToTrimOrExtend"></param>
        /// <param name="maxDistance"></param>
        /// <returns></returns>
        public List<Line> TrimOrExtendCurves(List<Line> boundaryCurves, List<Line> linesToTrimOrExtend, double maxDistance)
        {
            // The input lines are changed in place; the returned list holds, in input order, only
            // the lines that got a new Start or End.
            List<Line> changed = new List<Line>();

            foreach (Line lineToModify in linesToTrimOrExtend)
            {
                Vertex start = lineToModify.Start;
                Vertex end = lineToModify.End;

                //Going towards end
                Line startToEndExtended = ExtendLine(start, end, 1e+11);
                Line endToStartExtended = ExtendLine(end, start, 1e+11);

                // Null means no hit yet. Both searches use the original start and end, which are
                // read before either is overwritten.
                Vertex closestIntersectionForward = null;
                Vertex closestIntersectionBackward = null;
                
                foreach (Line boundary in boundaryCurves)
                {
                    closestIntersectionForward = UpdateClosestIntersection(maxDistance, end, startToEndExtended, closestIntersectionForward, boundary);
                    closestIntersectionBackward = UpdateClosestIntersection(maxDistance, start, endToStartExtended, closestIntersectionBackward, boundary);
                }
            
                // End is replaced before Start, but both hits were found on the unmodified line,
                // so this order does not change the result.
                if(closestIntersectionForward != null)
                    lineToModify.End = closestIntersectionForward;
                
                if(closestIntersectionBackward != null)
                    lineToModify.Start = closestIntersectionBackward;

                if(closestIntersectionForward != null || closestIntersectionBackward != null)
                    changed.Add(lineToModify);
            }

            return changed;
        }

        /// <summary>
        /// The candidate replaces the running best only if the solver reports a hit, the hit lies
        /// strictly under maxDistance from originalVertex, and it is strictly closer than the
        /// current best; on a tie the earlier boundary is kept. maxDistance is also passed as the
        /// solver's tolerance, and finiteSegments true limits hits to the ray and the boundary
        /// segment.
        /// </summary>
        public Vertex UpdateClosestIntersection(double maxDistance, Vertex originalVertex, Line extendedLine, Vertex intersection, Line boundaryLine)
        {
            Vertex candidate = null;
            if (_intersectionSolver.LineLine(extendedLine, boundaryLine, out candidate, maxDistance, true))
            {
                double candidateDistance = originalVertex.DistanceTo(candidate);

                if (candidateDistance < maxDistance) 
                {
                    if (intersection == null)
                        intersection = candidate;
                    else
                    {                            
                        double existingDistance = originalVertex.DistanceTo(intersection);
                        
                        if (candidateDistance < existingDistance)
                            intersection = candidate;
                    }
                }                  
            }

            return intersection;
        }

        /// <summary>
        /// Passes straight through to the solver's parameter overload.
        /// </summary>
        public bool LineLine(Line line0, Line line1, out double t0, out double t1)
        {
            return _intersectionSolver.LineLine(line0, line1, out t0, out t1);
        }
    }
}
