using Cpl_Net;

namespace Cpl_CSharp.Basics
{
    /// <summary>Helpers of the dialogs' images.</summary>
    public static partial class GdxBasics
    {
        /// <summary>
        /// Draw flags of an image item: the viewport in bits 8 to 11, the colour in bits 4 to 7;
        /// the callers add bit 0 themselves.
        /// </summary>
        public static uint flag_make(int vp, Gdx.color color)
        {
            return (uint)(((vp << 8) & 0xF00) | (((int)color & 0xF) << 4));
        }
    }
}
