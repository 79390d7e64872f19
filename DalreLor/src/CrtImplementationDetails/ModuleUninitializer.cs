/*
 * Collects cleanup handlers in one process-wide stack and runs them when the application domain
 * unloads or the process exits. The static constructor creates the lock and then the single
 * instance, whose constructor subscribes to both events. AddHandler pushes under the lock; on
 * unload every stored handler runs under the same lock in stack order, so the last one added runs
 * first.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Security;
using System.Collections;
using System.Threading;

namespace CrtImplementationDetails {
    
    internal class ModuleUninitializer : Stack
    {
        private static object @lock;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            // flag turns true only once Monitor.Enter takes the lock, so the finally releases only
            // a lock actually held.
            bool flag = false;
            
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref flag);
                // Prepares the handler for a constrained execution region now, so the unload path
                // does not have to prepare it later.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);

            } finally {
                if (flag) {
                    Monitor.Exit(@lock);
                }
            }
        }

        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer() {
            // The lock is created before the instance, so it exists before any AddHandler call.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer() {
            EventHandler value = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += value;
            AppDomain.CurrentDomain.ProcessExit += value;
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            bool flag = false;
           
		    RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref flag);
                foreach (EventHandler handler in this) {

                    handler(source, arguments);

                }
            } finally {
                if (flag) {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
