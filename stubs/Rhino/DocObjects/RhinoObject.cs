// Stand-in for the Rhino host's document objects (Rhino.DocObjects.RhinoObject and the mesh, brep
// and extrusion objects): a geometry with its attributes. Rhino itself is not here.
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public class RhinoObject
    {
        private readonly GeometryBase geometry;

        public RhinoObject(GeometryBase geometry)
        {
            this.geometry = geometry;
        }

        public ObjectAttributes Attributes { get; } = new ObjectAttributes();

        /// <summary>A copy of the object's geometry, which the caller may change.</summary>
        public GeometryBase DuplicateGeometry() => geometry?.Duplicate();
    }

    public class MeshObject : RhinoObject
    {
        public MeshObject(Mesh mesh) : base(mesh) { }
    }

    public class BrepObject : RhinoObject
    {
        public BrepObject(Brep brep) : base(brep) { }
    }

    public class ExtrusionObject : RhinoObject
    {
        public ExtrusionObject(Extrusion extrusion) : base(extrusion) { }
    }
}
