// Stand-in for the CAD host's .NET API (not part of this source): only the types the plug-in
// names, with the members it calls. The host itself is not rebuilt; Runner.cs does its part.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Marks a method the host calls as a LISP function of the given global name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName) : this(globalName, null) { }

        public LispFunctionAttribute(string globalName, string localizedNameId)
        {
            GlobalName = globalName;
            LocalizedNameId = localizedNameId;
        }

        public string GlobalName { get; }
        public string LocalizedNameId { get; }
    }

    /// <summary>The plug-in's entry: the host calls Initialize after loading it, Terminate before it unloads.</summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    /// <summary>Result-buffer type codes.</summary>
    public enum LispDataType
    {
        None = 5000, Double = 5001, Point2d = 5002, Int16 = 5003, Angle = 5004, Text = 5005, ObjectId = 5006,
        Int32 = 5010, Void = 5014, ListBegin = 5016, ListEnd = 5017, DottedPair = 5018, Nil = 5019, T_atom = 5021,
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>One value of a result buffer: its type code and the value.</summary>
    public struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }

        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    /// <summary>The values passed to and from a LISP function.</summary>
    public class ResultBuffer
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public void Add(TypedValue value) => values.Add(value);

        public TypedValue[] AsArray() => values.ToArray();
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>The host application; the plug-in only names it.</summary>
    public static class Application { }
}

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>Only imported by the plug-in.</summary>
    public class PromptStatusStandIn { }
}

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Only imported by the plug-in.</summary>
    public class GeometryStandIn { }
}
