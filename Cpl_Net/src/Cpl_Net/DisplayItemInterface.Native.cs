/*
 * Transfers the managed display fields into the native display item pItem in one pass: scalar
 * fields are assigned directly, and matrices, points and the vector are built as native structs.
 * The three geometry fields go through CplCs setter functions that take the native data pointer,
 * or null.
 */
using System;

namespace Cpl_Net
{
    public partial class DisplayItemInterface
    {
        /// <summary>
        /// Copies every field into the native item; the item keeps copies of arrays, matrices and
        /// geometry. A field that is null gives the native default (zero, empty).
        /// </summary>
        public unsafe void setData()
        {
            pItem.type = type;
            pItem.stack = stack == null ? null : (int[])stack.Clone();
            pItem.flag = flag;
            pItem.line_type = line_type == null ? null : (double[])line_type.Clone();
            pItem.lt_scale = lt_scale;
            pItem.pdMode = pdMode;
            pItem.pdSize = pdSize;
            // *mtx.data() copies the native matrix struct by value, so later changes to mtx do not
            // reach pItem.
            pItem.mtx = mtx == null ? default(CCplMatrix3d) : *mtx.data();
            pItem.l_thickn = l_thickn;
            pItem.hpAng = hpAng;
            pItem.hpDouble = hpDouble;
            pItem.hpSpace = hpSpace;
            pItem.hpMode = hpMode;
            pItem.directionView = directionView;
            CCplVector3d hvc = default(CCplVector3d);
            // The vector is written as three consecutive doubles through a pointer to hvc, relying
            // on CCplVector3d laying out x, y and z in that order; a null directionHvc leaves it
            // all zeros.
            if (directionHvc != null)
            {
                ((double*)&hvc)[0] = directionHvc.x;
                ((double*)&hvc)[1] = directionHvc.y;
                ((double*)&hvc)[2] = directionHvc.z;
            }
            pItem.directionHvc = hvc;
            pItem.directionMtx = directionMtx == null ? default(CCplMatrix3d) : *directionMtx.data();
            pItem.txt = txt;
            pItem.txtAlign = txtAlign;
            pItem.geomPt = geomPt == null ? default(CCplPoint3d) : new CCplPoint3d { x = geomPt.x, y = geomPt.y, z = geomPt.z };
            CplCs.CplDisplayItem_geomVl_set(pItem, geomVl == null ? null : geomVl.data());
            CplCs.CplDisplayItem_geomReg_set(pItem, geomReg == null ? null : geomReg.data());
            CplCs.CplDisplayItem_geomTxt_set(pItem, geomTxt == null ? IntPtr.Zero : geomTxt.data());
            pItem.color = color == null ? default(CCplColor) : *(CCplColor*)color;
            pItem.fcolor = fcolor == null ? default(CCplColor) : *(CCplColor*)fcolor;
        }
    }
}
