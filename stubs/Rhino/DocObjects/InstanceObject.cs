// Stand-in for the Rhino host's blocks (Rhino.DocObjects.InstanceDefinition and InstanceObject): a
// definition holds its objects; an instance places a definition with a transform.
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public class InstanceDefinition
    {
        private readonly RhinoObject[] objects;

        public InstanceDefinition(IEnumerable<RhinoObject> objects)
        {
            this.objects = objects.ToArray();
        }

        public RhinoObject[] GetObjects() => (RhinoObject[])objects.Clone();
    }

    public class InstanceObject : RhinoObject
    {
        public InstanceObject(InstanceDefinition definition, Transform xform) : base(null)
        {
            InstanceDefinition = definition;
            InstanceXform = xform;
        }

        public InstanceDefinition InstanceDefinition { get; }

        public Transform InstanceXform { get; }
    }
}
