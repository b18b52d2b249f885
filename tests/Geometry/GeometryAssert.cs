/*
 * Compares a vertex or vector with three expected coordinates, each axis to a given number of
 * decimal places with six as the default. The geometry tests use it to state expected points as
 * plain numbers.
 */
using CORE.Library.Geometries;
using Xunit;

namespace CORE.Tests.Geometry
{
    /// <summary>
    /// Coordinate checks to a fixed number of decimals.
    /// </summary>
    static class GeometryAssert
    {
        public static void Near(double x, double y, double z, Vertex actual, int precision = 6)
        {
            Assert.Equal(x, actual.X, precision);
            Assert.Equal(y, actual.Y, precision);
            Assert.Equal(z, actual.Z, precision);
        }

        public static void Near(double x, double y, double z, Vector actual, int precision = 6)
        {
            // Vectors reuse the vertex check by converting to a vertex first.
            Near(x, y, z, actual.ToVertex(), precision);
        }
    }
}
