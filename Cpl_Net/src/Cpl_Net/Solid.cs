/*
 * Owns one native solid object through m_pSolid: the constructor builds it, Dispose destroys it,
 * and data() and extrude expose it to callers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Solid : System.IDisposable
    {
        private unsafe CCpl_Solid* m_pSolid;

        public unsafe Solid()
        {
            // Allocates 152 bytes and builds the solid with arf; if arf throws, the finally block
            // deletes the memory, and a null allocation leaves m_pSolid null.
            CCpl_Solid* memory = (CCpl_Solid*)Module1.@new(152ul);
            CCpl_Solid* solid;
            bool constructed = false;

            try {
                solid = (memory != null) ? Module1.arf(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    Module1.delete((void*)memory);
                }
            }
            this.m_pSolid = solid;
        }

        private unsafe void ReleaseSolid()
        {
            // are runs before delete, and the field is reset so a second Dispose does nothing.
            CCpl_Solid* solid = this.m_pSolid;

            if (solid != null) {
                Module1.are(solid);
                Module1.delete((void*)solid);
            }
            this.m_pSolid = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool extrude(Vertex2Array reg, double height)
        {
            // The two-argument form passes 0.0 as the third argument of the three-argument
            // extrude.
            return extrude(reg, height, 0.0);
        }

        public unsafe CCpl_Solid* data()
        {
            return this.m_pSolid;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseSolid();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
