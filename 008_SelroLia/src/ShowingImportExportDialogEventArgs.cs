/*
 * Lets handlers add file filters to an import/export dialog, each given as a filter string, an ID,
 * a description and a group. The shorter overloads forward to the four-argument AddFilter.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public unsafe partial class ShowingImportExportDialogEventArgs : DocumentEventArgs
	{
		internal ImportExportArgs* repInternalArgs;

		internal ShowingImportExportDialogEventArgs(Document document, IntPtr args) : base(document)
		{
			repInternalArgs = (ImportExportArgs*)args.ToPointer();
		}

		public void AddFilter(string filter, int filterID)
		{
			// Passes empty strings for the description and group.
			AddFilter(filter, filterID, string.Empty, string.Empty);
		}

		[Obsolete("This method is obsolete, use 'AddFilter with 4 parameters' instead")]
		public void AddFilter(string filter)
		{
			// Every filter added this way gets ID 0, so such filters cannot be told apart by ID.
			AddFilter(filter, 0, string.Empty, string.Empty);
		}

		public class Item
		{
			private string _filter;
			private int _filterID;
			private string _description;
			private string _group;

			public Item(string filter, int filterID, string description, string group)
			{
				_filter = filter;
				_filterID = filterID;
				_description = description;
				_group = group;
			}
			/// <summary>
			/// Leaves the filter, description and group null and the ID 0 until the setters run.
			/// </summary>
			public Item()
			{
			}

			public string Filter
			{
				get
				{
					return _filter;
				}
				set
				{
					_filter = value;
				}
			}
			public int FilterID
			{
				get
				{
					return _filterID;
				}
				set
				{
					_filterID = value;
				}
			}
			public string Description
			{
				get
				{
					return _description;
				}
				set
				{
					_description = value;
				}
			}
			public string Group
			{
				get
				{
					return _group;
				}
				set
				{
					_group = value;
				}
			}
		}
	}
}
