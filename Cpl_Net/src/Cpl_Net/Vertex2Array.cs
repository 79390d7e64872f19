using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Linq;


namespace Cpl_Net
{
    //! Dynamic array, which holds copies of ".Cpl_Net.VertexArray" objects.
    public partial class Vertex2Array: IDisposable
    {
        /// <summary>
        /// Native list of vertex arrays owned by this wrapper.
        /// </summary>
        private unsafe NativeRecord24Dc* m_pVll;

        public override unsafe string ToString() {
        string ret = "([len=" + ((int)NativeModule.VertexArrayListLength(m_pVll)).ToString() + "]";
        for(uint i = 0; i < NativeModule.VertexArrayListLength(m_pVll); i++) {
            ret = ret + "\n    " + getVertexArray((int)i).ToString();
        }
        return ret + "\n)";
    }
    
    //! constructor, which takes intern a copy of the vertexarray
    public unsafe Vertex2Array(VertexArray vl)
    {
        // The list stores a copy of vl, so later changes to vl do not affect it.
        m_pVll = (NativeModule.VertexArrayListConstruct((NativeRecord24Dc*)NativeModule.Allocate(24)));
        NativeModule.VertexArrayListAppendArray(m_pVll, vl);
    }

    //! Copy constructor
    public unsafe Vertex2Array(Vertex2Array other) {
        // Deep copy of other's list into a new 24-byte native object.
        m_pVll = NativeModule.VertexArrayListConstruct(((NativeRecord24Dc*)NativeModule.Allocate(24)), other.m_pVll);
    }

    //! Default constructor, creates an empty Vertex2Array
    public unsafe Vertex2Array() {
        m_pVll = (NativeModule.VertexArrayListConstruct((NativeRecord24Dc*)NativeModule.Allocate(24)));
    }
       
       //! Set the logical length
       public unsafe int setLogicalLength(int i) {
         // Negative i is cast to uint, giving a huge length request; the native result is returned
         // as int.
         return (int)NativeModule.VertexArrayListSetLogicalLength(m_pVll,(uint)i);
       }
       
       public unsafe Vertex2Array setLogicalLength(uint n) {
         NativeModule.VertexArrayListSetLogicalLength(m_pVll,n);
         return this;
       }

       //! Revert the contained VertexArray objects, return itself!
       public unsafe Vertex2Array revert(Matrix3d mtx) {
         NativeModule.VertexArrayListRevert(m_pVll);
         return this;
       }

       //! transform all vertices by transformation matrix mtx, return itself!
       public unsafe Vertex2Array transformBy(Matrix3d mtx) {
         // Length is re-read from native each pass; each contained array is transformed in place.
         for (uint i = 0;i<NativeModule.VertexArrayListLength(m_pVll);i+=1U) {
            NativeModule.VertexArrayTransformBy(NativeModule.VertexArrayListGetAt(m_pVll,(int)i), ((MatrixElements*)NativeModule.MatrixGetElements(mtx.NativePointer())));
         }
         return this;
       }

       //! get a new object transformed by matrix mtx
       public Vertex2Array getTransformedCopy(Matrix3d mtx) {
         return  (new Vertex2Array(this)).transformBy(mtx);
       }
      
       //! get a copy of the \p n -th VertexArray member of Vertex2Array
       public unsafe VertexArray getVertexArray(int n) {
         // Returns a copy; edits to it do not reach the list; use setVertexArrayAt to write back.
         return new VertexArray(NativeModule.VertexArrayListGetAt(m_pVll, n));
       }

       //! append another Vertex2Array object to this, return itself!
       public unsafe Vertex2Array append(Vertex2Array vl) {
          NativeModule.VertexArrayListAppend(m_pVll, vl.m_pVll);
         return this;
       }

       //! append a VertexArray object to this, return itself!
       public unsafe Vertex2Array append(VertexArray vl) {
         NativeModule.VertexArrayListAppendArray(m_pVll,vl);
         return this;
       }

       //! remove the \p n -th element from Vertex2Array, return itself!
       public unsafe Vertex2Array removeAt(int n) {
         // Negative n becomes a very large uint index.
         NativeModule.VertexArrayListRemoveAt(m_pVll, (uint)n);
         return this;
       }

       //! Returns the number of VertexArray Objects in this
       public unsafe int len() {
         return (int)NativeModule.VertexArrayListLength(m_pVll);
       }

       //! Insert a VertexArray at position i. The rest of array is shiftet to len+1
       public unsafe Vertex2Array insertAt(int i,VertexArray vl) {
         // Negative i becomes a very large uint position.
         NativeModule.VertexArrayListInsertAt(m_pVll, (uint)i, vl);
            return this;
       }

       //! Fill the i-th VertexArray. Return itself
       public unsafe Vertex2Array setVertexArrayAt(int i, VertexArray vl) {
            // Overwrites the existing element in place instead of replacing the stored object.
            NativeModule.VertexArrayAssign(NativeModule.VertexArrayListGetAt(m_pVll, i), vl);
          return this;
       }

       //! get the internal intern cpl objekt
       public unsafe NativeRecord24Dc* data() {
          return m_pVll;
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
}
