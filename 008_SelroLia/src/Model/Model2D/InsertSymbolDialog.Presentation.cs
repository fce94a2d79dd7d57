using System;

namespace SelroLia.Model.Model2D
{
	partial class InsertSymbolDialog
	{
		/// <summary>
		/// Shows the host's symbol table for a font (fontType: 0 TrueType, 1 SHX). On OK the picked
		/// symbol is in Symbol and CodeSymbol.
		/// </summary>
		public bool Show(String fontName, Int32 fontType)
		{
			int code = codeSymbol;
			if (!NativeMethods.ShowInsertSymbolDialog(fontName, fontType, ref code))
				return false;
			codeSymbol = code;
			symbol = char.ConvertFromUtf32(code);
			return true;
		}
	}
}
