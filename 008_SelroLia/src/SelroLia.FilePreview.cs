using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DWORD = System.UInt32;
using System.Windows.Forms;

namespace SelroLia
{
	public unsafe sealed partial class FilePreview : Control
	{
		CFilePreviewEx* m_pPreview;
		string m_FilePath;
		bool m_bAutoPreview;

		public FilePreview ()
		{
			// The native preview only exists while a window handle exists, so it starts null and
			// is tied to the handle events below.
			m_pPreview = null;
			m_FilePath = "";
			m_bAutoPreview = true;
			try
			{
				HandleCreated += this.HandleHandleCreated;
				HandleDestroyed += this.HandleHandleDestroyed;
			}
			catch
			{
				Dispose (true);
				throw;
			}
		}

		/// <summary>
		/// <para lang="en">Gets file path</para>
		/// <para lang="ru">Получить путь к файлу</para>
		/// </summary>
		public string FilePath { get { return m_FilePath; } }

		/// <summary>
		/// <para lang="en">Gets or sets whether document preview will be done automatically</para>
		/// <para lang="ru">Задать или получить, выполнять ли построение предпросмотра автоматически</para>
		/// </summary>
		public bool AutoPreview
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				// With no native preview the cached flag is returned, so a value set earlier is
				// still reported.
				if (	m_pPreview != null)
				{
					m_bAutoPreview = Module1.GetAutoPreview ((CFilePreview*)m_pPreview) != 0;
				}
				GC.KeepAlive (this);
				return m_bAutoPreview;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				// The value is cached first so it can be applied once a native preview exists.
				m_bAutoPreview = value;
				if ( m_pPreview != null)
				{
					Module1.SetAutoPreview ((CFilePreview*)m_pPreview, value ? 1 : 0);
				}
				GC.KeepAlive (this);
			}
		}

		/// <summary>
		/// <para lang="en">Zoom to all objects</para>
		/// <para lang="ru">Выполнить ZoomAll</para>
		/// </summary>
		public void ZoomAll ()
		{
			if (m_pPreview != null)
				Module1.ZoomAll ((CFilePreview*)m_pPreview);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// Lets corrupted-state exceptions from native cleanup reach the finally block, so the base
		/// Dispose always runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected sealed override void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				try {
					OnDispose ();
				} finally {
					base.Dispose (true);
				}
			else
				base.Dispose (false);
		}
	}
}
