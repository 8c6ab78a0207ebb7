/*
 * Stand-in for Microsoft.JScript, the JScript .NET runtime of .NET Framework, which Mono and the
 * package registries don't have: only the members that src/BalloonNotifier.cs calls, late binding
 * done through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        // Namespaces imported through Import.JScriptImport.
        internal readonly List<string> imports = new List<string>();
    }
}
namespace Microsoft.JScript
{
    using Microsoft.JScript.Vsa;

    public class GlobalScope
    {
        public VsaEngine engine;
        public GlobalScope(GlobalScope parent, VsaEngine engine) { this.engine = engine; }
    }

    public static class Import
    {
        public static void JScriptImport(string name, VsaEngine engine) { engine.imports.Add(name); }
    }

    public class LateBinding
    {
        public object obj;
        private readonly string name;
        public LateBinding(string name) { this.name = name; }

        public void SetValue(object value)
        {
            obj.GetType().InvokeMember(name, BindingFlags.SetProperty, null, obj, new[] { value });
        }

        public object Call(object[] args, bool construct, bool brackets, VsaEngine engine)
        {
            return obj.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, obj, args);
        }
    }

    public static class Convert
    {
        public static object ToObject(object value, VsaEngine engine) { return value; }
    }

    public static class Try
    {
        public static object JScriptExceptionValue(Exception e, VsaEngine engine) { return e; }
    }
}
