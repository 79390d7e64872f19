using System;

namespace SolriNia
{
    /// <summary>Which library a CysatorObjectsTreeControl shows.</summary>
    public enum CysatorObjectLibTypeEnum
    {
        Catalog,
        ObjectLibrary,
        Drawing,
    }

    /// <summary>Raised when a node of an objects tree is clicked.</summary>
    public delegate void CysatorNodeClickEventHandler();
}
