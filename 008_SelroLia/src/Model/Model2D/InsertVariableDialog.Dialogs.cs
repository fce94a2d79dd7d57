using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
	partial class InsertVariableDialog
	{
		/// <summary>
		/// Shows the host's variable list over the expression selected from selectionStart to
		/// selectionEnd (-1: no selection). On OK the picked variable is in VariableIndex and
		/// VariableName.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean ShowInternal(Int32 selectionStart, Int32 selectionEnd, ExpressionAction expressionAction)
		{
			Int32 index = variableIndex;
			String name = variableName;
			if (!NativeMethods.ShowInsertVariableDialog(selectionStart, selectionEnd, (Int32)expressionAction, ref index, ref name))
				return false;
			variableIndex = index;
			variableName = name;
			return true;
		}
	}
}
