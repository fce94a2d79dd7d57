/*
 * Wraps a native menu pointer so managed code can build and edit menus: CreatePopup makes an owned
 * popup, Attach takes over an existing handle and Detach gives it back. Each item operation first
 * goes through GetMenu, which throws when no handle is held, and then calls the matching native
 * menu function. repAutoDelete decides ownership: Dispose destroys the native menu only while that
 * flag is set, so a handle released by Detach is not destroyed here.
 */
using System;
using SelroLia.Model;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace SelroLia
{
	public sealed partial class Menu : IDisposable
	{
		private const uint MF_BYCOMMAND = 0x00000000;
		private const uint MF_BYPOSITION = 0x00000400;
		private const uint MF_SEPARATOR = 0x00000800;

		private unsafe HMENU__* repMenu;
		/// <summary>
		/// Set by CreatePopup and Attach, cleared by Detach and Dispose; while true, Dispose passes
		/// repMenu to DestroyMenu.
		/// </summary>
		private bool repAutoDelete;
		
		internal unsafe IntPtr Handle
		{
			get { var result = (IntPtr)repMenu; GC.KeepAlive(this); return result; }
		}

		/// <summary>
		/// Marks the attached handle as owned, so a later Dispose would destroy it; a caller that
		/// only borrows a handle has to call Detach first.
		/// </summary>
		internal unsafe void Attach (IntPtr Handle)
		{
			repMenu = (HMENU__*)Handle.ToPointer();
			repAutoDelete = true;
		}
		
		/// <summary>
		/// Both fields are cleared before the old pointer is returned, so a later Dispose does
		/// nothing; with no handle held the result is IntPtr.Zero.
		/// </summary>
		internal unsafe IntPtr Detach ()
		{
			HMENU__ *pMenu = repMenu;

			repMenu = null;
			repAutoDelete = false;

			var result = (IntPtr)pMenu; GC.KeepAlive(this); return result;
		}
		
		internal unsafe Menu (HMENU__* hMenu, bool AutoDelete)
		{
			repAutoDelete = AutoDelete;
			repMenu = hMenu;
		}
		
		public unsafe Menu ()
		{
			repAutoDelete = false;
			repMenu = null;
		}

		/// <summary>
		/// Resetting repAutoDelete makes a second Dispose a no-op instead of destroying the same
		/// menu twice.
		/// </summary>
		unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (repAutoDelete)
                    NativeInterface.CMenu.DestroyMenu(repMenu);
				repAutoDelete = false;
			}
		}
		
		public unsafe void CreatePopup()
		{
            repMenu = NativeInterface.CMenu.CreatePopupMenu();
			repAutoDelete = true;
		}
		
		public unsafe void AppendSeparator ()
		{
			CMenu* pMenu = GetMenu ();
			if (pMenu != null)
                NativeInterface.CMenu.AppendMenu(pMenu, MF_SEPARATOR, 0, null);
            GC.KeepAlive(this);
		}
		
		public unsafe bool DeleteByIndex(int index)
		{
			CMenu* pMenu = GetMenu ();
			if (pMenu != null)
            {
                // The index is cast to uint, so -1 reaches the native call as 4294967295; only a
                // native return of exactly 1 counts as success.
                bool result = NativeInterface.CMenu.DeleteMenu(pMenu, (uint)index, MF_BYPOSITION) == 1;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
			return false;
		}
		
		public unsafe bool DeleteByCommand(int command)
		{
			CMenu* pMenu = GetMenu ();
			if (pMenu != null)
            {
                bool result = NativeInterface.CMenu.DeleteMenu(pMenu, (uint)command, MF_BYCOMMAND) == 1;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
			return false;
		}
		
		public unsafe int GetCommand(int index)
		{
			CMenu* pMenu = GetMenu ();
			// 0 comes back only when the handle lookup yields null; an empty wrapper has already
			// thrown inside GetMenu.
			if (pMenu != null)
            {
                var result = (int)NativeInterface.CMenu.GetMenuItemID(pMenu, index);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 0;
		}
		
		public unsafe int GetCount()
		{
			CMenu* pMenu = GetMenu ();
			if (pMenu != null)
            {
                var result = NativeInterface.CMenu.GetMenuItemCount (pMenu);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 0;
		}

		public unsafe Menu GetSubMenu(int index)
		{
			CMenu* pMenu = GetMenu();

			if (pMenu != null)
			{
                CMenu* pSubMenu = NativeInterface.CMenu.GetSubMenu(pMenu, index);
				if (pSubMenu != null)
				{
					GC.KeepAlive(this);
					return new Menu(pSubMenu);
				}

			}
			return null;
		}

		private unsafe CMenu* GetMenu()
		{
			// Any item method called before CreatePopup or Attach ends here with a
			// NullReferenceException.
			if (repMenu == null)
				throw new NullReferenceException("SelroLia::Menu is empty. May be forgotten CreatePopup?");

			var result = NativeInterface.CMenu.HandleGet(repMenu); GC.KeepAlive(this); return result;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
