/*
 * A spline that adds a knot list to the base dimension, degree, rational flag and coordinates. The
 * constructor accepts the knots only when their count equals the coordinate count plus the degree
 * minus one and throws otherwise, while the Knots setter replaces the list with no such check.
 * Equals compares type, point count, each point within tolerance and the knot at the same index.
 */
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class NurbsSpline : ASpline
    {
        /////////////////////////////////////////////////////////////////////
        #region Properties

        private List<double> knots;

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Constructors
        public NurbsSpline(int dim, int degree, bool isRat, Coordinates coords, List<double> knots) : base(dim, degree, isRat, coords)
        {
            // Four coordinates of degree 3 need 4 + 3 - 1 = 6 knots; the list is kept as given.
            if (knots.Count == coords.Count + this.degree - 1)
            {
                this.knots = knots;
            }
            else throw new System.ArgumentException("Knot count is not coordinate count + degree - 1");
        }

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Properties
        public List<double> Knots
        {
            get
            {
                return this.knots;
            }
            set
            {
                this.knots = value;
            }
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region System

        public override bool Equals(AGeometry geometry, Vector tolerance)
        {
            // The exact type must match, so a subclass of NurbsSpline is never equal here.
            if (geometry.GetType() == typeof(NurbsSpline))
            {
                NurbsSpline nSpl = (NurbsSpline)geometry;
                if (nSpl.Points.Count != this.Points.Count)
                {
                    return false;
                }
                for (int i = 0, l = nSpl.Points.Count; i < l; i++)
                {
                    if (this.Points[i].Equals(nSpl.Points[i], tolerance) == false)
                    {
                        return false;
                    }
                    // Knots are compared by exact value, one per point index, inside the same loop
                    // as the points.
                    if (knots[i] != nSpl.Knots[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        #endregion
    }
}
