/*
 * Owns a native CplGDX handle. Each constructor allocates a new one, data() exposes it, and dtor
 * deletes it from either Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Cpl_Net
{
    public partial class GdxInterface : IDisposable
    {
        /// <summary>
        /// Allocates a new native object from Gdx instead of storing Gdx itself, so this wrapper
        /// deletes only its own object.
        /// </summary>
        public unsafe GdxInterface(CplGDX Gdx)
        {
            m_pGdx = CplCs.CplGDX_new(Gdx);
        }

        public unsafe GdxInterface()
        {
            m_pGdx = CplCs.CplGDX_new();
        }
		
        ~GdxInterface()
        {
            dtor();
        }

        /// <summary>
        /// Setting the field to null makes repeated calls harmless.
        /// </summary>
        private void dtor()
        {
            if (m_pGdx != null)
                m_pGdx.__delete__(1);
            m_pGdx = null;
        }

        public unsafe  CplGDX data()
        {
            return m_pGdx;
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

        private CplGDX m_pGdx;
    }
}
