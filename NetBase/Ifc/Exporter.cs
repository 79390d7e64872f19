using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Cpl_Net;

namespace NetBase.Ifc
{
    /// <summary>
    /// The IFC export: the drawing's objects (the library objects under the dictionary "CPL_OBJ",
    /// keyed "TYPE:NAME", folders left out) with their labels, written as IFC text (an
    /// ISO-10303-21 file, one IFCBUILDINGELEMENTPROXY per object) to the file the IFC-export
    /// dialog chose (setting "*IFC_EXPORT*", "FILE").
    /// </summary>
    public class Exporter
    {
        private const string GuidChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        /// <summary>Writes the drawing's objects to the chosen IFC file.</summary>
        public void ExportIfc()
        {
            string file = "";
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "FILE" }, ref file);

            StringBuilder sb = new StringBuilder();
            sb.Append("ISO-10303-21;\n");
            sb.Append("HEADER;\n");
            sb.Append("FILE_DESCRIPTION(('ViewDefinition [ReferenceView]'),'2;1');\n");
            sb.AppendFormat("FILE_NAME({0},{1},(''),(''),'','','');\n", Str(Path.GetFileName(file)),
                Str(DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)));
            sb.Append("FILE_SCHEMA(('IFC4'));\n");
            sb.Append("ENDSEC;\n");
            sb.Append("DATA;\n");
            int n = 0;
            AddObjects(sb, new string[] { "CPL_OBJ" }, ref n);
            sb.Append("ENDSEC;\n");
            sb.Append("END-ISO-10303-21;\n");
            File.WriteAllText(file, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>One line per object under a dictionary path, then the objects under each of its entries.</summary>
        private static void AddObjects(StringBuilder sb, string[] dictPath, ref int n)
        {
            string[] keys = Main.dictDir(dictPath);
            if (keys == null)
                return;
            Ename[] objects = Main.objDictDir(dictPath) ?? new Ename[0];
            foreach (string key in keys)
            {
                string type = Main.strLibType(key);
                Ename e = objects.FirstOrDefault(o => Main.objDictName(o, true) == key);
                if (e != null && type != null && !string.Equals(type, "FOLDER", StringComparison.OrdinalIgnoreCase))
                {
                    n++;
                    // GlobalId, OwnerHistory, Name (the label), Description, ObjectType, ObjectPlacement,
                    // Representation, Tag (the object's name), PredefinedType.
                    sb.AppendFormat("#{0}=IFCBUILDINGELEMENTPROXY({1},$,{2},$,{3},$,$,{4},$);\n", n,
                        Str(IfcGuid(Guid.NewGuid())), Str(Main.lobjLabel(e)), Str(type), Str(Main.strLibName(key)));
                }
                List<string> sub = new List<string>(dictPath);
                sub.Add(key);
                AddObjects(sb, sub.ToArray(), ref n);
            }
        }

        /// <summary>A text as an ISO-10303-21 string: quoted, ' and \ doubled, other than printable ASCII as \X2\hhhh\X0\.</summary>
        private static string Str(string s)
        {
            StringBuilder sb = new StringBuilder("'");
            bool wide = false;
            foreach (char c in s ?? "")
            {
                bool plain = c >= 0x20 && c <= 0x7e;
                if (plain && wide)
                    sb.Append("\\X0\\");
                else if (!plain && !wide)
                    sb.Append("\\X2\\");
                wide = !plain;
                if (wide)
                    sb.Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                else if (c == '\'' || c == '\\')
                    sb.Append(c).Append(c);
                else
                    sb.Append(c);
            }
            if (wide)
                sb.Append("\\X0\\");
            return sb.Append('\'').ToString();
        }

        /// <summary>A GUID in IFC's 22-character form: its 128 bits, after four zero bits, in groups of six.</summary>
        private static string IfcGuid(Guid g)
        {
            string bits = "0000" + string.Concat(g.ToString("N").Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 22; i++)
                sb.Append(GuidChars[Convert.ToInt32(bits.Substring(i * 6, 6), 2)]);
            return sb.ToString();
        }
    }
}
