/*
 * Holds the symbol chosen in an insert-symbol dialog, both as a string and as an older integer
 * code that starts at -1.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public partial class InsertSymbolDialog
	{
		private Int32 codeSymbol;
		private String symbol;

		public InsertSymbolDialog()
		{
			codeSymbol = -1;
		}
		[Obsolete("Use 'Symbol' instead")]
		public
		Int32 CodeSymbol
		{
			get { return codeSymbol; }
			set { codeSymbol = value; }
		}
		public
		String Symbol
		{
			get { return symbol; }
			set { symbol = value; }
		}
	}

}
