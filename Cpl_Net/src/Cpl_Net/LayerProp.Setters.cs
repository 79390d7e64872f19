using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    //! Layer properties: setters
    public partial class LayerProp
    {
        //! Set the layer color
        public unsafe  void colorSet(Color color)
        {
             NativeModule.LayerPropColorSet(m_pLprop, color);
        }

        //! Set whether the layer is frozen
        public unsafe  void isFrozenSet([MarshalAs(UnmanagedType.U1)] bool frozen)
        {
             NativeModule.LayerPropIsFrozenSet(m_pLprop, frozen);
        }

        //! Set whether the layer is locked
        public unsafe  void isLockedSet([MarshalAs(UnmanagedType.U1)] bool locked)
        {
             NativeModule.LayerPropIsLockedSet(m_pLprop, locked);
        }

        //! Set whether the layer is off
        public unsafe  void isOffSet([MarshalAs(UnmanagedType.U1)] bool off)
        {
             NativeModule.LayerPropIsOffSet(m_pLprop, off);
        }

        //! Set whether the layer is plotted
        public unsafe  void isPlottableSet([MarshalAs(UnmanagedType.U1)] bool plottable)
        {
             NativeModule.LayerPropIsPlottableSet(m_pLprop, plottable);
        }

        //! Set the layer label
        public unsafe  void labelSet(string label)
        {
             NativeModule.LayerPropLabelSet(m_pLprop, label);
        }

        //! Set the layer line type
        public unsafe  void lineTypeSet(string lineType)
        {
             NativeModule.LayerPropLineTypeSet(m_pLprop, lineType);
        }

        //! Set the layer line weight
        public unsafe  void lineWeightSet(LineWeight lineWeight)
        {
             NativeModule.LayerPropLineWeightSet(m_pLprop, (int)lineWeight);
        }

        //! Set the layer name
        public unsafe  void nameSet(string name)
        {
             NativeModule.LayerPropNameSet(m_pLprop, name);
        }
    }
}
