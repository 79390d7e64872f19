using System;

namespace Cpl_Net
{
    public partial class Color
    {
        //! Default constructor: colour by layer.
        public unsafe Color()
        {
            m_pColor = (CCplColor*)NativeModule.@new(16);
            NativeModule.ColorSetColorIndex(m_pColor, 256);
        }

        //! Copy constructor
        public unsafe Color(Color other)
        {
            m_pColor = (CCplColor*)NativeModule.@new(16);
            *m_pColor = *other.m_pColor;
        }

        //! Non reference constructor.
        public unsafe Color(CCplColor* other)
        {
            m_pColor = (CCplColor*)NativeModule.@new(16);
            *m_pColor = *other;
        }

        /// <summary>
        /// Frees the native colour; the field is nulled so a second release does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pColor != null)
                Module1.delete((void*)m_pColor);
            m_pColor = null;
        }
    }
}
