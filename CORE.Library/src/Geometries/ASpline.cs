using System;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Base of the splines defined by control points, a degree and a dimension.
    /// </summary>
    [Serializable]
    public abstract class ASpline : ACurve
    {
        protected int dimension;
        protected int degree;
        protected bool isRational;

        protected ASpline(int dimension, int degree, bool isRational, Coordinates coords) : base(coords)
        {
            this.dimension = dimension;
            this.degree = degree;
            this.isRational = isRational;
        }
    }
}
