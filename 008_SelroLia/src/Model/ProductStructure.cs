/*
 * Managed wrapper over a native product structure, reached through the read or write handles from
 * ModelObject. The scheme, version flag and report-link operations go straight to native calls.
 * The grouping methods feed shared helpers, where Guid.Empty and -1 mean that no id or index was
 * given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia.Model.Data;
using static SelroLia.Model.Model2D.Fragment.FileUserData;

namespace SelroLia.Model
{
	public partial class ProductStructure : ModelObject
	{
		internal ProductStructure(IntPtr Handle)
			: base(Handle, false)
		{
		}

		public unsafe SelroLia.Model.Data.ProductStructure.Scheme GetScheme()
		{
			// A missing read handle yields null without any native call.
			if (repGet != null)
			{
				var _result = SchemeFromNative(hash_info_table_scheme((ps.ProductStructure*)repGet));
				GC.KeepAlive(this);
				return _result;
			}

			GC.KeepAlive(this);
			return null;
		}

		public ICollection<RowElementGroup> GetRowElementGroups(int groupingIndex)
		{
			// Guid.Empty marks that the grouping is chosen by index alone.
			return getRowElementGroups(Guid.Empty, groupingIndex);
		}

		public ICollection<RowElementGroup> GetRowElementGroups(Guid groupingID)
		{
			return getRowElementGroups(groupingID, -1);
		}

		public ICollection<RowElementGroup> GetRowElementGroups()
		{
			// Neither marker is set: there is no id and the index is -1.
			return getRowElementGroups(Guid.Empty, -1);
		}

		public SelroLia.Model.Data.ProductStructure.VersionGroupingResult GetVersionGroups(Guid groupingID)
		{
			// Guid.Empty is the marker for "no id", so it cannot be used to ask for a specific
			// grouping.
			if (groupingID == Guid.Empty)
				throw new ArgumentOutOfRangeException("Can't get Version Groups for empty Guid");

			GC.KeepAlive(this);
			return getVersionGroups(groupingID, SelroLia.Model.Data.ProductStructure.VersionGroupingType.Unsefined);
		}

		public SelroLia.Model.Data.ProductStructure.VersionGroupingResult GetVersionGroups(SelroLia.Model.Data.ProductStructure.VersionGroupingType type)
		{
			// The Guid overload passes Unsefined as its marker for "no type", so it is rejected as
			// an explicit choice.
			if (type == SelroLia.Model.Data.ProductStructure.VersionGroupingType.Unsefined)
				throw new ArgumentOutOfRangeException(String.Format("Can't get Version Groups for unsefined type {0}", SelroLia.Model.Data.ProductStructure.VersionGroupingType.Unsefined));

			GC.KeepAlive(this);
			return getVersionGroups(Guid.Empty, type);
		}

		public unsafe bool IsCreatedForVersion
		{
			get
			{
				var _result = is_version((ps.ProductStructure*)repGet);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe void AddExternalReport(FileLink @ref)
		{
			if (@ref == null)
				throw new ArgumentNullException("null FileLink is not supported");

			// Adds and removes go through the write handle because they change the list of report
			// links.
			report_file_link_cont_add(get_report_file_link_cont((ps.ProductStructure*)repSet), @ref.Ref);
			GC.KeepAlive(this);
		}

		public unsafe bool RemoveExternalReport(FileLink @ref)
		{
			if (@ref == null)
				throw new ArgumentNullException("null FileLink is not supported");

			var result = report_file_link_cont_remove(get_report_file_link_cont((ps.ProductStructure*)repSet), @ref.Ref);
			GC.KeepAlive(this);
			return result;
		}

		public IDisposable CreateChangesScope()
		{
			return new ModelObjectChangesScope(this, true);
		}

		internal unsafe ps.ProductStructure* GetPS(bool bForSet)
		{
			// Lets callers choose the read or write handle with a flag instead of using repGet or
			// repSet directly.
			return (ps.ProductStructure*)(bForSet ? repSet : repGet);
		}

		internal class ColumnInfo
		{
			string _name;
			Guid _id;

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

			public Guid ID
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
		}
	}
}
