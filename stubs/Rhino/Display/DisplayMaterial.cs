// Stand-in for the Rhino host's display material (Rhino.Display.DisplayMaterial): its diffuse colour.
using System.Drawing;

namespace Rhino.Display
{
    public class DisplayMaterial
    {
        public Color Diffuse { get; set; }
    }
}
