/*
 * Static entry points for report code that forward to internal helpers and wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SelroLia.Model.Data;
using static SelroLia.Model.Model2D.Fragment.FileUserData;

namespace SelroLia.Model
{
	public partial class ProductStructureReportSupport
	{
		public static string DoubleToString(double value)
		{
			// Passes -1 as the second argument to the two-argument overload.
			return DoubleToString(value, -1);
		}

		public static IDisposable LockProductStructureUpdate(ProductStructure productStructure)
		{
			// Null input gives null; a using statement over null simply skips Dispose.
			return productStructure != null ? new ProductStructureUpdateLocker(productStructure) : null;
		}

		public static unsafe IEmbeddedRichTextChangesScope CreateUndoChangesScopeForEmbeddedRichText(SelroLia.Model.Model2D.RichText ownerRichText, SelroLia.Model.Model2D.RichText embeddedRichText)
		{
			var _console_session = ownerRichText.HandleForGet;
			TFTEXT* _owner_text = (TFTEXT*)_console_session.ToPointer();
			TFTEXT* _embedded_text = (TFTEXT*)embeddedRichText.HandleForGet.ToPointer();
			// Both texts come from their read handles. The owner is passed as a CAD subobject
			// parent, and the native scope is wrapped so callers see only the interface.
			return new EmbeddedRichTextChangesScopeImpl(RowElementReportObtainer.CreateUndoChangesScopeForEmbeddedRichText(_owner_text, ParentType.CAD_SUBOBJECT, _embedded_text));
		}

		internal static unsafe IEnumerable<ProductStructureData> GetProductStructureDatas(AssemblyInfo.ProductStructInfo* psInfo)
		{
			return PsFileUserData.GetPsDataByPsStructInfo(psInfo, false, true);
		}

		public interface IEmbeddedRichTextChangesScope : IDisposable
		{
			bool RegisterUndoAction(string undoName);
		}
	}
}
