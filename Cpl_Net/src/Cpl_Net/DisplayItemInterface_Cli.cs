/*
 * Pairs a native CplDisplayItem handle with public managed fields that describe the item's type,
 * line style, hatch, direction, text, geometry and colors. The constructor allocates the native
 * item, and dtor deletes it from either Dispose or the finalizer. op_Assign copies every field
 * from another instance and replaces the native item with a new one built from the other
 * instance's handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class DisplayItemInterface : IDisposable
    {
        /// <summary>
        /// Setting pItem to null after __delete__ stops a second call from deleting it again.
        /// </summary>
        private void dtor()
        {
            if (pItem != null)
                pItem.__delete__(1);
            pItem = null;
        }

        public unsafe  DisplayItemInterface()
        {
            pItem = CplCs.CplDisplayItem_new();
        }

        ~DisplayItemInterface()
        {
           dtor();
        }

        /// <summary>
        /// Returns at once on self-assignment. The two arrays are copied into new arrays, so
        /// element edits on orig do not reach this instance. Geometry, matrix and color fields go
        /// through their constructors that take orig's values, while strings and numbers are
        /// assigned directly. orig.stack and orig.line_type must be non-null, because their Length
        /// is read.
        /// </summary>
        public unsafe DisplayItemInterface op_Assign(ref DisplayItemInterface orig)
        {
            DisplayItemInterface this_ = orig;
            if (this == this_)
            {
                return this;
            }


            type = this_.type;
            stack = new Int32[orig.stack.Length];
            orig.stack.CopyTo(stack, 0);

            flag = orig.flag;
            line_type = new double[orig.line_type.Length];
            orig.line_type.CopyTo(line_type, 0);


            lt_scale = orig.lt_scale;
            pdMode = orig.pdMode;
            pdSize = orig.pdSize;
            mtx = new Matrix3d(orig.mtx);
            l_thickn = orig.l_thickn;
            hpAng = orig.hpAng;
            hpDouble = orig.hpDouble;
            hpSpace = orig.hpSpace;
            hpMode = orig.hpMode;
            
            directionView = orig.directionView;
            directionHvc = new Vector3d(orig.directionHvc);
            directionMtx = new Matrix3d(orig.directionMtx);

            txt = orig.txt;
            txtAlign = orig.txtAlign;
            geomPt = new Point3d(orig.geomPt);
            geomVl = new VertexArray(orig.geomVl);
            geomReg = new Vertex2Array(orig.geomReg);
            geomTxt = new Vertex3Array(orig.geomTxt);
            color = new Color(orig.color);
            fcolor = new Color(orig.fcolor);
            // Deletes this instance's own native item first, so replacing pItem does not leave the
            // old item undeleted.
            dtor();
            pItem = CplCs.CplDisplayItem_new(orig.pItem);
            return this;
        }

        /// <summary>
        /// Runs setData on every call before returning pItem.
        /// </summary>
        public unsafe  CplDisplayItem data()
        {
            setData();
            return pItem;
        }

        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                dtor();
            else
            {
                dtor();
            }

        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        public Int32 type;
        public Int32[] stack;
        public UInt32 flag;
        public double[] line_type;
        public double lt_scale;
        public Int32 pdMode;
        public double pdSize;
        public Matrix3d mtx;
        public UInt32 l_thickn;
        public double hpAng;
        public bool hpDouble;
        public double hpSpace;
        public string hpMode;
        public string directionView;
        public Vector3d directionHvc;
        public Matrix3d directionMtx;
        public string txt;
        public string txtAlign;
        public Point3d geomPt;
        public VertexArray geomVl;
        public Vertex2Array geomReg;
        public Vertex3Array geomTxt;
        public Color color;
        public Color fcolor;

        /// <summary>
        /// The field is public, so outside code can replace it; dtor deletes whatever it holds at
        /// that time.
        /// </summary>
        public CplDisplayItem pItem;
    }
}
