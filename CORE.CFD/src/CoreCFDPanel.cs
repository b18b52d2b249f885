using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace CORE.CFD
{
    /// <summary>
    /// The Rhino panel: hosts the WPF main control, which it creates with itself.
    /// </summary>
    [Guid("de27c4cf-eada-4b1d-8ad9-cb9c0192cbfb")]
    public class CoreCFDPanel : UserControl
    {
        public CoreCFDPanel()
        {
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new CoreCFDMainControl() });
        }
    }
}
