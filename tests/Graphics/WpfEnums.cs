using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace CORE.Tests.Graphics
{
    /// <summary>
    /// Mono has no WPF and will not run the net48 reference assemblies copied beside the tests.
    /// Once registered, a request for PresentationCore or PresentationFramework is answered with
    /// an assembly holding only the enums that the graphics mappings return, their names and
    /// values read from those reference assemblies, so that the mappings can be run and compared
    /// by name.
    /// </summary>
    static class WpfEnums
    {
        static readonly string[] enums = { "System.Windows.Media.PenLineCap", "System.Windows.Media.PenLineJoin", "System.Windows.HorizontalAlignment" };
        static readonly Dictionary<string, Assembly> built = new Dictionary<string, Assembly>();

        static WpfEnums()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var name = new AssemblyName(e.Name);
                string path = Path.Combine(Path.GetDirectoryName(typeof(WpfEnums).Assembly.Location), name.Name + ".dll");
                if (!name.Name.StartsWith("Presentation") || !File.Exists(path))
                    return null;
                lock (built)
                {
                    if (!built.ContainsKey(name.Name))
                        built[name.Name] = Build(name, Assembly.ReflectionOnlyLoadFrom(path));
                    return built[name.Name];
                }
            };
        }

        /// <summary>
        /// Registers the answer; later calls do nothing.
        /// </summary>
        public static void Register() { }

        static Assembly Build(AssemblyName name, Assembly reference)
        {
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
            var module = assembly.DefineDynamicModule(name.Name);
            foreach (Type type in enums.Select(n => reference.GetType(n)).Where(t => t != null))
            {
                var builder = module.DefineEnum(type.FullName, TypeAttributes.Public, Enum.GetUnderlyingType(type));
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    builder.DefineLiteral(field.Name, field.GetRawConstantValue());
                builder.CreateType();
            }
            return assembly;
        }
    }
}
