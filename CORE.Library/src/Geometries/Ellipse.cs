/*
 * Stores an ellipse as three points: the plane origin as center, and the origin moved along the
 * plane's X and Y axes by the two radii. RadiusX and RadiusY are measured back from the center to
 * those points, and Plane is rebuilt from the three stored points. Angle is only stored and
 * returned. Clone passes through Plane and the measured radii, so the copy depends on that rebuilt
 * plane.
 */
using System;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class Ellipse : ACurve
    {
        /////////////////////////////////////////////////////////////////////
        #region Properties

        private double angle { get; set; }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Constructor

        public Ellipse(Plane pln, double radiusX, double radiusY) : base(new Vertex[] { pln.Origin, pln.Origin + pln.XAxis * radiusX, pln.Origin + pln.YAxis * radiusY })
        {
        }

        /// <summary>
        /// With origin (0,0,0), unit axes and radii 3 and 2, the stored points are (0,0,0), (3,0,0)
        /// and (0,2,0), and RadiusX reads back 3; the constructor without angle leaves it at 0.
        /// </summary>
        public Ellipse(Plane pln, double radiusX, double radiusY, double angle) : base(new Vertex[] { pln.Origin, pln.Origin + pln.XAxis * radiusX, pln.Origin + pln.YAxis * radiusY })
        {
            this.angle = angle;
        }

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Computational Geometry
        public Vertex Center { get { return coords[0]; } }

        public double RadiusX { get { return Center.DistanceTo(coords[1]); } }

        public double RadiusY { get { return Center.DistanceTo(coords[2]); } }

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Data Conversion

        public Plane Plane
        {
            get
            {

                // The points are passed as X-axis point, Y-axis point, then center, which differs
                // from the order held in coords.
                return new Plane(coords[1], coords[2], coords[0]);
            }
        }

        public double Angle
        {
            get
            {
                return this.angle;
            }
        }
        #endregion

             
        /////////////////////////////////////////////////////////////////////
        #region System
        public override AGeometry Clone()
        {
            return new Ellipse(this.Plane.Clone() as Plane, RadiusX, RadiusY, Angle);
        }
        #endregion
        
    }
}
