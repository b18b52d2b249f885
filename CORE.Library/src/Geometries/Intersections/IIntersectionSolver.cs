namespace CORE.Library.Geometries.Intersections
{
    /// <summary>
    /// Intersection routines used by IntersectionManager; an implementation may throw
    /// NotSupportedException for overloads it does not provide.
    /// </summary>
    public interface IIntersectionSolver
    {
        /// <summary>
        /// Used by overloads that take no explicit tolerance.
        /// </summary>
        double AbsoluteTolerance { get; set; }

        bool LineLine(Line line0, Line line1, out double t0, out double t1);

        bool LineLine(Line line0, Line line1, out Vertex intersection);

        /// <summary>
        /// The Vertex result is the midpoint of the closest points, set even on a false return.
        /// </summary>
        bool LineLine(Line line0, Line line1, out Vertex intersection, double tolerance, bool finiteSegments);

        /// <summary>
        /// t0 and t1 are clipped to each line's domain; false means near-parallel lines.
        /// </summary>
        bool LineLine(Line line0, Line line1, out double t0, out double t1, double tolerance, bool finiteSegments);

        /// <summary>
        /// Compute the closest point to a line, or returns null if avoided. For performance consideration, the given maximum distance is tested before actually calculating the closest point.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="testVertex"></param>
        /// <param name="closestVertex"></param>
        /// <param name="maxDistance"></param>
        /// <returns></returns>
        bool ClosestPointToLine(Line line, Vertex testVertex, out Vertex closestVertex, double maxDistance);
    }
}
