/*
 * Wraps one native row whose cells are looked up by parameter ID through Module1.PsCell. Readers
 * pass false and treat a null cell as missing, returning null or false. Writers pass true and use
 * the cell without a null check. Native-touching accessors call GC.KeepAlive(this) after the
 * native access, so the wrapper stays reachable while its handle is used. The enumerator copies
 * the row's source pointers once and yields only those that Host.IsLive still accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace SelroLia.Model
{
	/// <summary>
	/// One row of a product structure; its cells are addressed by parameter ID.
	/// </summary>
	public class RowElement : ModelObject
	{
		internal RowElement(IntPtr Handle)
			: base(Handle, false)
		{
		}

		public override ObjectType GroupType => ObjectType.RowElement;

		/// <summary>
		/// The model objects the row was made from.
		/// </summary>
		public RowElementLinkedObjects LinkedObjects
		{
			get { return new RowElementLinkedObjects(this); }
		}

		internal unsafe bool IsCellFlagSet(Guid paramID, ps.CellFlags flag)
		{
			HostCell cell = Module1.PsCell(repGet, paramID, false);
			GC.KeepAlive(this);
			// The flag is treated as a mask that must be fully set: with Flags 0b0100, a mask of
			// 0b0110 gives false. A missing cell also gives false.
			return cell != null && (cell.Flags & flag) == flag;
		}

		internal unsafe void SetCellFlag(Guid paramID, ps.CellFlags flag, bool value)
		{
			HostCell cell = Module1.PsCell(repSet, paramID, true);
			// Only the bits of the mask are set or cleared; all other flag bits keep their values.
			cell.Flags = value ? cell.Flags | flag : cell.Flags & ~flag;
			GC.KeepAlive(this);
		}

		internal unsafe object GetCellValue(Guid paramID)
		{
			HostCell cell = Module1.PsCell(repGet, paramID, false);
			GC.KeepAlive(this);
			return cell?.Value;
		}

		internal unsafe void SetCellValue(Guid paramID, object value)
		{
			Module1.PsCell(repSet, paramID, true).Value = value;
			GC.KeepAlive(this);
		}

		internal string GetCellValueAsString(Guid paramID)
		{
			// Invariant culture keeps 1.5 as "1.5" in any locale, and a missing cell comes back as
			// an empty string.
			return Convert.ToString(GetCellValue(paramID), CultureInfo.InvariantCulture);
		}

		internal void SetCellValueAsString(Guid paramID, string value)
		{
			// The string is stored as the cell's value without being parsed into a number or other
			// type.
			SetCellValue(paramID, value);
		}

		/// <summary>
		/// The text set for the cell, or the value as a string while no text is set.
		/// </summary>
		internal unsafe string GetCellText(Guid paramID)
		{
			HostCell cell = Module1.PsCell(repGet, paramID, false);
			GC.KeepAlive(this);
			if (cell == null)
				return null;
			// Unlike GetCellValueAsString, this uses the current culture, so 1.5 can read "1,5"
			// where the comma is the decimal separator.
			return cell.Text ?? Convert.ToString(cell.Value, CultureInfo.CurrentCulture);
		}

		internal unsafe void SetCellText(Guid paramID, string value)
		{
			Module1.PsCell(repSet, paramID, true).Text = value;
			GC.KeepAlive(this);
		}

		internal unsafe Variable GetCellVariable(Guid paramID)
		{
			HostCell cell = Module1.PsCell(repGet, paramID, false);
			var _result = cell != null ? Module1.ModelObjectFromPointer<Variable>((CTFObject*)cell.Variable) : null;
			GC.KeepAlive(this);
			return _result;
		}

		internal unsafe void SetCellVariable(Guid paramID, Variable value)
		{
			Module1.PsCell(repSet, paramID, true).Variable = value != null ? value.HandleForGet : IntPtr.Zero;
			GC.KeepAlive(this);
		}

		internal unsafe SelroLia.Model.Units.Unit GetCellUnit(Guid paramID)
		{
			HostCell cell = Module1.PsCell(repGet, paramID, false);
			// A zero unit pointer gives null without a lookup in Application.Units.
			var _result = cell != null && cell.Unit != IntPtr.Zero ? Application.Units.FindUnit((tftypes.Unit*)cell.Unit) : null;
			GC.KeepAlive(this);
			return _result;
		}

		internal unsafe void SetCellUnit(Guid paramID, SelroLia.Model.Units.Unit value)
		{
			Module1.PsCell(repSet, paramID, true).Unit = value != null ? (IntPtr)value.GetNativeObj() : IntPtr.Zero;
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Walks the model objects a row element was made from; sources no longer in the document are
	/// skipped.
	/// </summary>
	internal class RowElementAssociatedObjectsEnumerator : IEnumerator<ModelObject>
	{
		private readonly List<IntPtr> _sources;
		/// <summary>
		/// The index starts at -1, so Current is valid only after MoveNext has returned true.
		/// </summary>
		private int _index = -1;

		internal unsafe RowElementAssociatedObjectsEnumerator(RowElement rowElement)
		{
			// The sources are read once here, so rows changed later are not seen by this
			// enumerator.
			_sources = new List<IntPtr>(Module1.PsRowSources(rowElement.repGet));
		}

		public unsafe ModelObject Current
		{
			get { return Module1.ModelObjectFromPointer((CTFObject*)_sources[_index]); }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public unsafe bool MoveNext()
		{
			// Sources that are no longer live are skipped. At the end the index stays at Count, so
			// further calls keep returning false.
			while (++_index < _sources.Count)
				if (Host.IsLive((void*)_sources[_index]))
					return true;
			return false;
		}

		public void Reset()
		{
			// Only the position is reset; the copied sources are not read again.
			_index = -1;
		}

		public void Dispose()
		{
		}
	}
}
