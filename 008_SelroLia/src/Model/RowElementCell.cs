/*
 * A view onto one cell of a row element, addressed by a parameter Guid. It stores no cell data:
 * every property reads or writes through the row element with that Guid. Two cells with the same
 * row and Guid therefore see the same values. The Guid itself is not checked here.
 */
using System;

namespace SelroLia.Model
{
	public class RowElementCell
	{
		private RowElement m_rowElem;
		private Guid m_paramID;

		internal RowElementCell(RowElement rowElem, Guid paramID)
		{
			// A cell always has a row element; the parameter Guid may be any value, including
			// Guid.Empty.
			if (rowElem == null)
				throw new ArgumentNullException();

			m_rowElem = rowElem;
			m_paramID = paramID;
		}

		internal Guid ParameterID
		{
			get
			{
				return m_paramID;
			}
		}

		public RowElement RowElement
		{
			get
			{
				return m_rowElem;
			}
		}

		public bool IsUserDefined
		{
			get
			{
				// User-defined maps to the Set flag and generated maps to the Auto flag; each
				// setter sets or clears its flag according to value.
				var _result = m_rowElem.IsCellFlagSet(m_paramID, ps.CellFlags.Set) ;
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellFlag(m_paramID, ps.CellFlags.Set, value);
				GC.KeepAlive(this);
			}
		}

		public bool IsGenerated
		{
			get
			{
				var _result = m_rowElem.IsCellFlagSet(m_paramID, ps.CellFlags.Auto);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellFlag(m_paramID, ps.CellFlags.Auto, value);
				GC.KeepAlive(this);
			}
		}

		public object Value
		{
			get
			{
				// Value, ValueAsString and Text each call a different row element method, so the
				// same cell can be read or written in three forms.
				var _result = m_rowElem.GetCellValue(m_paramID);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellValue(m_paramID, value);
				GC.KeepAlive(this);
			}
		}

		public string ValueAsString
		{
			get
			{
				var _result = m_rowElem.GetCellValueAsString(m_paramID);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellValueAsString(m_paramID, value);
				GC.KeepAlive(this);
			}
		}

		public string Text
		{
			get
			{
				var _result = m_rowElem.GetCellText(m_paramID);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellText(m_paramID, value);
				GC.KeepAlive(this);
			}
		}

		public Variable Variable
		{
			get
			{
				var _result = m_rowElem.GetCellVariable(m_paramID);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellVariable(m_paramID, value);
				GC.KeepAlive(this);
			}
		}

		public SelroLia.Model.Units.Unit Unit
		{
			get
			{
				var _result = m_rowElem.GetCellUnit(m_paramID);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				m_rowElem.SetCellUnit(m_paramID, value);
				GC.KeepAlive(this);
			}
		}

	}
}
