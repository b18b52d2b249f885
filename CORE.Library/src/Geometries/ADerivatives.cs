/*
 * Abstract base that stores one Vertex given at construction, read through Origin and reachable by
 * subclasses through the protected field.
 */
using System;

namespace CORE.Library.Geometries
{
    [Serializable]
    public abstract class ADerivatives
    {
        protected Vertex origin;

        public ADerivatives(Vertex origin)
        {
            this.origin = origin;
        }

        public Vertex Origin
        {
            get { return this.origin; }
        }

    }
}
