using System;
using System.Collections.Generic;

using Cpl_Net;

namespace SolriNia
{
  /// <summary>
  /// This class is used to handle drawing objects.<p/>
  /// The drawing objects are passed to the data iteration method set by SetDataIterationMethod, optionally filtered by object type.
  /// </summary>
  public class CysatorDrawingObjects : CysatorLibraryBase
  {
    #region internal variables
    /// <summary>
    /// Internal references path
    /// </summary>
    private Ename[] _refObjects = null;
    /// <summary>
    /// Internal references path
    /// </summary>
    private Ename[] _xRefObjects = null;
    #endregion

    #region method definition GetReferenceObjects
    /// <summary>
    /// Enumeration object reference type to 'CPL_LOBJ' configuration library
    /// </summary>
    public enum ObjRefTypeEnum  // defines a set of integral numeric constants
    {
      Ref,   // Ref == 0
      xRef,  // xRef == 1
    };
    /// <summary>
    /// Fill internal database, retrieved at creation time
    /// </summary>
    /// <param name="refType">'CPL_LOBJ' ObjRefTypeEnum.Ref or ObjRefTypeEnum.xRef configuration directory list</param>
    /// <returns>Ename Array</returns>
    private Ename[] GetReferenceObjects(CysatorDrawingObjects.ObjRefTypeEnum refType)
    {
      string refTypeString = string.Empty;
      // Any enum value other than Ref or xRef leaves the key empty, so the open call receives an
      // empty second path element.
      if (refType == ObjRefTypeEnum.xRef) refTypeString = "XREF"; else if (refType == ObjRefTypeEnum.Ref) refTypeString = "REF";
      // Open Dtafile of item
      DtaFilePointer iterObject = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kRead, new object[]{"CPL_LOBJ", refTypeString}, null);
      // Get DataItem of file
      DataItem boo = iterObject.get(null);
      // Key list of the data item
      object[] contentsObj = new object[0];
      // A missing data item leaves contentsObj empty, so the result is an empty array rather than
      // null.
      if (boo != null) boo.getKeyList(ref contentsObj);
      // Close the data file
      DtaFilePointer.close(ref iterObject);
      // Convert
      Ename[] result = Array.ConvertAll(contentsObj, delegate(object obj) { return obj as Ename; }
      );
      // Keys that are not Ename become null entries because of the "as" conversion; callers search
      // this array with IndexOf, so such entries never match a real object.
      return result;
    }
    #endregion

    /// <summary>
    /// Tests if the object is listed in the referenced list of objects
    /// </summary>
    /// <param name="type">Check also the document type, if given</param>
    /// <param name="drwObj">Object reference</param>
    /// <returns>bool</returns>
    public bool IsInXRefObjectsList(string type, Ename drwObj)
    {
      // _xRefObjects stays null until SetDataIterationMethod has run, so calls made before the
      // first iteration always return false.
      if (drwObj == null || _xRefObjects == null) return false; // Unexpected input values or empty list
      // Find index of current object
      int idx = (new List<Ename>(_xRefObjects)).IndexOf(drwObj);
      if (idx >= 0)
      {
        // With no type given, membership alone is enough and no data file is opened.
        if (String.IsNullOrEmpty(type)) return true; // include type anyway
        // Get type referred from list
        using (DtaFilePointer dtaFile = DtaFilePointer.lobjOpen(drwObj))
        {
          if (dtaFile != null)
          {
            string refDocType = string.Empty;
            // The type is compared exactly and case-sensitively, unlike the filter check during
            // iteration, which uppercases both sides.
            dtaFile.get(new object[]{"", "TYPE"}, ref refDocType);
            if (refDocType == type) return true;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Reads the reference lists and iterates over the drawing data tree
    /// </summary>
    /// <param name="objectTypeFilter">Object type filter</param>
    /// <param name="methodForTreeIteration">Method called for each item</param>
    /// <returns>True if an iteration method was given</returns>
    public override bool SetDataIterationMethod(string objectTypeFilter, CysatorLibraryDataIterator methodForTreeIteration)
    {
      CurrentFilter = objectTypeFilter;
      // The filter is stored even when no method is given, so a later read of CurrentFilter
      // reflects this call.
      if ((_methodForTreeIteration = methodForTreeIteration) == null) return false;

      // Both reference lists are reloaded before each iteration so that IsInXRefObjectsList,
      // called from the callback, sees current data.
      _refObjects = GetReferenceObjects(ObjRefTypeEnum.Ref);
      _xRefObjects = GetReferenceObjects(ObjRefTypeEnum.xRef);
      // "CPL_OBJ" is the root key; it is skipped when building the displayed path, so top-level
      // items get a path equal to their name.
      IterateOverDrawingDataTree(new string[]{"CPL_OBJ"});
      return true;
    }
    /// <summary>
    /// Recursive <b>drawing</b> data iteration method
    /// </summary>
    /// <param name="dictPath">Path to folder or item</param>
    private void IterateOverDrawingDataTree(string[] dictPath)
    {
      string[] keyList = Main.dictDir(dictPath);
      if (dictPath != null && keyList != null)
      {
        foreach (string keyData in keyList)
        {
          if (string.IsNullOrEmpty(keyData))
          {
            continue;
          }
          // Name and type parsed from the key are fallbacks that the object's own NAME and TYPE
          // values overwrite when its data file can be opened.
          string objType = Main.strLibType(keyData);
          string objName = Main.strLibName(keyData);
          string objLabel = string.Empty;

          Ename objEname = GetObjectEname(dictPath, keyData);
          if (objEname != null)
          {
            // This value is never used afterwards.
            string id =  Main.lobjLabel(objEname, "-1");
            DtaFilePointer drwObject = DtaFilePointer.lobjOpen(objEname);
            if (drwObject != null)
            {
              if (drwObject.get(new object[]{"", "LABEL"}, ref objLabel) && !String.IsNullOrEmpty(objLabel))
                objLabel = "     " + Main.bezGet(objLabel);
              drwObject.get(new object[]{"", "NAME"}, ref objName);
              drwObject.get(new object[]{"", "TYPE"}, ref objType);
              DtaFilePointer.close(ref drwObject);
            }
          }
          if (objType != null &&
              (string.IsNullOrEmpty(CurrentFilter) || CurrentFilter.ToUpper() == objType.ToUpper() || objType.ToUpper() == "FOLDER"))
          {
            string fullDictPath = string.Empty;
            foreach (string pathElem in dictPath)
            {
              if (pathElem == "CPL_OBJ")
                continue;
              fullDictPath += Main.strLibName(pathElem) + "\\";
            }
            fullDictPath += objName;
            // The Ename is passed as customData and may be null when no object with this key was
            // found in the directory.
            _methodForTreeIteration(objName, objName + objLabel, objType, fullDictPath, objEname);

            List<string> newDictPath = new List<string>(dictPath);
            newDictPath.AddRange(new string[] {keyData});
            
            // Recursion happens for every item that passes the filter, not only folders; the key
            // itself is appended, and strLibName is applied when the path text is built.
            IterateOverDrawingDataTree(newDictPath.ToArray());
          }
        }
      }
    }
    
    /// <summary>
    /// Linear search for the object in dictPath whose full dictionary name equals the key exactly;
    /// returns null if none matches or if the key has no library type.
    /// </summary>
    private Ename GetObjectEname(string[] dictPath, string objectsFullName)
    {
      Ename result = null;
      List<string> newPath = new List<string>(dictPath);
      string objType = Main.strLibType(objectsFullName);
      if (objType != null)
      {
        Ename[] objects = Main.objDictDir(newPath.ToArray());
        if (objects != null && objects.Length > 0)
        {
          foreach (Ename dObj in objects)
          {
            if (Main.objDictName(dObj, true) == objectsFullName)
            {
              result = dObj;
              break;
            }
          }
        }
      }
      return result;
    }
  }
}
