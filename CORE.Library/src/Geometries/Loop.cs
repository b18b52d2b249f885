/*
 * Holds a loop as the list of curves kept by the base class in geoms, plus an IsInterior flag.
 * Centroid and bounding box are both computed from the points of every curve in the list. Clone
 * copies the flag and appends a clone of each curve in order.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class Loop : AGeometryCollection<ACurve>
    {
        #region Properties
        public bool IsInterior;
        #endregion

        #region Constructors

        public Loop()
        {
            geoms = new List<ACurve>();
        }

        /// <summary>
        /// The list reference is kept as given, so later changes the caller makes to that list show
        /// up in the loop.
        /// </summary>
        public Loop(List<ACurve> crvs)
        {
            geoms = crvs;
        }

        /// <summary>
        /// The array is stored directly as the curve collection.
        /// </summary>
        public Loop(ACurve[] crvs, bool isInterior)
        {
            geoms = crvs;
            this.IsInterior = isInterior;
        }

        public Loop(List<ACurve> crvs, bool isInterior)
        {
            geoms = crvs;
            this.IsInterior = isInterior;
        }

        public Loop(ACurve crv, bool isInterior) : this(new List<ACurve> { crv }, isInterior)
        {
        }

        /// <summary>
        /// The params form copies the curves into a new list through ToList.
        /// </summary>
        public Loop(params ACurve[] crvs) : this(crvs.ToList())
        {
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Properties
        [System.Obsolete("This class just is the list now.")]
        public IList<ACurve> Curves
        {
            get { return this.geoms; }
            set { this.geoms = value; }
        }
        #endregion

        #region Convenience Methods
        public Vertex GetCentroid()
        {
            List<Vertex> vs = new List<Vertex>();
            foreach (var item in this)
            {
                vs.AddRange(item.Points);              
            }
            // Points are pooled from all curves, so a point shared by two adjacent curves is added
            // once for each curve.
            return Utilities.GetCentroid(vs);
        }
        public BoundingBox GetBoundingBox()
        {
            // Goes through the curve constructor of BoundingBox, so an empty loop gives the
            // inverted starting box.
            return new BoundingBox(this);
        }
        #endregion

        #region System
        public override AGeometry Clone()
        {
            Loop lp = new Loop();
            lp.IsInterior = IsInterior;
            foreach (ACurve crv in this)
            {
                // Each branch adds the same clone cast to its own type; any curve not matched
                // falls through to the ACurve cast.
                AGeometry item = crv.Clone();
                if (crv is Arc)
                {
                    lp.Add(item as Arc);
                }
                else if (crv is Line)
                {
                    lp.Add(item as Line);
                }
                else if (crv is CubicBezierSpline)
                {
                    lp.Add(item as CubicBezierSpline);
                }
                else if (crv is NurbsSpline)
                {
                    lp.Add(item as NurbsSpline);
                }
                else if (crv is Spline)
                {
                    lp.Add(item as Spline);
                }
                else 
                {
                    lp.Add(item as ACurve);
                }
                
            }
            return lp;
        }
        #endregion
    }   
}
