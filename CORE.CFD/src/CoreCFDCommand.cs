/*
 * Rhino command CoreCFD that opens the plug-in's panel and always reports success.
 */
using Rhino;
using Rhino.Commands;
using Rhino.UI;

namespace CORE.CFD
{
    /// <summary>
    /// Opens the CORE CFD panel.
    /// </summary>
    public class CoreCFDCommand : Command
    {
        public override string EnglishName => "CoreCFD";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Finds the panel by the Guid attribute on CoreCFDPanel.
            Panels.OpenPanel(typeof(CoreCFDPanel).GUID);
            return Result.Success;
        }
    }
}
