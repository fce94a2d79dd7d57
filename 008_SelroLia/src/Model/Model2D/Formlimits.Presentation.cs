using System;

namespace SelroLia.Model.Model2D
{
	public partial class Formlimits
	{
		/// <summary>
		/// The arrow of the symbol's leader at the index.
		/// </summary>
		public unsafe ObjectKnotList GetObjectKnotList(int index)
		{
			return ObjectKnotList.Create(this, &index);
		}
	}

	public partial class FormlimitsBase
	{
		/// <summary>
		/// Letter of the datum.
		/// </summary>
		public unsafe string Datum
		{
			get { string Result = repGet->GetText("datum"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("datum", value); GC.KeepAlive(this); }
		}
	}

	public partial class FormlimitsSymbol
	{
		/// <summary>
		/// Tolerance value, as text.
		/// </summary>
		public unsafe string Value
		{
			get { string Result = repGet->GetText("value"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("value", value); GC.KeepAlive(this); }
		}

		/// <summary>
		/// Sign before the tolerance value.
		/// </summary>
		public unsafe ExpressionType Expression
		{
			get { ExpressionType Result = (ExpressionType)repGet->GetExpression(); GC.KeepAlive(this); return Result; }
			set { repSet->SetExpression((int)value); GC.KeepAlive(this); }
		}

		/// <summary>
		/// Text after the tolerance value.
		/// </summary>
		public unsafe string TextAfter
		{
			get { string Result = repGet->GetText("textAfter"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("textAfter", value); GC.KeepAlive(this); }
		}

		/// <summary>
		/// Tolerance value as a parameter (a number or a variable).
		/// </summary>
		public unsafe Parameter DimValue
		{
			get
			{
				int varIndex;
				double value = repGet->GetDimValue(out varIndex);
				Parameter Result = new Parameter(Module1.lsn((CTFObject*)repGet), value, varIndex);
				GC.KeepAlive(this);
				return Result;
			}
			set
			{
				CheckObject(value);
				repSet->SetDimValue(value.Value, value.VarIndex);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// First datum letter.
		/// </summary>
		public unsafe string Datum1
		{
			get { string Result = repGet->GetText("datum1"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("datum1", value); GC.KeepAlive(this); }
		}

		public unsafe string Datum2
		{
			get { string Result = repGet->GetText("datum2"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("datum2", value); GC.KeepAlive(this); }
		}

		public unsafe string Datum3
		{
			get { string Result = repGet->GetText("datum3"); GC.KeepAlive(this); return Result; }
			set { repSet->SetText("datum3", value); GC.KeepAlive(this); }
		}
	}
}
