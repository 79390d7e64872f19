using System;
using System.Collections.Generic;

namespace SolriNia
{
  /// <summary>
  /// This class is used to handle library items. The library enables engineers, designers and draftsmen to efficiently reuse digitized CAD data developments in future projects.
  /// </summary>
  public class CysatorObjectLibrary : CysatorLibraryBase
  {
    #region internal dictionary of object reference pathes
    /// <summary>
    /// Acceleration dictionary used to map loaded library objects referring to objects of current filter
    /// </summary>
    private Dictionary<string, string[]> _referencedByLibObjects = new Dictionary<string, string[]>();
    #endregion
    /// <summary>
    /// Getter of the objects file path used to store an object library on disk
    /// </summary>
    public string FileName
    {
      get
      {
        string result = string.Empty;
        // The path depends on CurrentFilter, so it is only meaningful after SetDataIterationMethod
        // has set the filter; a failed lookup yields an empty string.
        if (!Cpl_Net.Main.cfgGet(new object[] { "*OBJ_LIB*", CurrentFilter, "LBR" }, ref result))
          result = string.Empty;
        return result;
      }
    }
    /// <summary>
    /// Returns the reference path for the filter and the given item. A filter must be specified before in order to use this method.
    /// </summary>
    /// <param name="refName">Reference name</param>
    public string[] GetReferencedBy(string refName)
    {
      // The indexer throws KeyNotFoundException for names that had no references or were never
      // loaded, so check IsInRefObjectsList first.
      return _referencedByLibObjects[refName];
    }
    /// <summary>
    /// Check if the current cfgPath filter equals to '*OBJ_LIB*' and return the objects configuration type specifier
    /// </summary>
    /// <param name="cfgPath">Object library data path</param>
    /// <param name="objType">Object type string representation</param>
    /// <returns>True if objType contains filter string</returns>
    private bool GetObjTypeForObjLib(object[] cfgPath, out string objType)
    {
      object[] cfg = new object[0];
      if (cfgPath != null &&
          Cpl_Net.Main.cfgDir(cfgPath, ref cfg) &&
          cfg != null)
      {
        // The directory is recognised only when its second and third keys are exactly TYPE and
        // SUBTYPE; the first key is taken as the object type.
        if (cfg.Length >= 3 &&
            (string)cfg[1] == "TYPE" &&
            (string)cfg[2] == "SUBTYPE")
        {
          objType = (string)cfg[0];
          return true;
        }
      }
      objType = string.Empty;
      return false;
    }
    /// <summary>
    /// Gets the referenced library objects.
    /// </summary>
    /// <param name="objTypeToShow">The object type to show.</param>
    /// <param name="refObjects">The reference objects.</param>
    /// <param name="referencedByLibObjects">The referenced objects.</param>
    /// <returns>True if the references could be read</returns>
    private static bool GetReferencedLibraryObjects(string objTypeToShow, ref object[] refObjects, ref Dictionary<string, string[]> referencedByLibObjects)
    {
      object[] objs = new object[] { "*OBJ_LIB*", objTypeToShow, "XREF" };
      if (!Cpl_Net.Main.cfgDir(objs, ref refObjects)) return false;
      // The map is cleared only after the directory read succeeds, so a failed read keeps the
      // previous entries.
      referencedByLibObjects.Clear();
      // A non-string key throws InvalidCastException here.
      foreach (string refObj in refObjects)
      {
        string[] result = new string[0];
        objs = new object[]{"*OBJ_LIB*", objTypeToShow, "XREF", refObj};
        if (Cpl_Net.Main.cfgGet(objs, ref result))
        {
          // Names with an empty reference list are left out of the map, although they remain in
          // refObjects.
          if (result != null && result.Length > 0) referencedByLibObjects.Add(refObj, result);
        } else return false;
      }
      return true;
    }
    /// <summary>
    /// Extract the object library tree from the 'LIB' data path
    /// </summary>
    /// <param name="cfgPath">Configuration path of the object library</param>
    /// <returns>object library tree Cpl_Net.DataItem</returns>
    private Cpl_Net.DataItem GetLibraryObjects(object[] cfgPath)
    {
      List<object> libObjPath = new List<object>(cfgPath);
      // Example: the root {"*OBJ_LIB*"} becomes {"*OBJ_LIB*", filter, "LIB"}.
      libObjPath.AddRange(new object[] { CurrentFilter, "LIB" });
      Cpl_Net.DataItem data = Cpl_Net.Main.cfgGet(libObjPath.ToArray());
      return data;
    }
    /// <summary>
    /// Use this method to set a data iteration method to access object library data tree items.
    /// </summary>
    /// <param name="isNotBeingUsed">This parameter is not attended at all in ObjectLibrary. It must be passed to be compatible to CysatorLibraryBase, because ObjectLibrary does not need a data filter.</param>
    /// <param name="methodForTreeIteration">The method must be looking like public delegate void CysatorLibraryDataIterator(string name, string label, string type, string path, object customData)</param>
    public override bool SetDataIterationMethod(string isNotBeingUsed, CysatorLibraryDataIterator methodForTreeIteration)
    {
      // The first parameter is ignored; the filter always comes from the library configuration.
      if ((_methodForTreeIteration = methodForTreeIteration) == null) return false;
      string filter;
      if (GetObjTypeForObjLib(new object[]{"*OBJ_LIB*"}, out filter) &&
          !string.IsNullOrEmpty(filter))
      {
        CurrentFilter = filter;
        if (GetReferencedLibraryObjects(CurrentFilter, ref _userObjectData, ref _referencedByLibObjects)) // fills _referencedByLibObjects and _userObjectData
        {
          Cpl_Net.DataItem boo = GetLibraryObjects(new object[]{"*OBJ_LIB*"});
          string pathTag = String.Empty;
          IterateOverLoadedLibraryDataTree(boo, pathTag);
        }
      }
      // The return value is false even after a complete iteration; only a null method can be told
      // apart, and only by skipping all work.
      return false;
    }
    /// <summary>
    /// Recursive loaded library data iteration method
    /// </summary>
    /// <param name="libObjects">Library data tree to iterate over</param>
    /// <param name="cfgPath">Path up to the current level</param>
    private void IterateOverLoadedLibraryDataTree(Cpl_Net.DataItem libObjects, string cfgPath)
    {
      if (libObjects != null)
      {
        object[] keyList = new object[0];
        libObjects.getKeyList(ref keyList);
        foreach (object obj in keyList)
        {
          if (string.IsNullOrEmpty((string)obj))
          {
            continue;
          }
          Cpl_Net.DataItem data = libObjects.get(obj);
          if (data != null)
          {
            string objLabel = string.Empty;
            if (data.get(new object[] { string.Empty, "LABEL" }, ref objLabel) && !string.IsNullOrEmpty(objLabel)) objLabel = "     " + Cpl_Net.Main.bezGet(objLabel);
            string objPath = Cpl_Net.Main.strLibName((string)obj);
            string objType = string.Empty;
            // Entries without a TYPE are skipped entirely, including any children.
            if (!data.get(new object[] { string.Empty, "TYPE" }, ref objType)) continue;
            // A separator is added only when one is missing, so "A" becomes "A\", and an empty
            // root gets no leading separator.
            if (!string.IsNullOrEmpty(cfgPath) && cfgPath.Length > 0 && cfgPath[cfgPath.Length-1] != '\\') cfgPath += "\\";
            _methodForTreeIteration(objPath, objPath + objLabel, objType, cfgPath + objPath, null);
            // Only folders are descended; non-folder entries are reported but their subtrees are
            // not read.
            if (objType.ToUpper() == "FOLDER") IterateOverLoadedLibraryDataTree(data, cfgPath + objPath);
          }
        }
      }
    }
  }
}
