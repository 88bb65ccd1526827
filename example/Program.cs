/*
 * Runs one workflow component from the command line, doing the host's part. It finds the component
 * class by its Component name among the DLLs beside the program. It feeds each remaining
 * Name=value argument either into a fresh workspace, when the name is a declared input read from a
 * file, or into the component's configuration. It then calls Compute and prints every declared
 * output. Exit code 2 means no name or no such component, 1 a setting that could not be applied or
 * a ComponentException from Compute, and 0 success.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;
using TraceLabSDK.Types.Generics.Collections;

namespace Example
{
    /// <summary>
    /// Does the workflow host's part for one component: example "component name" Setting=value ...
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Type type = args.Length > 0 ? FindComponent(args[0]) : null;
            if (type == null)
            {
                Console.Error.WriteLine("usage: example \"<component name>\" Setting=value ...  (no such component found)");
                return 2;
            }

            // The component class must have a constructor that takes a ComponentLogger.
            var component = (BaseComponent)Activator.CreateInstance(type, new ComponentLogger());
            var specs = type.GetCustomAttributes<IOSpecAttribute>().ToList();
            var workspace = new Workspace();
            foreach (string setting in args.Skip(1))
            {
                // The name is the text before the first '=' and the value is everything after it,
                // so "Threshold=0.5" gives Threshold and 0.5, and "a=b=c" gives a and "b=c". With
                // no '=', Math.Min keeps the index in range and the value is empty.
                string name = setting.Split('=')[0];
                string value = setting.Substring(Math.Min(name.Length + 1, setting.Length));
                try
                {
                    // A declared input wins over a configuration setting of the same name.
                    var input = specs.FirstOrDefault(s => s.IOType == IOSpecType.Input && s.Name == name);
                    if (input != null)
                    {
                        workspace.Store(name, ReadInput(input.DataType, value));
                    }
                    else
                    {
                        Apply(component.Configuration, name, value);
                    }
                }
                catch (Exception e)
                {
                    // A setter invoked through reflection wraps its own exception in
                    // TargetInvocationException, so the inner message is the one reported, such as
                    // a threshold out of range.
                    Console.Error.WriteLine("Cannot apply {0}: {1}", setting, (e is TargetInvocationException ? e.InnerException : e).Message);
                    return 1;
                }
            }

            // The workspace is attached only after every argument has been applied, so the inputs
            // are in it before Compute runs.
            component.Workspace = workspace;
            try
            {
                // Only ComponentException is turned into exit code 1; any other exception leaves
                // Main.
                component.Compute();
            }
            catch (ComponentException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            foreach (var output in specs.Where(s => s.IOType == IOSpecType.Output))
            {
                Console.WriteLine(output.Name + ":");
                Print(workspace.Load(output.Name));
            }
            return 0;
        }

        private static Type FindComponent(string name)
        {
            // Every DLL in the base directory is loaded, but only assemblies that reference
            // TraceLabSDK are searched, and the first type whose Component name matches is taken.
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                .Select(Assembly.LoadFrom)
                .Where(assembly => assembly.GetReferencedAssemblies().Any(r => r.Name == "TraceLabSDK"))
                .SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttributes<ComponentAttribute>().Any(c => c.Name == name));
        }

        /// <summary>Sets a property of that name, or calls a set&lt;name&gt; method, with the text turned into its type.</summary>
        private static void Apply(object configuration, string name, string value)
        {
            if (configuration == null)
            {
                throw new ArgumentException("this component has no settings");
            }

            PropertyInfo property = configuration.GetType().GetProperty(name);
            // A property is set through its public setter; a property without one is reported as
            // no such setting. With no property of that name, a method set<name> is used, so
            // "InputFile=x" calls setInputFile.
            MethodInfo setter = property != null ? property.GetSetMethod() : configuration.GetType().GetMethod("set" + name);
            if (setter == null)
            {
                throw new ArgumentException("no such setting");
            }

            // Only the setter's first parameter is converted and passed.
            setter.Invoke(configuration, new[] { Convert(setter.GetParameters()[0].ParameterType, value) });
        }

        private static object Convert(Type type, string value)
        {
            if (type == typeof(FilePath)) return new FilePath(value);
            if (type == typeof(DirectoryPath)) return new DirectoryPath(value);
            // Enum values are parsed by their member names.
            if (type.IsEnum) return Enum.Parse(type, value);
            // Invariant culture makes "0.5" parse as one half whatever the machine's locale.
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads the workspace data an input names from a file: a similarity matrix as "source target score" lines.</summary>
        private static object ReadInput(Type type, string path)
        {
            if (type != typeof(TLSimilarityMatrix))
            {
                throw new ArgumentException("cannot read a " + type.Name + " from a file");
            }

            var matrix = new TLSimilarityMatrix();
            // Each line is split on any whitespace, and blank lines give no fields and are
            // skipped.
            foreach (string[] link in File.ReadLines(path).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(l => l.Length > 0))
            {
                if (link.Length != 3)
                {
                    throw new FormatException("a link is \"source target score\": " + string.Join(" ", link));
                }

                // For example, "R1 C2 0.5" adds a link from R1 to C2 with score 0.5.
                matrix.AddLink(link[0], link[1], double.Parse(link[2], CultureInfo.InvariantCulture));
            }
            return matrix;
        }

        private static void Print(object value)
        {
            if (value is TLArtifactsCollection)
            {
                foreach (TLArtifact artifact in ((TLArtifactsCollection)value).Values)
                {
                    Console.WriteLine("{0}\t{1}", artifact.Id, artifact.Text);
                }
            }
            else if (value is TLSimilarityMatrix)
            {
                foreach (var link in ((TLSimilarityMatrix)value).AllLinks)
                {
                    Console.WriteLine("{0}\t{1}\t{2}", link.SourceArtifactId, link.TargetArtifactId, link.Score.ToString(CultureInfo.InvariantCulture));
                }
            }
            else if (value is StringList)
            {
                foreach (string text in (StringList)value)
                {
                    Console.WriteLine(text);
                }
            }
            else
            {
                // Any other type is printed with ToString, and a name with nothing stored prints
                // "(nothing stored)".
                Console.WriteLine(value == null ? "(nothing stored)" : value.ToString());
            }
        }
    }
}
