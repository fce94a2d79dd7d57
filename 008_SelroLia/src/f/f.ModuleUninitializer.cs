/*
 * Keeps a single stack of EventHandler callbacks and runs them when the application domain unloads
 * or the process exits. The static constructor creates the one instance, and that instance's
 * constructor hooks both events to SingletonDomainUnload. AddHandler pushes callbacks and the
 * unload method calls them, both while holding the same private lock.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace f
{
    class ModuleUninitializer : Stack
    {
        #region Fields

        static readonly object @lock = new object();

        #endregion

        #region Singleton Fields

        internal static ModuleUninitializer _ModuleUninitializer;

        #endregion

        #region Add Handler

        [SecuritySafeCritical]
        internal void AddHandler (EventHandler handler)
        {
            // Monitor.Enter sets this only once the lock is held, so finally releases the lock
            // only if it was taken.
            Boolean l = false;

            RuntimeHelpers.PrepareConstrainedRegions ();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions ();
                // Prepare the delegate for delegation
                Monitor.Enter (@lock, ref l);
                // Compiles the handler ahead of time so it can run during unload without JIT work
                // at that point.
                RuntimeHelpers.PrepareDelegate (handler);

                Push (handler);
            }
            finally
            {
                if (l)
                    Monitor.Exit (@lock);
            }
        }

        #endregion

        #region Constructor

        [SecurityCritical]
        static ModuleUninitializer ()
        {
            _ModuleUninitializer = new ModuleUninitializer ();
        }

        [SecuritySafeCritical]
        ModuleUninitializer ()
        {
            EventHandler _SingletonDomainUnload = new EventHandler (this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += _SingletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += _SingletonDomainUnload;
        }

        [SecurityCritical, PrePrepareMethod]
        void SingletonDomainUnload (Object source, EventArgs arguments)
        {
            Boolean l = false;

            RuntimeHelpers.PrepareConstrainedRegions ();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions ();
                Monitor.Enter (@lock, ref l);
                // Stack enumerates from the top, so handlers run in reverse order of registration:
                // A added before B means B is called first. Nothing is popped, so each firing of
                // either event walks the whole stack, and a handler that throws stops the ones
                // after it.
                foreach (EventHandler _Handler in this)
                    _Handler (source, arguments);
            }
            finally
            {
                if (l)
                    Monitor.Exit (@lock);
            }
        }

        #endregion
    }
}
