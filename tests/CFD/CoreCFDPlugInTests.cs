/*
 * Loads the CFD plug-in inside a Rhino host and checks that loading enables its display conduit.
 * It then checks that running the CoreCFD command succeeds and adds exactly two panel log entries,
 * the register entry followed by the open entry.
 */
using System.Linq;
using CORE.CFD;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using Xunit;

namespace CORE.Tests.CFD
{
    [Collection("Rhino host")]
    public class CoreCFDPlugInTests
    {
        [Fact]
        public void LoadingCreatesTheConduitAndRegistersThePanelThatTheCommandOpens()
        {
            RhinoDoc.ActiveDoc = new RhinoDoc();
            // Counting the shared panel log first lets the final check skip entries that earlier
            // tests in the same host collection recorded.
            int before = Panels.Recorded.Count;
            CoreCFDPlugIn plugIn = (CoreCFDPlugIn)PlugIn.Load(typeof(CoreCFDPlugIn).Assembly.Location);
            Assert.True(plugIn.Conduit.Enabled);
            plugIn.Conduit.Enabled = false;

            Assert.True(RhinoApp.RunScript("CoreCFD"));
            Assert.Equal(new[] { "RegisterPanel CORE.CFD.CoreCFDPanel \"CORE CFD\" of CORE.CFD.CoreCFDPlugIn", "OpenPanel CORE.CFD.CoreCFDPanel" },
                Panels.Recorded.Skip(before));
        }
    }
}
