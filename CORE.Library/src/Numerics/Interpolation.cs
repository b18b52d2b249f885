namespace CORE.Library.Numerics
{
    /// <summary>
    /// Methods that use conditional values that fall between two provided inputs to reach a desired solution.
    /// </summary>
    public class Interpolation
    {
        /// <summary>
        /// Line equation to identify where another point should be based on two inputs and a desired solution.
        /// </summary>
        /// <param name="x">desired value to reach</param>
        /// <param name="x0">input value 1</param>
        /// <param name="x1">input value 2</param>
        /// <param name="y0">output value 1</param>
        /// <param name="y1">output value 2</param>
        [AutoTest(new object[] { 1, 5, 7, 4, 3 }, 6.0)]
        public static double Linear(double x, double x0, double x1, double y0, double y1)
        {
            // When x0 equals x1 the line is undefined, so the mean of y0 and y1 is returned
            // instead of dividing by zero.
            if ((x1 - x0) == 0) return (y0 + y1) / 2;
            // Values of x outside x0..x1 extrapolate. The test case gives 4 + (1-5)*(3-4)/(7-5) =
            // 6.
            return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
        }
    }
}
