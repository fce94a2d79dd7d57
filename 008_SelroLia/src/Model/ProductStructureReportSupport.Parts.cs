using System;
using System.Collections.Generic;
using System.Globalization;
using static SelroLia.Model.Model2D.Fragment.FileUserData;

namespace SelroLia.Model
{
	public partial class ProductStructureReportSupport
	{
		/// <summary>
		/// A negative precision writes the value as it is; otherwise it is rounded to that many
		/// decimals first.
		/// </summary>
		public static string DoubleToString(double value, int precision)
		{
			if (precision >= 0)
				value = Math.Round(value, precision);
			return value.ToString(CultureInfo.CurrentCulture);
		}
	}

	/// <summary>
	/// Holds the product structure's updates while it lives; disposing releases the hold once.
	/// </summary>
	internal sealed class ProductStructureUpdateLocker : IDisposable
	{
		private ProductStructure _productStructure;

		internal unsafe ProductStructureUpdateLocker(ProductStructure productStructure)
		{
			_productStructure = productStructure;
			Module1.PsLockUpdate(productStructure.GetPS(false), true);
		}

		public unsafe void Dispose()
		{
			if (_productStructure != null)
			{
				Module1.PsLockUpdate(_productStructure.GetPS(false), false);
				_productStructure = null;
			}
		}
	}

	/// <summary>
	/// Wraps the native undo scope of an embedded rich text; disposing ends it once.
	/// </summary>
	internal sealed unsafe class EmbeddedRichTextChangesScopeImpl : ProductStructureReportSupport.IEmbeddedRichTextChangesScope
	{
		private RowElementUndoScope* _scope;

		internal EmbeddedRichTextChangesScopeImpl(RowElementUndoScope* scope)
		{
			_scope = scope;
		}

		public bool RegisterUndoAction(string undoName)
		{
			if (_scope == null)
				throw new ObjectDisposedException("IEmbeddedRichTextChangesScope");
			return RowElementReportObtainer.RegisterUndoAction(_scope, undoName);
		}

		public void Dispose()
		{
			if (_scope != null)
			{
				RowElementReportObtainer.EndUndoChangesScope(_scope);
				_scope = null;
			}
		}
	}

	/// <summary>
	/// Reads the product structures of an assembly item into ProductStructureData; with localized
	/// the string values are the cells' texts, else their values as strings.
	/// </summary>
	internal static class PsFileUserData
	{
		internal static unsafe IEnumerable<ProductStructureData> GetPsDataByPsStructInfo(AssemblyInfo.ProductStructInfo* psInfo, bool fFlag, bool localized)
		{
			var result = new List<ProductStructureData>();
			foreach (IntPtr handle in Module1.PsInfoStructures(psInfo))
			{
				ProductStructure ps = Module1.ModelObjectFromPointer<ProductStructure>((CTFObject*)handle);
				SelroLia.Model.Data.ProductStructure.Scheme scheme = ps.GetScheme();
				var data = new ProductStructureData();
				data.m_name = ps.Name;
				data.m_schemeID = scheme != null ? scheme.UID : Guid.Empty;
				foreach (ProductStructure.ColumnInfo column in ps.GetColumnInfos())
					data.m_columns.Add(new ProductStructureData.ColumnInfo(column.ID, column.Name));
				foreach (RowElement row in ps.GetAllRowElements())
				{
					var element = new ProductStructureData.ElementInfo();
					element.m_ID = Module1.PsRowId((CTFObject*)row.HandleForGet);
					foreach (ProductStructureData.ColumnInfo column in data.m_columns)
					{
						Units.Unit unit = row.GetCellUnit(column.ID);
						string text = localized ? row.GetCellText(column.ID) : row.GetCellValueAsString(column.ID);
						element.m_dictionary[column.ID] = new ProductStructureData.ValueInfo(text, row.GetCellValue(column.ID), unit != null ? unit.Index : -1);
					}
					data.m_elements.Add(element);
				}
				result.Add(data);
			}
			return result;
		}
	}
}
