/*
 * Supports the full-regeneration dialog. FullRegenerationWindowItem is a mutable entry with an ID,
 * name, parent ID and checked flag. The event args hold the plugin and a pointer to the native
 * dialog arguments.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia;
using SelroLia.Model;

namespace SelroLia
{
	public class FullRegenerationWindowItem
	{
		private string _name;
		private int _id;
		private int _parentId;
		private bool _isChecked;

		public FullRegenerationWindowItem(int id, string name)
		{
			_name = name;
			_id = id;
			// New items start with parent ID -1 and checked set; callers change both through the
			// setters.
			_parentId = -1;
			_isChecked = true;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		public int ParentId
		{
			get
			{
				return _parentId;
			}
			set
			{
				_parentId = value;
			}
		}
		public bool IsChecked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isChecked;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_isChecked = value;
			}
		}
	}

	public unsafe class ShowingFullRegenerationDialogEventArgs : DocumentEventArgs
	{
		/// <summary>
		/// A typed pointer into native memory and the plugin, both kept for internal code.
		/// </summary>
		internal AppOnShowFullRegenWindowArgs* repInternalArgs;
		internal Plugin repPlugin;

		internal ShowingFullRegenerationDialogEventArgs(Plugin plugin, Document document, IntPtr args)
			: base(document)
		{
			repInternalArgs = (AppOnShowFullRegenWindowArgs*)args.ToPointer();
			repPlugin = plugin;
		}
	}
}
