using System;
using System.Collections.Generic;

namespace Cpl_Net
{
    //! A display list under construction: the items (points, polylines, regions) a dialog's image
    //! shows, each with its draw flags, colour and transformation. See also GdxInterface.
    public partial class Gdx
    {
        //! The colours of the draw flags (see flag_make of the dialogs' helpers).
        public enum color { COLOR_BASE, COLOR_AXIS, COLOR_HL, COLOR_AUX }

        /// <summary>
        /// Item types of the list: a point, a polyline, a region (a list of outlines).
        /// </summary>
        public const int kPoint = 0;
        public const int kVl = 1;
        public const int kReg = 2;

        private List<DisplayItemInterface> m_items = new List<DisplayItemInterface>();
        private Color m_backColor;

        public Gdx()
        {
        }

        //! Remove all items.
        public void clear()
        {
            m_items.Clear();
        }

        //! Number of items.
        public int lenGet()
        {
            return m_items.Count;
        }

        //! The items, in the order they were added (the list itself, not a copy).
        public List<DisplayItemInterface> getDisplayList()
        {
            return m_items;
        }

        //! Set the background colour the list is drawn on.
        public void backColorSet(Color c)
        {
            m_backColor = c == null ? null : new Color(c);
        }

        //! The background colour set with backColorSet, or null.
        public Color backColorGet()
        {
            return m_backColor;
        }

        //! Append copies of the items of the display list \p gdx (a built image); null adds nothing.
        public unsafe void AddDisplayList(GdxInterface gdx)
        {
            if (gdx == null || gdx.data() == null)
                return;
            foreach (CplDisplayItem item in gdx.data().Items)
                m_items.Add(fromNative(item));
        }

        public void imagePt(string layer, uint flag, Point3d pt)
        {
            imagePt(layer, flag, pt, null, null);
        }

        //! Append a point with draw flags, colour (null: by flags) and transformation (null: none).
        public void imagePt(string layer, uint flag, Point3d pt, Color col, Matrix3d mtx)
        {
            DisplayItemInterface item = newItem(kPoint, flag, col, mtx);
            item.geomPt = new Point3d(pt);
            m_items.Add(item);
        }

        public void imageVl(string layer, uint flag, VertexArray vl)
        {
            imageVl(layer, flag, vl, null, null, null);
        }

        //! Append a copy of the polyline \p vl ; \p lineType is the dash pattern (null: solid).
        public void imageVl(string layer, uint flag, VertexArray vl, Color col, Matrix3d mtx, double[] lineType)
        {
            DisplayItemInterface item = newItem(kVl, flag, col, mtx);
            item.geomVl = new VertexArray(vl);
            if (lineType != null)
                item.line_type = (double[])lineType.Clone();
            m_items.Add(item);
        }

        //! Append a copy of the region \p reg (outer outline, then its holes).
        public void imageReg(string layer, uint flag, Vertex2Array reg)
        {
            DisplayItemInterface item = newItem(kReg, flag, null, null);
            item.geomReg = new Vertex2Array(reg);
            m_items.Add(item);
        }

        private static DisplayItemInterface newItem(int type, uint flag, Color col, Matrix3d mtx)
        {
            DisplayItemInterface item = new DisplayItemInterface();
            item.type = type;
            item.flag = flag;
            item.stack = new int[0];
            item.line_type = new double[0];
            item.color = col == null ? null : new Color(col);
            item.mtx = mtx == null ? null : new Matrix3d(mtx);
            return item;
        }

        /// <summary>
        /// A display item holding copies of the data of a native item.
        /// </summary>
        private static unsafe DisplayItemInterface fromNative(CplDisplayItem n)
        {
            DisplayItemInterface item = new DisplayItemInterface();
            item.type = n.type;
            item.stack = n.stack == null ? new int[0] : (int[])n.stack.Clone();
            item.flag = n.flag;
            item.line_type = n.line_type == null ? new double[0] : (double[])n.line_type.Clone();
            item.lt_scale = n.lt_scale;
            item.pdMode = n.pdMode;
            item.pdSize = n.pdSize;
            item.mtx = new Matrix3d();
            *item.mtx.data() = n.mtx;
            item.l_thickn = n.l_thickn;
            item.hpAng = n.hpAng;
            item.hpDouble = n.hpDouble;
            item.hpSpace = n.hpSpace;
            item.hpMode = n.hpMode;
            item.directionView = n.directionView;
            CCplVector3d hvc = n.directionHvc;
            item.directionHvc = new Vector3d(&hvc);
            item.directionMtx = new Matrix3d();
            *item.directionMtx.data() = n.directionMtx;
            item.txt = n.txt;
            item.txtAlign = n.txtAlign;
            CCplPoint3d pt = n.geomPt;
            item.geomPt = new Point3d(&pt);
            fixed (CCplVertexArray* vl = &n.geomVl)
                item.geomVl = new VertexArray(vl);
            Vertex2Array reg = new Vertex2Array();
            fixed (NativeRecord24Dc* r = &n.geomReg)
                CplCs.toManaged(ref reg, r);
            item.geomReg = reg;
            item.geomTxt = new Vertex3Array();
            fixed (dc* t = &n.geomTxt)
                Native.Copy((void*)item.geomTxt.data(), t);
            CCplColor c = n.color, fc = n.fcolor;
            item.color = new Color(&c);
            item.fcolor = new Color(&fc);
            return item;
        }
    }
}
