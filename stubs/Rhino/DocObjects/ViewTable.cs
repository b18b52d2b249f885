// Stand-in for the Rhino host's view table (doc.Views): the document's views; a redraw runs every
// enabled display conduit over each view into its recording pipeline. Nothing is rendered.
using System.Collections.Generic;
using System.Drawing;
using Rhino.Display;

namespace Rhino.DocObjects.Tables
{
    public class ViewTable
    {
        private readonly RhinoDoc doc;
        private readonly List<RhinoView> views = new List<RhinoView>();

        internal ViewTable(RhinoDoc doc)
        {
            this.doc = doc;
        }

        /// <summary>The first view added, unless set otherwise.</summary>
        public RhinoView ActiveView { get; set; }

        /// <summary>Opens a view of the given size in pixels, with one shaded 3D viewport.</summary>
        public RhinoView Add(Size size)
        {
            RhinoView view = new RhinoView(doc, size);
            views.Add(view);
            ActiveView = ActiveView ?? view;
            return view;
        }

        public void Redraw()
        {
            views.ForEach(DisplayConduit.DrawFrame);
        }
    }
}
