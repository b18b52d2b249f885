namespace CORE.Library.Geometries.Intersections
{
    /// <summary>
    /// Line intersection and closest point operations sharing one tolerance.
    /// </summary>
    public interface IIntersectionSolver
    {
        bool LineLine(Line line0, Line line1, out double a, out double b);

        bool LineLine(Line line0, Line line1, out Vertex intersection);

        /// <summary>
        /// The Vertex result is the midpoint of the closest points, set even on a false return.
        /// </summary>
        bool LineLine(Line line0, Line line1, out Vertex intersection, double tolerance, bool finiteSegments);

        bool ClosestPointToLine(Line line, Vertex testVertex, out Vertex closestVertex, double maxDistance);

        /// <summary>
        /// t0 and t1 are clipped to each line's domain; false means near-parallel lines.
        /// </summary>
        bool LineLine(Line line0, Line line1, out double t0, out double t1, double tolerance, bool finiteSegments);

        #region Properties

        /// <summary>
        /// Used by overloads that take no explicit tolerance.
        /// </summary>
        double AbsoluteTolerance
        {
            get;
            set;
        }

        #endregion
    }
}
