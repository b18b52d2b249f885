// Stand-in for the Rhino host's command base (Rhino.Commands.Command): each command created joins
// the host's list, where RhinoApp.RunScript finds it by name.
using System;
using System.Collections.Generic;

namespace Rhino.Commands
{
    public enum Result
    {
        Success,
        Failure
    }

    public enum RunMode
    {
        Interactive
    }

    public abstract class Command
    {
        private static readonly List<Command> commands = new List<Command>();

        protected Command()
        {
            lock (commands) commands.Add(this);
        }

        public abstract string EnglishName { get; }

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        internal static Result Run(string name, RhinoDoc doc)
        {
            Command command;
            lock (commands) command = commands.FindLast(c => string.Equals(c.EnglishName, name, StringComparison.OrdinalIgnoreCase));
            return command == null ? Result.Failure : command.RunCommand(doc, RunMode.Interactive);
        }
    }
}
