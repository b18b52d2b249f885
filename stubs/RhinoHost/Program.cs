// Stand-in for the Rhino host program: does Rhino's part in starting the CORE CFD plug-in and no
// more. It opens a document with one view, loads the plug-in, runs its command, hands the
// plug-in's display conduit a result mesh with vertex colours and its variable, and redraws; the
// display stand-in records what is drawn and this prints it.
using System;
using System.Drawing;
using System.IO;
using CORE.CFD;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.PlugIns;
using Rhino.UI;

namespace RhinoHost
{
    internal static class Program
    {
        private static void Main()
        {
            RhinoDoc doc = new RhinoDoc();
            RhinoDoc.ActiveDoc = doc;
            RhinoView view = doc.Views.Add(new Size(1500, 1000));

            CoreCFDPlugIn plugIn = (CoreCFDPlugIn)PlugIn.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CORE.CFD.dll"));
            Console.WriteLine("Loaded " + plugIn.GetType().FullName + "; conduit enabled: " + plugIn.Conduit.Enabled);
            Console.WriteLine("Command CoreCFD: " + (RhinoApp.RunScript("CoreCFD") ? "success" : "failure"));
            Panels.Recorded.ForEach(Console.WriteLine);
            Console.WriteLine("The panel was recorded, not created: its WPF control cannot run under Mono.");

            Mesh mesh = new Mesh();
            mesh.Vertices.Add(0, 0, 0);
            mesh.Vertices.Add(10, 0, 0);
            mesh.Vertices.Add(10, 10, 0);
            mesh.Vertices.Add(0, 10, 0);
            mesh.Faces.AddFace(0, 1, 2, 3);
            mesh.VertexColors.SetColors(new[] { Color.Blue, Color.Lime, Color.Red, Color.Yellow });
            plugIn.Conduit.MinValue = 0;
            plugIn.Conduit.MaxValue = 12;
            plugIn.Conduit.Variable = "U_Velocity";
            plugIn.Conduit.Units = "m/s";
            plugIn.Conduit.Add(mesh, true);

            doc.Views.Redraw();
            Console.WriteLine("Redraw of the 1500 x 1000 view:");
            view.Display.Drawn.ForEach(line => Console.WriteLine("  " + line));
        }
    }
}
