// Stand-in for the Rhino host's draw event arguments (Rhino.Display.DrawEventArgs): the view's
// pipeline, its viewport and the document being drawn.
namespace Rhino.Display
{
    public class DrawEventArgs
    {
        internal DrawEventArgs(RhinoView view)
        {
            Display = view.Display;
            Viewport = view.ActiveViewport;
            RhinoDoc = view.Document;
        }

        public DisplayPipeline Display { get; }

        public RhinoViewport Viewport { get; }

        public RhinoDoc RhinoDoc { get; }
    }
}
