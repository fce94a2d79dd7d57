/*
 * Two disposable helpers for using blocks. CultureChanger switches the thread's UI culture to
 * Application.Culture when that is non-null and restores the earlier one on Dispose.
 * UpdateUILocker keeps a document and calls its Update when disposed, so the refresh runs as the
 * scope closes.
 */
using System;
using System.Globalization;
using System.Threading;

namespace SelroLia
{
	internal class CultureChanger : IDisposable
	{
		CultureInfo m_pCulture;
		
		public CultureChanger ()
		{
			m_pCulture = null;
			// Captured before any switch, so Dispose restores the culture from entry even when
			// nothing was changed.
			m_pCulture = Thread.CurrentThread.CurrentUICulture;
			CultureInfo culture = Application.Culture;
			if (culture != null)
				Thread.CurrentThread.CurrentUICulture = culture;
		}

		private void ResetCulture ()
		{
			Thread.CurrentThread.CurrentUICulture = m_pCulture;
		}
		protected virtual void Dispose (bool disposing)
		{
			if (disposing)
				ResetCulture ();
		}

		#region IDisposable Members

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		#endregion
	}
}

namespace SelroLia
{
	internal class UpdateUILocker: IDisposable {
		bool m_IsDisposed;
		SelroLia.Model.Document m_Doc;
		CultureInfo m_Culture;

		internal UpdateUILocker (SelroLia.Model.Document document)
		{
			m_Doc = document;
			m_Culture = Application.Culture;
			m_IsDisposed = false;
		}
	    protected virtual void Dispose (bool disposing)
	    {
			if (disposing)
				m_Doc.Update ();
	    }

	    #region IDisposable Members

	    public void Dispose ()
	    {
	        Dispose (true);
	        GC.SuppressFinalize (this);
	    }

	    #endregion
	}
}
