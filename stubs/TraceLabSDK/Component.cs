// Stand-in for the workflow host's SDK (namespace TraceLabSDK): the attributes the host reads to find
// a component, and the base class, logger and workspace it builds it with. Written from the callers.
using System;
using System.Collections.Generic;

namespace TraceLabSDK
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Author { get; set; }
        public string Version { get; set; }
        public Type ConfigurationType { get; set; }
    }

    public enum IOSpecType
    {
        Input,
        Output
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IOSpecAttribute : Attribute
    {
        public IOSpecAttribute() { }

        public IOSpecAttribute(IOSpecType ioType, string name, Type dataType)
        {
            IOType = ioType;
            Name = name;
            DataType = dataType;
        }

        public IOSpecType IOType { get; set; }
        public string Name { get; set; }
        public Type DataType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TagAttribute : Attribute
    {
        public TagAttribute(string tag) { Tag = tag; }

        public string Tag { get; private set; }
    }

    public class ComponentException : Exception
    {
        public ComponentException(string message) : base(message) { }
    }

    /// <summary>Writes the component's messages to the console.</summary>
    public class ComponentLogger
    {
        public void Trace(string message) { Console.WriteLine("TRACE " + message); }

        public void Info(object message) { Console.WriteLine("INFO " + message); }
    }

    /// <summary>The data that components of one run pass to each other, by name.</summary>
    public class Workspace
    {
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public void Store(string name, object value) { data[name] = value; }

        public object Load(string name)
        {
            object value;
            return data.TryGetValue(name, out value) ? value : null;
        }
    }

    public abstract class BaseComponent
    {
        protected BaseComponent(ComponentLogger logger) { Logger = logger; }

        public object Configuration { get; set; }
        public ComponentLogger Logger { get; private set; }
        public Workspace Workspace { get; set; }

        public abstract void Compute();
    }
}
