// Stand-in for the Rhino application (Rhino.RhinoApp): runs a command by name, as typed at the
// command line, on the active document.
using Rhino.Commands;

namespace Rhino
{
    public static class RhinoApp
    {
        /// <summary>True when the command exists and succeeds.</summary>
        public static bool RunScript(string commandName)
        {
            return Command.Run(commandName, RhinoDoc.ActiveDoc) == Result.Success;
        }
    }
}
