using System;

namespace SelroLia
{
	public unsafe sealed partial class FilePreview
	{
		/// <summary>
		/// The native preview is made for the new window handle and takes the cached AutoPreview flag.
		/// </summary>
		void HandleHandleCreated(object sender, EventArgs e)
		{
			m_pPreview = Module1.CreateFilePreview((HWND__*)Handle);
			Module1.SetAutoPreview((CFilePreview*)m_pPreview, m_bAutoPreview ? 1 : 0);
			GC.KeepAlive(this);
		}

		void HandleHandleDestroyed(object sender, EventArgs e)
		{
			OnDispose();
		}

		/// <summary>
		/// Deletes the native preview; the AutoPreview flag it had stays cached.
		/// </summary>
		void OnDispose()
		{
			if (m_pPreview != null)
			{
				m_bAutoPreview = Module1.GetAutoPreview((CFilePreview*)m_pPreview) != 0;
				Module1.DeleteFilePreview(m_pPreview);
				m_pPreview = null;
			}
		}
	}
}
