using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolriNia.Basics;

namespace DialogExample
{
    /// <summary>
    /// Opens a dialog of SolriNia the way its callers do, and prints what it answers.
    ///
    ///   DialogExample                                  lists the dialogs and their entries
    ///   DialogExample CysatorMatFormatDlg [field=value ...]
    ///        new dialog, public fields set, ShowDialog(); prints m_ret
    ///   DialogExample cysator_mat_format [arg ...]     the static entry (arguments as LISP
    ///        values: T, nil, integers, reals, "strings"); prints what it returns and m_ret
    ///   --press btn_OK (or btn_Cancel, any button name) presses that button once the dialog
    ///        is shown, so that the example runs without a user.
    /// </summary>
    internal static class Program
    {
        private static string press;
        private static CplForm lastDialog;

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
                // The constructor with the fewest parameters, each given its empty value (a
                // parent window handle IntPtr.Zero: no parent).
                ConstructorInfo ctor = dlgType.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
                CplForm dlg = (CplForm)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
                foreach (string v in values)
                    SetMember(dlg, v);
                lastDialog = dlg;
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
                if (lastDialog != null)
                    Console.WriteLine("m_ret = " + lastDialog.m_ret);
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

        //! Once a dialog is up: shows its buttons, and presses the one asked for.
        private static void OnIdle(object sender, EventArgs e)
        {
            CplForm dlg = Application.OpenForms.OfType<CplForm>().LastOrDefault(f => f.Visible);
            if (dlg == null || dlg.Tag as string == "seen")
                return;
            dlg.Tag = "seen";
            lastDialog = dlg;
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

        //! A LISP value (T, nil, a number, a "string", a list such as ((a b) (c))) as the type the
        //! entry takes.
        private static object LispValue(string s, Type type)
        {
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

        //! A result as LISP shows it.
        private static string Show(object r)
        {
            if (r == null)
                return "nil";
            if (r is bool)
                return (bool)r ? "T" : "nil";
            if (r is string)
                return "\"" + r + "\"";
            if (r is double)
                return ((double)r).ToString(CultureInfo.InvariantCulture);
            return r.ToString();
        }
    }
}
