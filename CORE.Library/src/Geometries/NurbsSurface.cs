/*
 * Serializable ASurface subtype with no members of its own; its constructor starts from the base's
 * empty curve loop.
 */
using System;

namespace CORE.Library.Geometries
{
    [Serializable]
    public class NurbsSurface : ASurface
    {
        #region Constructors

        public NurbsSurface() : base()
        {
        }

        #endregion
    }
}
