using System;
using System.Collections.Generic;

namespace SolriNia
{
  /// <summary>
  /// This class is used to handle catalog items. Catalogue could be used to take database driven objects as engine controlled components and assemblies.
  /// </summary>
  public class CysatorObjectCatalog : CysatorLibraryBase
  {
    /// <summary>
    /// Use this method to set a data iteration method to access object catalog data tree items.
    /// </summary>
    /// <param name="objectTypeFilter">object type filter to restrict the catalog items</param>
    /// <param name="methodForTreeIteration">The method must be looking like public delegate void CysatorLibraryDataIterator(string name, string label, string type, string path, object customData)</param>
    public override bool SetDataIterationMethod(string objectTypeFilter, CysatorLibraryDataIterator methodForTreeIteration)
    {
      CurrentFilter = objectTypeFilter;
      if ((_methodForTreeIteration = methodForTreeIteration) == null) return false;
      // The cross-reference keys are loaded first so that IsInRefObjectsList works inside the
      // callback; if they cannot be read, nothing is iterated.
      if (Cpl_Net.Main.cfgDir(new object[]{"*ATE_XREF*"}, ref _userObjectData))
      {
        IterateOverCatalogDataTree(new object[]{"*ATE*"});
        return true;
      }
      return false;
    }
    /// <summary>
    /// Recursive catalog data iteration over entire object catalog (returns false in any case)
    /// </summary>
    /// <param name="cfgPath">Configuration path</param>
    private bool IterateOverCatalogDataTree(object[] cfgPath)
    {
      // Always false, whether or not anything was iterated; the recursion ignores the result.
      if (_methodForTreeIteration == null) return false;
      object[] keyList = new object[0];
      if (cfgPath != null && 
          Cpl_Net.Main.cfgDir(cfgPath, ref keyList) &&
          keyList != null)
      {
        foreach (object keyObj in keyList) // Iterate over objects of directory
        {
          // A non-string key throws InvalidCastException here.
          if (string.IsNullOrEmpty((string)keyObj))
          {
            continue;
          }
          List<object> dataPath = new List<object>(cfgPath);
          dataPath.AddRange(new object[] {keyObj}); // append item for configuration critera
          string objType = string.Empty;
          List<object> objTypePath = new List<object>(dataPath);
          // Example: {"*ATE*", "A"} becomes {"*ATE*", "A", "", "TYPE"}, which addresses the item's
          // TYPE value.
          objTypePath.AddRange(new object[] {string.Empty, "TYPE"}); // modify object list for accessing item
          if (Cpl_Net.Main.cfgGet(objTypePath.ToArray(), ref objType))
          {
            // Folders always pass so that filtered items further down can be reached.
            if (objType.ToUpper() == "FOLDER" ||
                string.IsNullOrEmpty(CurrentFilter) ||
                objType.ToUpper() == CurrentFilter.ToUpper())
            {
              List<object> objLabelPath = new List<object>(dataPath);
              objLabelPath.AddRange(new object[] {string.Empty, "LABEL"});

              string strLabel = string.Empty;
              // A missing label leaves strLabel empty, so the label argument is just the name.
              if (Cpl_Net.Main.cfgGet(objLabelPath.ToArray(), ref strLabel))
              {
                if (!string.IsNullOrEmpty(strLabel)) strLabel = "     " + Cpl_Net.Main.bezGet(strLabel);
              }

              string objName = (string)dataPath[dataPath.Count-1];
              objName = Cpl_Net.Main.strLibName(objName);
              string path = string.Empty;
              foreach (object pathElem in cfgPath)
              {
                // The "*ATE*" root is dropped, so top-level paths equal the item name.
                if ((string)pathElem == "*ATE*")
                  continue;
                path += Cpl_Net.Main.strLibName((string)pathElem) + "\\";
              }
              path += objName;
              _methodForTreeIteration(objName, objName + strLabel, objType, path, null);
              if (objType.ToUpper() == "FOLDER") IterateOverCatalogDataTree(dataPath.ToArray());
            }
          }
        }
      }
      return false;
    }
  }
}
