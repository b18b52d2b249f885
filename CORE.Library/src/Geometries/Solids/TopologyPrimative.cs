/*
 * Serializable base for topology parts; each instance starts with an empty derived-geometry list,
 * while Bounds can be set only within this class and is not assigned here.
 */
using System;
using System.Collections.Generic;
using GeometricPrimative = CORE.Library.Geometries.AGeometry;

namespace CORE.Library.Geometries.Solids
{
    [Serializable]
    public abstract class TopologyPrimative
    {
        public BoundingBox Bounds { get; private set; }

        public List<GeometricPrimative> DerivativePrimitives { get; set; }

        protected TopologyPrimative()
        {
            DerivativePrimitives = new List<GeometricPrimative>();
        }
    }
}
