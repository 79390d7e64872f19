/*
 * Wraps a native color object held through m_pColor and passes every set, get and invert call on
 * to NativeModule, so all color state lives on the native side. Values cross the boundary as int
 * and are cast to or from uint there. asColor reads red, green and blue one at a time and builds a
 * System.Drawing.Color from them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Drawing;

namespace Cpl_Net
{
    //! Color
    public partial class Color : IDisposable
    {
        private unsafe CCplColor *m_pColor = null;

        /// <summary>
        /// Hands out the raw native pointer so a Color can be passed wherever a CCplColor* is
        /// expected; Dispose still releases that object, so the pointer must not be used after the
        /// Color is disposed.
        /// </summary>
        public unsafe static implicit operator CCplColor*(Color c){ return c.m_pColor; }

        //! Set color by ACI color index
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool setColorIndex(int aci)
        {
          return (bool) NativeModule.ColorSetColorIndex(m_pColor, aci);
        }

        //! Set color by OLE color value
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool setOleColor(int color)
        {
          // The int is reinterpreted as uint with its bits kept, so -1 arrives as 4294967295.
          return (bool) NativeModule.ColorSetOleColor(m_pColor, ((uint) color));
        }

        //! Set color by Autocad color value
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool setColor(int color)
        {
          return (bool) NativeModule.ColorSetColor(m_pColor, ((uint) color));
        }

        //! Get the color index
        public unsafe  int colorIndex()
        {
          return NativeModule.ColorGetColorIndex(m_pColor);
        }

        //! Get COM color value
        public unsafe  int oleColor()
        {
          return ((int) NativeModule.ColorGetOleColor(m_pColor));
        }

        //! Get Autocad color value
        public unsafe  int color()
        {
          return ((int) NativeModule.ColorGetColor(m_pColor));
        }

        //! Invert color
        public unsafe  void invert()
        {
             NativeModule.ColorInvert(m_pColor);
        }

        //! Get the equivalent System.Drawing.Color
        public unsafe  System.Drawing.Color asColor()
        {
          // FromArgb with three arguments gives an alpha of 255 and throws ArgumentException if
          // any part falls outside 0 to 255.
          return System.Drawing.Color.FromArgb((int)NativeModule.ColorGetRed(m_pColor), (int)NativeModule.ColorGetGreen(m_pColor), (int)NativeModule.ColorGetBlue(m_pColor));

        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual  void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ReleaseNative, so the native color is released whether or not
            // managed cleanup was requested.
            if (disposing)
                ReleaseNative();
            else
                ReleaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }

}
