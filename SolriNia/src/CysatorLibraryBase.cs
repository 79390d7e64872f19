using System;

namespace SolriNia
{
  /// <summary>
  /// Abstract base class for the several libraries like ObjectLibrary, ObjectCatalog and
  /// DrawingItems.
  /// </summary>
  public abstract class CysatorLibraryBase
  {
    /// <summary>
    /// Delegate to use an <i>action</i> while iterating over all objects inside the library.
    /// </summary>
    /// <param name="name"><i>(string)</i> <b>string</b> in which the objects full name is included. This could represent a new folder including new objects or simply an object</param>
    /// <param name="label"><i>(string)</i> <b>string</b> in which the objects full visible label is included</param>
    /// <param name="type"><i>(string)</i> <b>string</b> in which the objects full object type is included (object, folder, ...)</param>
    /// <param name="path"><i>(string)</i> <b>string</b> in which the path up to the current level in the data tree is included</param>
    /// <param name="customData"><i>(object)</i> <b>object</b> reference for handling user data personalisation to make use of it when iterating through data</param>
    public delegate void CysatorLibraryDataIterator(string name, string label, string type, string path, object customData);
    /// <summary>
    /// Internal delegate method to start data tree iteration
    /// </summary>
    protected CysatorLibraryDataIterator _methodForTreeIteration = null;
    /// <summary>
    /// Internal results container for user data personalisation to be used when iterating through data
    /// </summary>
    protected object[] _userObjectData = new object[0];
    /// <summary>
    /// This variable holds the filter as a <i>string</i> value to restrict the type of objects affected by the data iteration.
    /// </summary>
    private string _objTypeFilter = string.Empty;
    /// <summary>
    /// This variable holds the filter as a <i>string</i> value to restrict the type of objects affected by the data iteration.
    /// </summary>
    public string CurrentFilter
    {
      // Empty means no type restriction; the library subclass overwrites this with the type read
      // from its configuration.
      get { return _objTypeFilter; }
      set { _objTypeFilter = value; }
    }
    /// <summary>
    /// Sets the method that is called for each item within the data tree <i>(CysatorObjectLibrary, CysatorObjectCatalog, CysatorDrawingObjects)</i> and starts the iteration.
    /// </summary>
    /// <param name="objectTypeFilter">object type filter to restrict the datatree objects</param>
    /// <param name="methodForTreeIteration">method must be looking like <i>public delegate void CysatorLibraryDataIterator(string name, string label, string type, string path, object customData)</i></param>
    public abstract bool SetDataIterationMethod(string objectTypeFilter, CysatorLibraryDataIterator methodForTreeIteration);
    /// <summary>
    /// Query if <b>objPath</b> is part of the object selections references
    /// </summary>
    /// <param name="objPath">Object reference path or just the name</param>
    /// <returns>True if the current object is part of the results list.</returns>
    public bool IsInRefObjectsList(string objPath)
    {
      // Compares against whatever the last iteration setup stored: catalogue cross-reference keys,
      // library cross-reference keys, or an empty array before any setup, which always yields
      // false.
      foreach (object objRefPath in _userObjectData)
      {
        // The cast throws InvalidCastException if an element is not a string; null elements
        // compare as unequal unless objPath is also null. Matching is exact and case-sensitive.
        if ((string)objRefPath == objPath)
          return true;
      }
      // Also reached when objPath matches nothing, including the empty-list case.
      return false;
    }
  }
}
