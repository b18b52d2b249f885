/*
 * Represents a surface purely by its boundary loop of curves. Each transform (mirror, move,
 * project, rotate, scale) is forwarded to every curve in place, and unit conversion is handed to
 * the loop as a whole. Equality compares the loops curve by curve. The subclasses shown inherit
 * all of this unchanged, so a surface holds no geometry beyond its curves.
 */
using System;
using Curves = CORE.Library.Geometries.Loop;
using CORE.Library.Units;
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
    [Serializable]
    public class ASurface : AGeometry
    {
        /// <summary>
        /// Set by every constructor: the default one starts it empty, and the list and array forms
        /// wrap the given curves in a new loop.
        /// </summary>
        protected Curves curves;

        public ASurface()
        {
            curves = new Curves();
        }

        public ASurface(Curves curves)
        {
            this.curves = curves;
        }

        public ASurface(List<ACurve> curves)
        {
            this.curves = new Curves(curves);
        }

        public ASurface(params ACurve[] curves)
        {
            this.curves = new Curves(curves);
        }

        #region Gettors/Setters

        public Curves Curves { get { return curves; } }
        
        #endregion

        #region Implementation

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            curves.Convert(from, to); 
        }

        public override void MirrorAbout(Plane plane)
        {
            foreach (var curve in curves)
                curve.MirrorAbout(plane);
        }

        public override void Move(Vector vector)
        {
            foreach (var curve in curves)
                curve.Move(vector);
        }

        public override void ProjectOn(Plane plane)
        {
            foreach (var curve in curves)
                curve.ProjectOn(plane);
        }

        public override void Rotate(Vector aboutVector, AngularUnit angle)
        {
            foreach (var curve in curves)
                curve.Rotate(aboutVector, angle);
        }

        public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            foreach (var curve in curves)
                curve.Scale(origin, xAxis, yAxis, zAxis); 
        }

        /// <summary>
        /// Curves are compared in order, each within the tolerance.
        /// </summary>
        public override bool Equals(AGeometry geometry, Vector tolerance)
        {
            // Any ASurface subtype matches here, so two different surface kinds with matching
            // curves compare equal; any other geometry returns false.
            if (geometry is ASurface)
            {
                var surface = geometry as ASurface;
                // A differing count fails before any curve is compared, and two empty loops
                // compare equal because the loop below never runs.
                if (surface.Curves.Count != curves.Count)
                    return false;
                for (int i = 0; i < curves.Count; ++i)
                {
                    if (!curves[i].Equals(surface.Curves[i], tolerance))
                        return false;
                }
                return true;
            }
            return false; 
        }

        #endregion
    }
}
