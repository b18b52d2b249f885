// Stand-in for the Rhino host's plug-in base (Rhino.PlugIns.PlugIn) and its loader: Load does the
// host's part of loading a plug-in assembly.
using System;
using System.Linq;
using System.Reflection;
using Rhino.Commands;

namespace Rhino.PlugIns
{
    public enum LoadReturnCode
    {
        Success
    }

    public abstract class PlugIn
    {
        protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;

        /// <summary>
        /// Creates the assembly's plug-in and its commands, then calls OnLoad. Types that cannot
        /// load here (WPF ones under Mono) are passed over.
        /// </summary>
        public static PlugIn Load(string assemblyPath)
        {
            Type[] types;
            try
            {
                types = Assembly.LoadFrom(assemblyPath).GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }
            PlugIn plugIn = (PlugIn)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(PlugIn))));
            foreach (Type command in types.Where(t => t.IsSubclassOf(typeof(Command))))
            {
                Activator.CreateInstance(command);
            }
            string errorMessage = null;
            if (plugIn.OnLoad(ref errorMessage) != LoadReturnCode.Success)
            {
                throw new InvalidOperationException(errorMessage);
            }
            return plugIn;
        }
    }
}
