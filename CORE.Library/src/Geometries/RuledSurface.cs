/*
 * Serializable ASurface subtype with no members of its own, starting from the base's empty curve
 * loop.
 */
using System;

namespace CORE.Library.Geometries
{
    [Serializable]
    public class RuledSurface : ASurface
    {
        #region Constructors

		public RuledSurface() : base()
        {
        }

        #endregion

    }
}
