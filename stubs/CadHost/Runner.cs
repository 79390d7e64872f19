// Stand-in for the CAD host (not part of this source): the host's part in starting the plug-in
// and no more. Usage: CadHost.exe <plug-in assembly> <LISP function> [LISP arguments]
// Arguments: T, nil, integers, reals, "strings", and ( ) for lists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace CadHost
{
    public static class Runner
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2) {
                Console.Error.WriteLine("usage: CadHost.exe <plug-in assembly> <LISP function> [LISP arguments]");
                return 2;
            }
            // The host finds what the plug-in's assemblies ask for in the plug-in's folder.
            string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly plugin = Assembly.LoadFrom(args[0]);
            IExtensionApplication app = plugin.GetTypes()
                .Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IExtensionApplication)Activator.CreateInstance(t)).FirstOrDefault();
            app?.Initialize();
            string printed = Print(Call(plugin, args[1], ToResultBuffer(args.Skip(2))));
            Console.WriteLine(printed);
            // The thread that ran Initialize keeps its message loop a little longer, so that work
            // the plug-in started there can report back to it; then the host ends the session.
            DateTime until = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < until) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // This stub calls Terminate right after its one LISP call and the short message loop.
            // AutoCAD instead calls Terminate only when the application itself shuts down, because
            // it does not unload a .NET assembly once loaded.
            app?.Terminate();
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Finds the method marked with the LISP name (case as LISP: any) and calls it.</summary>
        public static object Call(Assembly plugin, string name, ResultBuffer args)
        {
            MethodInfo m = plugin.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                .FirstOrDefault(x => x.GetCustomAttributes<LispFunctionAttribute>().Any(a => string.Equals(a.GlobalName, name, StringComparison.OrdinalIgnoreCase)));
            if (m == null)
                throw new ArgumentException("no function definition: " + name);
            object target = m.IsStatic ? null : Activator.CreateInstance(m.DeclaringType);
            return m.Invoke(target, new object[] { args });
        }

        /// <summary>Command-line words as LISP values; null where there are none, as the host passes.</summary>
        public static ResultBuffer ToResultBuffer(IEnumerable<string> words)
        {
            List<string> list = words.ToList();
            if (list.Count == 0)
                return null;
            ResultBuffer rb = new ResultBuffer();
            foreach (string w in list) {
                if (w == "(")
                    rb.Add(new TypedValue((int)LispDataType.ListBegin));
                else if (w == ")")
                    rb.Add(new TypedValue((int)LispDataType.ListEnd));
                else if (w.Equals("T", StringComparison.OrdinalIgnoreCase))
                    rb.Add(new TypedValue((int)LispDataType.T_atom));
                else if (w.Equals("nil", StringComparison.OrdinalIgnoreCase))
                    rb.Add(new TypedValue((int)LispDataType.Nil));
                else if (int.TryParse(w, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                    rb.Add(i >= short.MinValue && i <= short.MaxValue ? new TypedValue((int)LispDataType.Int16, (short)i) : new TypedValue((int)LispDataType.Int32, i));
                else if (double.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    rb.Add(new TypedValue((int)LispDataType.Double, d));
                else
                    rb.Add(new TypedValue((int)LispDataType.Text, w.Length > 1 && w.StartsWith("\"") && w.EndsWith("\"") ? w.Substring(1, w.Length - 2) : w));
            }
            return rb;
        }

        /// <summary>A returned value as LISP shows it.</summary>
        public static string Print(object result)
        {
            switch (result) {
                case null:
                    return "nil";
                case int i:
                    return i.ToString(CultureInfo.InvariantCulture);
                case TypedValue tv:
                    return Print(new[] { tv });
                case ResultBuffer rb:
                    return Print(rb.AsArray());
                default:
                    return Convert.ToString(result, CultureInfo.InvariantCulture);
            }
        }

        private static string Print(TypedValue[] values)
        {
            List<string> top = new List<string>();
            Stack<List<string>> open = new Stack<List<string>>();
            open.Push(top);
            foreach (TypedValue v in values) {
                if (v.TypeCode == (int)LispDataType.ListBegin)
                    open.Push(new List<string>());
                else if (v.TypeCode == (int)LispDataType.ListEnd && open.Count > 1) {
                    List<string> done = open.Pop();
                    open.Peek().Add("(" + string.Join(" ", done) + ")");
                } else
                    open.Peek().Add(Atom(v));
            }
            return top.Count == 1 ? top[0] : top.Count == 0 ? "nil" : "(" + string.Join(" ", top) + ")";
        }

        private static string Atom(TypedValue v)
        {
            switch ((LispDataType)v.TypeCode) {
                case LispDataType.T_atom:
                    return "T";
                case LispDataType.Text:
                    return "\"" + Convert.ToString(v.Value).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                case LispDataType.Double:
                    double d = Convert.ToDouble(v.Value, CultureInfo.InvariantCulture);
                    string s = d.ToString("R", CultureInfo.InvariantCulture);
                    return s.Contains(".") || s.Contains("E") ? s : s + ".0";
                case LispDataType.Int16:
                case LispDataType.Int32:
                    return Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                default:
                    return "nil";
            }
        }
    }
}
