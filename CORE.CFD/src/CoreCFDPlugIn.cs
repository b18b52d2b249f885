using CORE.CFD.RhinoUtil;
using Rhino.PlugIns;
using Rhino.UI;

namespace CORE.CFD
{
    /// <summary>
    /// The plug-in Rhino loads: creates the viewport preview's display conduit and registers the
    /// panel that hosts the main control. The panel is registered by type, so Rhino creates it
    /// only when it is first shown.
    /// </summary>
    public class CoreCFDPlugIn : PlugIn
    {
        /// <summary>
        /// Previews results in the viewports; enabled from the start.
        /// </summary>
        public CoreCFDDisplayConduit Conduit { get; private set; }

        protected override LoadReturnCode OnLoad(ref string errorMessage)
        {
            Conduit = new CoreCFDDisplayConduit();
            Panels.RegisterPanel(this, typeof(CoreCFDPanel), "CORE CFD", null);
            return LoadReturnCode.Success;
        }
    }
}
