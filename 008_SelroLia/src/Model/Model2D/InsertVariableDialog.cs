/*
 * Carries the variable picked in an insert-variable dialog. Each public Show overload becomes a
 * single ShowInternal call with a selection start, a selection end and an expression action.
 * Overloads without a selection pass 0 and -1, and overloads without an action use ReplaceAll.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
	public partial class InsertVariableDialog
	{
		private Int32 variableIndex;
		private String variableName;
		public InsertVariableDialog()
		{
			// Before any Show call, the index reads -1 and the name is empty rather than null.
			variableIndex = -1;
			String dummy = String.Empty;
			variableName = dummy;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean Show(Int32 initialSelectionStart, Int32 initialSelectionLength, ExpressionAction expressionAction)
		{
			if (initialSelectionStart < 0)
			    throw new ArgumentOutOfRangeException("initialSelectionStart");

			if (initialSelectionLength < 0)
			    throw new ArgumentOutOfRangeException("initialSelectionLength");

			// The length becomes an end position: a start of 3 and a length of 4 pass 3 and 7.
			return ShowInternal(initialSelectionStart, initialSelectionStart + initialSelectionLength, expressionAction);

		}

		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean Show(ExpressionAction expressionAction)
		{
			return ShowInternal(0, -1, expressionAction);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean Show(Int32 initialSelectionStart, Int32 initialSelectionLength)
		{
			return ShowInternal(initialSelectionStart, initialSelectionStart + initialSelectionLength, ExpressionAction.ReplaceAll);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean Show()
		{
			return ShowInternal(0, -1, ExpressionAction.ReplaceAll);
		}
		public
		Int32 VariableIndex
		{
			get { return variableIndex; }
			set { variableIndex = value; }
		}
		public
		String VariableName
		{
			get { return variableName; }
			set { variableName = value; }
		}
		public
		enum ExpressionAction
		{
			WrapInBracesAndReplaceSelected,
			ReplaceSelectedWithValue,
			ReplaceAll
		}

	}

}
