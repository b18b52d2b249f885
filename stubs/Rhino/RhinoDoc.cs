// Stand-in for the Rhino host's document (Rhino.RhinoDoc): the active document with its view and
// object tables. Rhino itself is not here.
using Rhino.DocObjects.Tables;

namespace Rhino
{
    public class RhinoDoc
    {
        public RhinoDoc()
        {
            Views = new ViewTable(this);
            Objects = new ObjectTable();
        }

        /// <summary>The document the host has open; null when none is.</summary>
        public static RhinoDoc ActiveDoc { get; set; }

        public ViewTable Views { get; }

        public ObjectTable Objects { get; }
    }
}
