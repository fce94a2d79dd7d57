/*
 * Exposes a dropped file's path, read from a native path object.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public unsafe class FileDroppedEventArgs : ViewEventArgs
	{
		internal CFragmentPath* m_pFilePath;

		public string FilePath
		{
			get
			{
				// A null native pointer yields an empty string rather than null.
				if (m_pFilePath != null)
				{
					string res = new string(m_pFilePath->GetPath());
					// Keeps this instance reachable until the path has been copied into the
					// managed string.
					GC.KeepAlive(this);
					return res;
				}
				GC.KeepAlive(this);
				return string.Empty;
			}
		}

	}
}
