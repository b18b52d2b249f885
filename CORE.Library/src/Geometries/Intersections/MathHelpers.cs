namespace CORE.Library.Geometries.Intersections
{
    /// <summary>
    /// Numeric helpers of the intersection solvers.
    /// </summary>
    public static class MathHelpers
    {
        /// <summary>
        /// The value held within min and max.
        /// </summary>
        public static double Clip(double value, double min, double max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
