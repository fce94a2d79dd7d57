/*
 * Provides one shared manager for quality logic types and lets callers register each logic type
 * under its Uid. The Instance property builds the manager on first use, and DestroyManager
 * disposes it and clears it so that a later access builds a new one. Dispose and Destroy both hand
 * cleanup to Release.
 */
using System;
using System.Collections.Generic;
using SelroLia.CAD;

namespace SelroLia.QualityManagement
{
    public sealed partial class LogicManager : IDisposable
    {
		private static LogicManager s_instance = null;

		private List<Guid> _registeredUids;

        private LogicManager()
        {
        }

        private void Destroy()
        {
            Release();
        }

        #region Static interface

        public static LogicManager Instance
        {
            get
            {
                // Only the first access builds the manager; later accesses return that same object
                // until DestroyManager resets the field.
                if (s_instance == null)
                {
                    s_instance = new LogicManager();
                }
                return s_instance;
            }
        }

        #endregion

        #region Public interface

        public void RegisterLogic<TLogic>() where TLogic : LogicBase, new()
        {
            // A temporary TLogic is built only to read its Uid, so TLogic's constructor runs once
            // at each registration.
            Guid uid = new TLogic().Uid;
            ILogicFactory factory = new SimpleFactory<TLogic>();
            RegisterFactory(uid, factory);
        }

        #endregion

        internal static void DestroyManager()
        {
            if (s_instance != null)
            {
                ((IDisposable)s_instance).Dispose();
                // Clearing the field makes the next Instance access create a fresh manager instead
                // of returning the disposed one.
                s_instance = null;
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            else
            {
                Release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
