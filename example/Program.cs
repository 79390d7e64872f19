using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace DialogExample
{
    /// <summary>
    /// Opens a dialog of SolriNia the way its callers do, and prints what it answers.
    ///
    ///   DialogExample                                  lists the dialogs and their entries
    ///   DialogExample CysatorMatFormatDlg [arg ...] [field=value ...]
    ///        new dialog (the constructor with the most parameters, the one its callers use;
    ///        args are its arguments), public fields set, ShowDialog(); prints m_ret
    ///   DialogExample cysator_mat_format [arg ...]     the static entry (arguments as LISP
    ///        values: T, nil, integers, reals, "strings", entity names low,high); prints what it
    ///        returns and the m_ret of the dialog it opened
    ///   --press btn_OK (or btn_Cancel, any button name) presses that button once the dialog
    ///        is shown, so that the example runs without a user.
    /// </summary>
    internal static class Program
    {
        private static string press;
        private static CplForm opened;

        [STAThread]
        private static int Main(string[] args)
        {
            List<string> rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--press" && i + 1 < args.Length)
                    press = args[++i];
                else
                    rest.Add(args[i]);
            }

            Assembly lib = typeof(CplForm).Assembly;
            Type[] dialogs = lib.GetTypes().Where(t => typeof(CplForm).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(CplForm) && t != typeof(BravatecForm)).OrderBy(t => t.Name).ToArray();

            if (rest.Count == 0)
            {
                foreach (Type t in dialogs)
                {
                    Console.WriteLine(t.FullName);
                    foreach (MethodInfo m in Entries(t))
                        Console.WriteLine("    " + m.Name + "(" + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name)) + ") -> " + m.ReturnType.Name);
                }
                return 0;
            }

            Application.EnableVisualStyles();
            Application.Idle += OnIdle;

            string name = rest[0];
            string[] values = rest.Skip(1).ToArray();

            Type dlgType = dialogs.FirstOrDefault(t => t.Name == name || t.FullName == name);
            if (dlgType != null)
            {
                // The constructor with the most parameters (the one its callers use), given the
                // arguments that are no field=value; the others their empty value (a parent
                // window handle IntPtr.Zero: no parent).
                ConstructorInfo ctor = dlgType.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
                string[] ctorArgs = values.Where(v => !v.Contains("=")).ToArray();
                CplForm dlg = (CplForm)ctor.Invoke(ctor.GetParameters().Select((p, i) => i < ctorArgs.Length ? LispValue(ctorArgs[i], p.ParameterType) : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
                foreach (string v in values.Where(v => v.Contains("=")))
                    SetMember(dlg, v);
                opened = dlg;
                dlg.ShowDialog();
                Console.WriteLine("m_ret = " + dlg.m_ret);
                return 0;
            }

            MethodInfo entry = dialogs.SelectMany(Entries).FirstOrDefault(m => m.Name == name);
            if (entry != null)
            {
                ParameterInfo[] ps = entry.GetParameters();
                object[] a = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                    a[i] = i < values.Length ? LispValue(values[i], ps[i].ParameterType) : ps[i].HasDefaultValue ? ps[i].DefaultValue : Type.Missing;
                object res = entry.Invoke(null, a);
                Console.WriteLine("returns " + Show(res));
                if (opened != null)
                    Console.WriteLine("m_ret = " + opened.m_ret);
                return 0;
            }

            Console.Error.WriteLine("no dialog or entry named " + name + " in " + lib.GetName().Name);
            return 1;
        }

        //! The static entries of a dialog class: public static methods named like LISP functions.
        private static IEnumerable<MethodInfo> Entries(Type t)
        {
            return t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => m.Name.Contains("_") && m.Name == m.Name.ToLowerInvariant());
        }

        //! Once a dialog is up: shows its buttons, and presses the one asked for. The first one
        //! shown is the one the entry opened (the others are its sub-dialogs).
        private static void OnIdle(object sender, EventArgs e)
        {
            CplForm dlg = Application.OpenForms.OfType<CplForm>().LastOrDefault(f => f.Visible);
            if (dlg == null || dlg.Tag as string == "seen")
                return;
            dlg.Tag = "seen";
            if (opened == null)
                opened = dlg;
            Console.WriteLine("dialog " + dlg.GetType().Name + " \"" + dlg.Text + "\"");
            foreach (Button b in Buttons(dlg.Controls))
                Console.WriteLine("  button " + b.Name + " \"" + b.Text + "\"" + (b.Visible ? "" : " (hidden)") + (b.Enabled ? "" : " (disabled)"));
            if (press != null)
            {
                Button b = Buttons(dlg.Controls).FirstOrDefault(x => x.Name == press);
                if (b != null)
                    b.PerformClick();
                else
                    dlg.Close();
            }
        }

        private static IEnumerable<Button> Buttons(Control.ControlCollection c)
        {
            foreach (Control x in c)
            {
                if (x is Button)
                    yield return (Button)x;
                foreach (Button b in Buttons(x.Controls))
                    yield return b;
            }
        }

        //! field=value: sets a public field or property of the dialog before it is shown.
        private static void SetMember(object dlg, string assign)
        {
            int i = assign.IndexOf('=');
            string n = assign.Substring(0, i);
            string v = assign.Substring(i + 1);
            FieldInfo f = dlg.GetType().GetField(n);
            if (f != null)
                f.SetValue(dlg, LispValue(v, f.FieldType));
            else
            {
                PropertyInfo p = dlg.GetType().GetProperty(n);
                p.SetValue(dlg, LispValue(v, p.PropertyType), null);
            }
        }

        //! A LISP value (T, nil, a number, a "string", a list such as ((a b) (c)), an entity name
        //! low,high as CPL_PICK takes it) as the type the entry takes; an entity name given for a
        //! DataItem is that object's data.
        private static object LispValue(string s, Type type)
        {
            string[] half = s.Split(',');
            long low, high;
            if (half.Length == 2 && long.TryParse(half[0], out low) && long.TryParse(half[1], out high)
                && (type == typeof(Ename) || type == typeof(object) || type == typeof(DataItem))) {
                Ename e = new Ename { Low = low, High = high };
                if (type != typeof(DataItem))
                    return e;
                DtaFilePointer p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kRead, e);
                DataItem data = p.get(null);
                DtaFilePointer.close(ref p);
                return data;
            }
            if (type.IsArray && s.StartsWith("(")) {
                int pos = 0;
                return LispList(s, ref pos, type);
            }
            if (s == "nil")
                return type == typeof(bool) ? (object)false : type.IsValueType ? Activator.CreateInstance(type) : null;
            if (s == "T")
                return type == typeof(bool) ? (object)true : "T";
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2);
            if (type == typeof(string) || type == typeof(object))
                return s;
            if (type.IsEnum)
                return Enum.Parse(type, s);
            return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }

        //! The list that starts at s[pos], as an array of the given type (its items read in turn).
        private static Array LispList(string s, ref int pos, Type type)
        {
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            pos++;
            while (pos < s.Length && s[pos] != ')') {
                if (s[pos] == ' ')
                    pos++;
                else if (s[pos] == '(')
                    items.Add(LispList(s, ref pos, type.GetElementType()));
                else {
                    int end = pos;
                    while (end < s.Length && s[end] != ' ' && s[end] != ')')
                        end++;
                    items.Add(LispValue(s.Substring(pos, end - pos), type.GetElementType()));
                    pos = end;
                }
            }
            pos++;
            return items.ToArray(type.GetElementType());
        }

        //! A result as LISP shows it (strings and reals as the host runner prints them): an entity
        //! name as <Entity name: low,high>, a DataItem as its list of keys and values, an array as
        //! a list.
        private static string Show(object r)
        {
            if (r == null)
                return "nil";
            if (r is bool)
                return (bool)r ? "T" : "nil";
            if (r is string)
                return "\"" + ((string)r).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            if (r is double) {
                string s = ((double)r).ToString("R", CultureInfo.InvariantCulture);
                return s.Contains(".") || s.Contains("E") ? s : s + ".0";
            }
            if (r is Ename)
                return "<Entity name: " + ((Ename)r).Low + "," + ((Ename)r).High + ">";
            if (r is DataItem)
                return ShowData((DataItem)r);
            if (r is System.Collections.IEnumerable) {
                List<string> items = ((System.Collections.IEnumerable)r).Cast<object>().Select(Show).ToList();
                return items.Count == 0 ? "nil" : "(" + string.Join(" ", items) + ")";
            }
            return r.ToString();
        }

        //! A DataItem as LISP shows it: a directory or list as ((key . value) ...), a value as its
        //! atom or list (whole numbers as integers: the item tells no integer from a real).
        private static string ShowData(DataItem d)
        {
            object[] keys = new object[0];
            if (d.getKeyList(ref keys)) {
                List<string> items = keys.Select(k => {
                    string v = ShowData(d.get(k));
                    return "(" + Show(k) + (v == "nil" ? "" : v.StartsWith("(") ? " " + v.Substring(1, v.Length - 2) : " . " + v) + ")";
                }).ToList();
                return items.Count == 0 ? "nil" : "(" + string.Join(" ", items) + ")";
            }
            string s = null; bool b = false; Ename e = null; double r = 0.0; int i = 0;
            string[] sa = null; double[] da = null; Ename[] ea = null; Point3d pt = null;
            if (d.get(null, ref s)) return Show(s);
            // Numbers before flags: a whole number reads as a flag too.
            if (d.get(null, ref r) && d.get(null, ref i)) return r == i ? i.ToString(CultureInfo.InvariantCulture) : Show(r);
            if (d.get(null, ref b)) return Show(b);
            if (d.get(null, ref e)) return Show(e);
            if (d.get(null, ref sa)) return Show(sa);
            if (d.get(null, ref da)) return Show(da);
            if (d.get(null, ref ea)) return Show(ea);
            if (d.get(null, ref pt)) return Show(new[] { pt.x, pt.y, pt.z });
            return "nil";
        }
    }
}
