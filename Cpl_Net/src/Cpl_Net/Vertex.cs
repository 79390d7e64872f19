/*
 * Defines geometry and data wrappers: Vertex is a managed segment with a bulge and Plane a managed
 * origin and normal, while the other classes each hold a pointer to a native object and pass their
 * work to NativeModule. Most mutating VertexArray methods change the native array in place and
 * return this, so calls can be chained; the copy-returning variants first build a new wrapper from
 * this and then change that one. The Dispose methods shown end in ReleaseNative, and DataItem.get
 * uses the type of a passed value to pick a typed getter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Cpl_Net
{

    //! %Vertex objects are used to construct polyline-like objects.
    public partial class Vertex
    {
      public Point3d StartPoint;
      public Point3d EndPoint;
      /// <summary>
      /// A bulge of exactly 0.0 marks a straight segment; CenterPoint uses that exact test to
      /// choose between mid() and center().
      /// </summary>
      public double bulg;


        public override string ToString() {
            return "((" + StartPoint.ToString() + ") " + bulg + " (" + EndPoint.ToString() + "))";
        }

        /// <summary>
        /// Both points are taken through new Point3d, so later changes to the passed points do not
        /// reach this vertex.
        /// </summary>
        public Vertex(Point3d _p1, Point3d _p2, double _bulg)
        {
            StartPoint = new Point3d(_p1);
            EndPoint = new Point3d(_p2);
            bulg = _bulg;
        }

        /// <summary>
        /// With no bulge given the vertex is a straight segment, bulg being 0.0.
        /// </summary>
        public Vertex(Point3d _p1, Point3d _p2)
        {
            StartPoint = new Point3d(_p1);
            EndPoint = new Point3d(_p2);
            bulg = 0.0;
        }

        /// <summary>
        /// Builds fresh points from the other vertex, so the two vertices can be changed
        /// independently.
        /// </summary>
        public Vertex(Vertex other)
        {
            StartPoint = new Point3d(other.StartPoint);
            EndPoint = new Point3d(other.EndPoint);
            bulg = other.bulg;
        }
        /// <summary>
        /// Both ends start as default Point3d values with a zero bulge, which makes this a straight
        /// segment.
        /// </summary>
        public Vertex(){
            StartPoint = new Point3d();
            EndPoint = new Point3d();
            bulg = 0.0;
        }


        //! Get the centroid (center for circle sections)
        public Point3d CenterPoint()
        {
            Point3d ret;
            // The comparison is exact, so even a tiny bulge such as 1e-12 takes the center()
            // branch and is treated as an arc.
            if (bulg == 0.0)
                ret = mid(); // line segment
            else ret = center(); // circle segment

            return ret;
        }

        //! Calculate reverted vertex
        public Vertex reverse()
        {
             // revert() runs on a freshly built copy, so the points and bulge of this vertex are
             // left as they are and the reverted copy is returned.
             return (new Vertex(this)).revert();
        }

    }


    //! A %VertexArray is a ordinary flat array of Vertex objects. All Vertex's a part of one plane in space (all Vertex's have the same normal). See also Vertex.
    //! This has the same geometric properties like the Polyline class.
    public partial class VertexArray : IDisposable
    {
        /// <summary>
        /// Pointer to the native vertex array; every member below reads or changes the array
        /// through it.
        /// </summary>
        private unsafe CCplVertexArray * m_pVl;

        public override unsafe string ToString() {
            // Produces text such as "([len=2]" followed by one indented line per vertex and a
            // closing ")"; len() is called again on each pass of the loop.
            string ret = "([len=" + len().ToString() + "]";
            for(int i = 0; i < len(); i++) {
                ret = ret + "\n  " + getVertex(i).ToString();
            }
            return ret + "\n)";
        }
        
        //! Non reference constructor
        public unsafe VertexArray(CCplVertexArray * other) {
            // Native storage comes from NativeModule.@new and is set up in place by
            // VertexArrayConstruct from the given pointer; the pointer it returns is what m_pVl
            // keeps.
            m_pVl = NativeModule.VertexArrayConstruct(((CCplVertexArray*)NativeModule.@new(56)), other);
        }

        //! Copy constructor
        public unsafe VertexArray(VertexArray other) {
            // Same path as the pointer constructor, fed with the native array of the other
            // wrapper.
            m_pVl = NativeModule.VertexArrayConstruct(((CCplVertexArray*)NativeModule.@new(56)), other.m_pVl);
        }
        
        //! Default constructor.
        public unsafe VertexArray() {
            m_pVl = NativeModule.VertexArrayConstruct(((CCplVertexArray*)NativeModule.@new(56)));
        }

        /// <summary>
        /// Called from Dispose(true); it runs the same ReleaseNative as the finalizer path.
        /// </summary>
        private void DisposeNative() {
            ReleaseNative();
        }

        //! Normalize coordinates.
        //! if \p keepStartp is true, the coordinates of the first Vertex will not be changed. Return itself.
        //! See also normal().
        public unsafe  VertexArray norm([MarshalAs(UnmanagedType.U1)] bool keepStartp)
        {
          NativeModule.VertexArrayNorm(m_pVl, keepStartp);
          return this;
        }

        //! Normalize coordinates. Return itself.
        public unsafe  VertexArray norm()
        {
          // Same as norm(false): the first vertex may be moved as well.
          NativeModule.VertexArrayNorm(m_pVl, false);
          return this;
        }

        //! Revert polyline. Return itself.
        public unsafe  VertexArray revert()
        {
          // Works in place, so every holder of this wrapper sees the reversed order; use reverse()
          // to keep this one unchanged.
          NativeModule.VertexArrayRevert(m_pVl);
          return this;
        }

        //! Revert polyline, return new object.
        public unsafe VertexArray reverse()
        {

          // The new wrapper is built from this and then reverted through its own pointer, so this
          // array keeps its order.
          var ret = new VertexArray(this);
          NativeModule.VertexArrayRevert(ret.m_pVl);
          return ret;
        }

        //! Apply a 3x3 matrix to all Vertex objects in this. Return itself.
        public unsafe  VertexArray transformBy(Matrix3d mtx)
        {
           // The matrix elements are fetched from the native matrix on each call and passed
           // straight to the native transform.
           NativeModule.VertexArrayTransformBy(m_pVl, ((MatrixElements*)NativeModule.MatrixGetElements(mtx.NativePointer())));
          return this;
        }

        //! Calculate a new %VertexArray transformed by the matrix \p mtx .
        public VertexArray getTransformedCopy(Matrix3d mtx)
        {
            // Transforms a new wrapper built from this, leaving this array untouched, and returns
            // that new wrapper.
            return new VertexArray(this).transformBy(mtx);
        }

        //! Append the Vertex objects from \p vl to the end of this. Return itself.
        public unsafe  VertexArray append(VertexArray vl)
        {
          NativeModule.VertexArrayAppend(m_pVl, vl.m_pVl);
          return this;
        }

        //! Remove the element at logical position \p n. Return itself.
        public unsafe  VertexArray remove(int n)
        {
          // Same as remove(n, false). The index is cast to uint, so a negative n such as -1
          // arrives as 4294967295.
          NativeModule.VertexArrayRemove(m_pVl, ((uint) n),false);
          return this;
        }

        //! Remove the element at logical position \p n . Return itself.
        public unsafe  VertexArray remove(int n, [MarshalAs(UnmanagedType.U1)] bool doKorr)
        {
          NativeModule.VertexArrayRemove(m_pVl, ((uint) n), doKorr);
          return this;
        }

        //! Get the logical length ( = number of elements).
        public unsafe  int len()
        {
          // The native vertex array is cast to CCplArray so the shared ArrayLength call can count
          // it; VertexArrayEx.len counts the same way.
          return NativeModule.ArrayLength(((CCplArray*)m_pVl));
        }

        //! Get the geometric length along this %VertexArray.
        public unsafe  double geomLength()
        {
          return (double) NativeModule.VertexArrayGeomLength(m_pVl);
        }

        //! Returns true, if the %VertexArray is closed
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool isClosed()
        {
          return NativeModule.VertexArrayIsClosed(m_pVl);
        }

        //! Get the normal of the plane that contains all Vertex's in this.
        public unsafe  Vector3d normal()
        {
          return new Vector3d(NativeModule.VertexArrayNormal(m_pVl));
        }

        //! Returns true, if all Vertex's have only very small gaps between them.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool isContinuous()
        {
          return NativeModule.VertexArrayIsContinuous(m_pVl);
        }

        //! Close in the %VertexArray
        public unsafe  VertexArray close()
        {
          // Same as close(false).
          NativeModule.VertexArrayClose(m_pVl, false);
          return this;
        }

        //! Close in the %VertexArray
        public unsafe  VertexArray close([MarshalAs(UnmanagedType.U1)] bool closeEnd)
        {
          NativeModule.VertexArrayClose(m_pVl, closeEnd);
          return this;
        }

        //! Generate a version (parallel offset) of this with the distance \p off.
        public unsafe  VertexArray offset(double off)
        {
          // This overload passes true for doClose, unlike close(), whose default for its flag is
          // false.
          NativeModule.VertexArrayOffset(m_pVl, off, true);
          return this;
        }

        //! Generate a version (parallel offset) of this with the distance \p off.
        public unsafe  VertexArray offset(double off, [MarshalAs(UnmanagedType.U1)] bool doClose)
        {
          NativeModule.VertexArrayOffset(m_pVl, off, doClose);
          return this;
        }

        //! Compare \p vl with this using the tolerance value |\p tol| for points and bulge values.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Equal(VertexArray vl, double tol)
        {
            // Arrays of different lengths are never equal; two empty arrays are equal for any
            // tolerance.
            if (len()!= vl.len())
                return false;

            Vertex actVert;
            Vertex otherVert;
            for (int i=0; i<vl.len(); i++)
            {
                // Each position i is compared with the same position in vl, so equal vertices in a
                // different order or direction count as different.
                otherVert = new Vertex(getVertex(i));
                actVert = new Vertex(vl.getVertex(i));
                // All seven values must differ by strictly less than |tol|; with tol 0 no
                // difference passes, so any non-empty pair gives false, and with tol 0.01 a gap of
                // exactly 0.01 fails.
                if ( (Math.Abs(otherVert.StartPoint.x -actVert.StartPoint.x) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.StartPoint.y- actVert.StartPoint.y) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.StartPoint.z - actVert.StartPoint.z) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.bulg - actVert.bulg) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.EndPoint.x - actVert.EndPoint.x) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.EndPoint.y - actVert.EndPoint.y) < Math.Abs(tol)) &&
                    (Math.Abs(otherVert.EndPoint.z - actVert.EndPoint.z) < Math.Abs(tol))
                   )
                   continue;
                else
                    return false;
            }
                // Reached only when every vertex pair passed all seven tests.
                return true;
        }


        //! Returns internal pointer of Cpl C++ library.
        public unsafe  CCplVertexArray * data()
        {
          return m_pVl;
        }
        /// <summary>
        /// Lets a VertexArray be passed where a CCplVertexArray* is expected; the wrapper still
        /// owns the object, so the pointer must not be used after Dispose.
        /// </summary>
        public unsafe static implicit operator CCplVertexArray*(VertexArray arr) { return arr.m_pVl; }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          // Managed disposal goes through DisposeNative, the other path calls ReleaseNative
          // directly; both end in the same release.
          if (disposing)
            DisposeNative();
          else
            ReleaseNative();
        }

        public void Dispose()
        {
          this.Dispose(true);
          System.GC.SuppressFinalize(this);
        }
    }

    public partial class VertexArrayEx : IDisposable
    {
      /// <summary>
      /// Pointer to the native extended vertex array; getVl and len reach it through casts to other
      /// native types.
      /// </summary>
      private unsafe CCplVertexArrayEx * m_pVl;

      //! Non reference constructor.
      public unsafe VertexArrayEx(CCplVertexArrayEx * other)
      {
          // Storage comes from NativeModule.@new and is set up in place by VertexArrayExConstruct,
          // as for VertexArray.
          m_pVl = NativeModule.VertexArrayExConstruct(((CCplVertexArrayEx*) NativeModule.@new(88)), other);
      }

      //! Copy constructor
      public unsafe VertexArrayEx(VertexArrayEx other) {
         m_pVl = NativeModule.VertexArrayExConstruct(((CCplVertexArrayEx*) NativeModule.@new(88)), other.m_pVl);
      }

      //! Default constructor.
      public unsafe VertexArrayEx() {
          m_pVl = NativeModule.VertexArrayExConstruct(((CCplVertexArrayEx*) NativeModule.@new(88)));
      }


      //! Get the logical length.
      public unsafe  int len()
      {
            // Counted through the same CCplArray cast and ArrayLength call as VertexArray.len.
            return NativeModule.ArrayLength(((CCplArray*)m_pVl));
      }

      //! Get internal pointer
      public unsafe  CCplVertexArrayEx * data()
      {
            return m_pVl;
      }

      public unsafe static implicit operator CCplVertexArrayEx* (VertexArrayEx arr) { return arr.m_pVl; }

        //! Return a ".Cpl_Net.VertexArray" that represents an identical
        //! vertex array for all convinience functions of VertexArray
        public unsafe VertexArray getVl() {
            // Casts the extended pointer to CCplVertexArray and feeds it to the VertexArray
            // pointer constructor, so the result is a separate wrapper with its own native object.
            return new VertexArray((CCplVertexArray*)m_pVl);
        }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
          // Both branches call ReleaseNative.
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

    //! 3D plane defined by a point and its normal vector
    public class Plane
    {
        public Point3d Origin;
        public Vector3d normal;

        public Plane(Plane other)
        {
            Origin = new Point3d(other.Origin);
            normal = new Vector3d(other.normal);
        }

        public Plane()
        {
            Origin = new Point3d();
            // A default plane passes through the default Point3d with a normal copied from the Z
            // axis.
            normal = new Vector3d(Vector3d.kZAxis);
        }
        //! Apply 3x3 transformation matrix
        public Plane transformBy(Matrix3d mtx)
        {
            // Origin and normal are changed in place; the normal is normalized afterwards so a
            // scaling matrix still leaves it at unit length.
            Origin.transformBy(mtx);
            normal.transformBy(mtx);
            normal.normalize();
            return this;
        }
    }

    //! Key for Mclink object.
    public partial class DataKey: IDisposable
    {
        private unsafe CCplDataKey* m_pKey = null;

        public unsafe DataKey(CCplDataKey* pKey)
        {
            // Stores the given pointer as is, with no native construction.
            m_pKey = pKey;
        }


        public unsafe DataKey(string s)
        {
            // Each of these constructors gets its own native storage from NativeModule.Allocate
            // and builds an empty key there before set fills it.
            m_pKey = (NativeModule.DataKeyConstruct(((CCplDataKey*)NativeModule.Allocate(40))));
            set(s);
        }

        public unsafe DataKey(string[] arr)
        {
            m_pKey = (NativeModule.DataKeyConstruct(((CCplDataKey*)NativeModule.Allocate(40))));
            set(arr);
        }

        public unsafe DataKey(object[] arr)
        {
            m_pKey = (NativeModule.DataKeyConstruct(((CCplDataKey*)NativeModule.Allocate(40))));
            set(arr);
        }

        public unsafe DataKey()
        {
            m_pKey = (NativeModule.DataKeyConstruct(((CCplDataKey*)NativeModule.Allocate(40))));
        }

        private void DisposeNative() {
            ReleaseNative();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // Compares native pointers, not key content, and needs the exact same runtime type;
            // keys made by separate constructors differ unless they were given the same pointer.
            if(obj != null)
            if(GetType() == obj.GetType())
                unsafe { return m_pKey == ((DataKey)obj).m_pKey; }
            return false;
        }


        public unsafe  CCplDataKey * data()
        {
            return m_pKey;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DisposeNative();
            else
                ReleaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    //! McLink object.
    public partial class DataItem : IDisposable
    {
        /// <summary>
        /// Pointer to the native data item; sort, isDir and the typed getters all work on it.
        /// </summary>
        private unsafe CCplDataItem* m_pItem = null;

        public unsafe DataItem(CCplDataItem* pItem)
        {
            // Stores the given pointer as is, with no native construction.
            m_pItem = pItem;
        }

        public unsafe DataItem(DataItem item)
        {
            // Allocates native storage, then builds it from the other item's native object;
            // m_pItem takes the pointer returned by the construct call.
            m_pItem = (((CCplDataItem*)NativeModule.Allocate(64)));
            m_pItem = NativeModule.DataItemConstruct(m_pItem, item.m_pItem);
        }

        public unsafe DataItem()
        {
            m_pItem = (((CCplDataItem*)NativeModule.Allocate(64)));
            m_pItem = NativeModule.DataItemConstruct(m_pItem);
        }

        private void DisposeNative() {
            ReleaseNative();
        }
        
        //! Generic get function
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref object val)
        {
            bool ret;
            string str = null;
            Ename ename = null;

            string[] strArr = null;
            int[] intArr = null;
            double[] dblArr = null;
            Vertex vrt = null;
            // A null val returns false at once, because the type of its current value is what
            // picks the getter.
            if (val == null)
                return false;

            ret = false;
            // Matching uses exact runtime types, so a derived type matches no branch. Example: val
            // holding a boxed 0 takes the int branch, and on success val is replaced by the boxed
            // value read for key.
            if (val.GetType() == typeof(string))
            {
                str = null;
                ret = get(key, ref str);
                if (ret) val = str;
            }
            else if (val.GetType() == typeof(int))
            {
                int inte = 0;
                ret = get(key, ref inte);
                if (ret) val = inte;
            }
            else if (val.GetType() == typeof(double))
            {
                double dble = 0.0;
                ret = get(key, ref dble);
                if (ret) val = dble;
            }
            else if (val.GetType() == typeof(Ename))
            {
                ename = null;
                ret = get(key, ref ename);
                if (ret) val = ename;
            }
            else if (val.GetType() == typeof(string[]))
            {
                strArr = null;
                ret = get(key, ref strArr);
                if (ret) val = strArr;
            }
            else if (val.GetType() == typeof(int[]))
            {
                intArr = null;
                ret = get(key, ref intArr);
                if (ret) val = intArr;
            }
            else if (val.GetType() == typeof(double[]))
            {
                dblArr = null;
                ret = get(key, ref dblArr);
                if (ret) val = dblArr;
            }
            else if (val.GetType() == typeof(Vertex))
            {
                // The Vertex getter is handed a new empty vertex rather than null.
                vrt = new Vertex();
                ret = get(key, ref vrt);
                if (ret) val = vrt;
            }


            // For an unlisted type or a failed read this is false and val keeps its old value.
            return ret;
        }
        //! Special nullable get version
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref int? val)
        {
            bool ret;
            int inte = 0;
            ret = get(key, ref inte);
            // On failure val is left unchanged, so a null passed in stays null.
            if (ret) { int? Newval = inte; val = Newval; }
            return ret;
        }
        //! Special nullable get version
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref double? val)
        {
            bool ret;
            double dble = 0.0;
            ret = get(key, ref dble);
            if (ret) { double? Newval = dble; val = Newval; }
            return ret;
        }

        //! Merge a second item to this, return itself
        public DataItem mergeFrom(DataItem from)
        {
            // Same as mergeFrom(from, false).
            return mergeFrom(from, false);
        }

        //! Sort the entries of this DataItem if it is a directory, return itself
        public unsafe DataItem sort([MarshalAs(UnmanagedType.U1)] bool all)
        {
            // Sorting applies only to directory items; any other item comes back unchanged.
            if (!NativeModule.DataItemIsDir(m_pItem))
                return this;
            else
            {
                // The all flag is passed as is to the native sort of the item's directory.
                NativeModule.DataDirSort(NativeModule.DataItemGetDir(m_pItem), all);
                return this;
            }
        }

        public DataItem sort()
        {
            // Same as sort(false).
            return sort(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe  bool isDir()
        {
          return NativeModule.DataItemIsDir(m_pItem);
        }

        //! Get the internal pointer to CplC++ object.
        public unsafe  CCplDataItem * data()
        {
          return m_pItem;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing)
            DisposeNative();
          else
            ReleaseNative();
        }

        public void Dispose()
        {
          this.Dispose(true);
          System.GC.SuppressFinalize(this);
        }

    }



    public class MatProp : IDisposable
    {
        public PropMode is_phys;
        public PropMode is_edge;
        public PropMode is_hatch;
        public PropMode LayerMode;
        public PropMode is_omega;
        public PropMode is_form;
        public string name;
        public string top;
        public string label;
        public string[] edge;
        public string[] BottomTexts;
        public double[] omega;
        public DataItem phys;
        public int dec;
        public int adec;
        public int dimzin;
        public int dimazin;
        public double rnd;
        public double arnd;

        public MatProp()
        {
            // Only phys is set up here; the strings and arrays start as null and the numbers as
            // zero until the caller fills them.
            phys = new DataItem();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    //! edge table
    public partial class EdgeTab : IDisposable
    {
        public double radius;
        public double QuadBound;
        public lUnit unit;
        public string name;
        public string label;
        public string vers;
        public string ang_mode;
        /// <summary>
        /// Edge values are a jagged array; EdgeTab gives all its fields default values, so edge is
        /// null until set.
        /// </summary>
        public double[][] edge;

        public EdgeTab()
        {


        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    //! Manager for materials etc.
    public partial class MatMgr : IDisposable
    {
        private unsafe CCplMatMgr* m_pMgr = null;

        public unsafe MatMgr()
        {
            // Allocates native storage and builds the manager there; m_pMgr keeps the pointer
            // returned by MatMgrConstruct.
            m_pMgr = (((CCplMatMgr*)NativeModule.Allocate(16)));
           m_pMgr = NativeModule.MatMgrConstruct(m_pMgr);
        }

        //! Get matTxt from res strings array. First index is for body.bodytxt
        public DataItem matTxt(string[] res)
        {
            // Same as matTxt(res, null).
            return matTxt(res, null);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
    //! Layer properties

    public partial class LayerProp :IDisposable
    {
        private unsafe CCplLayerProp* m_pLprop = null;

        
        public unsafe LayerProp()
        {
            // Allocates native storage and builds the layer properties there; m_pLprop keeps the
            // pointer returned by LayerPropConstruct.
            m_pLprop = (((CCplLayerProp*)NativeModule.Allocate(168)));
            m_pLprop = NativeModule.LayerPropConstruct(m_pLprop);
        }

        public unsafe  void reset()
        {
             NativeModule.LayerPropReset(m_pLprop);
        }

        public unsafe  void toDataItem(ref DataItem item)
        {
             // Writes into the native object of the passed item; the ref parameter itself is never
             // reassigned.
             NativeModule.LayerPropToDataItem(m_pLprop, item.data());
        }

        public unsafe  CCplLayerProp * data()
        {
            return m_pLprop;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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

    public partial class LayerMgr : IDisposable
    {
        private unsafe CCplLayerMgr* m_pMgr = null;
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
              // Both branches call ReleaseNative.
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
