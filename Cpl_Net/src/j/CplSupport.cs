/*
 * Provides module-level support types. Two exception types report a failed module load, and one of
 * them also carries a second exception raised while the first was being handled. A singleton stack
 * holds cleanup handlers that run when the application domain unloads or the process exits.
 * AddHandler adds handlers under a shared lock, and SingletonDomainUnload invokes them under the
 * same lock, newest first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Collections;
using System.Threading;

namespace j
{
    [Serializable]
    internal class ModuleLoadException : Exception, ISerializable
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: {0} the exception type, {1} the message, {2} the primary (inner) exception
        /// text, {3} the nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception m_nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Restores NestedException under the same key that GetObjectData writes, so the two
            // keys must change together.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return this.m_nestedException;
            }
            set
            {
                this.m_nestedException = value;
            }
        }

        public override string ToString()
        {
            // A missing inner or nested exception becomes an empty string, so its section prints
            // with an empty body.
            string inner = (InnerException != null) ? InnerException.ToString() : string.Empty;
            string nested = (NestedException != null) ? NestedException.ToString() : string.Empty;

            object[] args = new object[4];
            args[0] = GetType();
            args[1] = Message ?? string.Empty;
            args[2] = inner ?? string.Empty;
            args[3] = nested ?? string.Empty;
            // For example, a message "m" with no nested exception renders the type name, ": m",
            // the primary block and an empty nested block.
            return string.Format(formatString, args);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", (object)NestedException, typeof(Exception));
        }
    }

    /// <summary>
    /// Inherits Stack, so registered handlers come back out in reverse order; every access in the
    /// shown methods goes through the static lock.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Shared lock guarding the stack; the static constructor creates it before the singleton,
        /// so AddHandler can rely on it being set.
        /// </summary>
        private static object @lock;

        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Preparing constrained regions lets the finally block run reliably even under
            // resource pressure, so the lock is not left held.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // Prepares the delegate ahead of time so it is ready to invoke during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                base.Push((object)handler);
            }
            finally
            {
                // lockTaken is true only if Monitor.Enter actually acquired the lock, so Exit is
                // called only on a lock this thread holds.
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both DomainUnload and ProcessExit, so whichever event fires runs
            // the whole handler stack.
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // Stack enumeration goes from top to bottom, so the most recently added handler
                // runs first; handlers are not popped, so any later invocation runs them all
                // again.
                IEnumerator enumerator = base.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    // The non-generic enumerator may not be disposable, so it is checked before
                    // Dispose is called.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }
    }
}
