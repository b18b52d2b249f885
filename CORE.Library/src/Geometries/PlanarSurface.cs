/*
 * Serializable ASurface subtype with no members of its own, starting from the base's empty curve
 * loop.
 */
using System;

namespace CORE.Library.Geometries
{
    [Serializable]
    public class PlanarSurface : ASurface
    {
        #region Constructors

		public PlanarSurface() : base()
        {
        }

        #endregion
    }
}
