/*
 * Supplies the bitmaps and icons the dialogs show, each built in memory at the moment its property
 * is read. Bitmaps come from blank; icons come from blankIcon, which writes a one-image icon file
 * into a memory stream and loads it. Nothing is cached, so every read returns a new object that
 * its caller owns and may dispose.
 */
using System;
using System.Drawing;
using System.IO;

namespace SolriNia.Properties
{
    /// <summary>
    /// The pictures the dialogs show on their buttons and labels. The art itself is not part of
    /// the project: each is a blank (transparent) placeholder of its size, made here in code.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A transparent bitmap of size x size pixels.
        /// </summary>
        private static Bitmap blank(int size)
        {
            Bitmap b = new Bitmap(size, size, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The Graphics is disposed before the bitmap is returned, so the caller receives the
            // bitmap with no drawing surface still open on it.
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(Color.Transparent);
            return b;
        }

        /// <summary>
        /// A transparent icon of size x size pixels (one 32-bit image in the icon file format).
        /// </summary>
        private static Icon blankIcon(int size)
        {
            MemoryStream s = new MemoryStream();
            BinaryWriter w = new BinaryWriter(s);
            // The AND mask has one bit per pixel, with each row padded to 4 bytes: for size 32
            // that is ((32+31)/32)*4*32 = 128 bytes.
            int mask = ((size + 31) / 32) * 4 * size;
            // The image data is a 40-byte header, then 4 bytes per pixel, then the mask: for size
            // 32 that is 40+4096+128 = 4264 bytes.
            int bytes = 40 + size * size * 4 + mask;
            w.Write((short)0); w.Write((short)1); w.Write((short)1);             // icon directory: one image
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            // Planes 1 and 32 bits per pixel, then the image size and its offset: the 6-byte
            // directory header plus one 16-byte entry.
            w.Write((short)1); w.Write((short)32); w.Write(bytes); w.Write(6 + 16);
            // Bitmap info header; its height is doubled because in the icon format it counts the
            // colour image and the mask together.
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(size * size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[size * size * 4 + mask]);                            // transparent pixels, empty mask
            w.Flush();
            // Rewinds the stream so the Icon constructor reads from the first byte instead of from
            // the end just written.
            s.Position = 0;
            return new Icon(s);
        }

        internal static Bitmap attention { get { return blank(16); } }
        internal static Bitmap back_b_2d { get { return blank(24); } }
        internal static Bitmap back_g_2d { get { return blank(24); } }
        internal static Bitmap bottom_b_2d { get { return blank(24); } }
        internal static Bitmap bottom_g_2d { get { return blank(24); } }
        internal static Bitmap display_settings { get { return blank(32); } }
        internal static Bitmap front_b_2d { get { return blank(24); } }
        internal static Bitmap front_g_2d { get { return blank(24); } }
        internal static Bitmap hatch_settings { get { return blank(32); } }
        internal static Bitmap iso_es_b_3d { get { return blank(24); } }
        internal static Bitmap iso_ne_b_3d { get { return blank(24); } }
        internal static Bitmap iso_nw_b_3d { get { return blank(24); } }
        internal static Bitmap iso_sw_b_3d { get { return blank(24); } }
        internal static Bitmap iso_sw_g_3d { get { return blank(24); } }
        internal static Bitmap label_settings { get { return blank(32); } }
        internal static Bitmap layer_settings { get { return blank(32); } }
        internal static Bitmap left_b_2d { get { return blank(24); } }
        internal static Bitmap left_g_2d { get { return blank(24); } }
        internal static Bitmap pfeil02 { get { return blank(16); } }
        internal static Bitmap right_b_2d { get { return blank(24); } }
        internal static Bitmap right_g_2d { get { return blank(24); } }
        internal static Bitmap top_b_2d { get { return blank(24); } }
        internal static Bitmap top_g_2d { get { return blank(24); } }

        /// <summary>
        /// The directory entry stores width and height in single bytes, so sizes above 255 would
        /// not fit; every icon here uses 32.
        /// </summary>
        internal static Icon abwicklung2 { get { return blankIcon(32); } }
        internal static Icon bgr_edit { get { return blankIcon(32); } }
        internal static Icon c3d_join_edit_01 { get { return blankIcon(32); } }
        internal static Icon c3d_join_edit_02 { get { return blankIcon(32); } }
        internal static Icon raster_edit { get { return blankIcon(32); } }
    }
}
