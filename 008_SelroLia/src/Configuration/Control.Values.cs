/*
 * Gives typed access to the control settings. Each getter calls GetValue with the property's own
 * type as the type argument and a string key equal to the property name. Each setter calls
 * SetValue with that same key, the constant false and the new value. No property keeps a field or
 * adds checks, so every read calls GetValue again and every write is passed on as given. The one
 * rule to keep is that a property's getter and setter use the identical key literal.
 */
namespace SelroLia.Configuration
{
	partial class Control
	{
		/// <summary>Right button action.</summary>
		public CommandRightButtonAction RightButtonAction
		{
			// Renaming the property leaves the key literal, and so the stored entry, unchanged.
			// Editing the literal in only one accessor would make writes land under a key that
			// reads never use.
			get { return GetValue<CommandRightButtonAction>("RightButtonAction"); }
			set { SetValue("RightButtonAction", false, value); }
		}

		/// <summary>Double click action.</summary>
		public ObjectDoubleClickAction DoubleClickAction
		{
			get { return GetValue<ObjectDoubleClickAction>("DoubleClickAction"); }
			set { SetValue("DoubleClickAction", false, value); }
		}

		/// <summary>Reverse wheel.</summary>
		public bool ReverseWheel
		{
			get { return GetValue<bool>("ReverseWheel"); }
			set { SetValue("ReverseWheel", false, value); }
		}

		/// <summary>Tooltip time.</summary>
		public int TooltipTime
		{
			// TooltipTime and RollSelectionTime are plain ints. The property does no range check,
			// so zero or negative values reach SetValue unchanged.
			get { return GetValue<int>("TooltipTime"); }
			set { SetValue("TooltipTime", false, value); }
		}

		/// <summary>Roll selection time.</summary>
		public int RollSelectionTime
		{
			get { return GetValue<int>("RollSelectionTime"); }
			set { SetValue("RollSelectionTime", false, value); }
		}

		/// <summary>Tooltip transparency.</summary>
		public double TooltipTransparency
		{
			// The double is passed on as is, including NaN, infinity or negative numbers, and
			// nothing here clamps it.
			get { return GetValue<double>("TooltipTransparency"); }
			set { SetValue("TooltipTransparency", false, value); }
		}

		/// <summary>Dynamic delete objects.</summary>
		public bool DynamicDeleteObjects
		{
			get { return GetValue<bool>("DynamicDeleteObjects"); }
			set { SetValue("DynamicDeleteObjects", false, value); }
		}

		/// <summary>Beep on.</summary>
		public bool BeepOn
		{
			get { return GetValue<bool>("BeepOn"); }
			set { SetValue("BeepOn", false, value); }
		}

		/// <summary>Use legacy print dialog.</summary>
		public bool UseLegacyPrintDialog
		{
			get { return GetValue<bool>("UseLegacyPrintDialog"); }
			set { SetValue("UseLegacyPrintDialog", false, value); }
		}

		/// <summary>Use legacy version table generation.</summary>
		public bool UseLegacyVersionTableGeneration
		{
			get { return GetValue<bool>("UseLegacyVersionTableGeneration"); }
			set { SetValue("UseLegacyVersionTableGeneration", false, value); }
		}

		/// <summary>Print preview timeout.</summary>
		public int PrintPreviewTimeout
		{
			get { return GetValue<int>("PrintPreviewTimeout"); }
			set { SetValue("PrintPreviewTimeout", false, value); }
		}

		/// <summary>Last command count.</summary>
		public int LastCommandCount
		{
			// LastCommandCount and LastCommandCountInSubmenu use separate keys, so setting one
			// through these properties leaves the other as stored.
			get { return GetValue<int>("LastCommandCount"); }
			set { SetValue("LastCommandCount", false, value); }
		}

		/// <summary>Last command count in submenu.</summary>
		public int LastCommandCountInSubmenu
		{
			get { return GetValue<int>("LastCommandCountInSubmenu"); }
			set { SetValue("LastCommandCountInSubmenu", false, value); }
		}

		/// <summary>Show id in tooltip.</summary>
		public bool ShowIDInTooltip
		{
			get { return GetValue<bool>("ShowIDInTooltip"); }
			set { SetValue("ShowIDInTooltip", false, value); }
		}

		/// <summary>Cancellation window delay.</summary>
		public int CancellationWindowDelay
		{
			// This delay and the cancel-button flag below are separate entries, and nothing here
			// ties one to the other.
			get { return GetValue<int>("CancellationWindowDelay"); }
			set { SetValue("CancellationWindowDelay", false, value); }
		}

		/// <summary>Is suppress formula get errors.</summary>
		public bool IsSuppressFormulaGetErrors
		{
			get { return GetValue<bool>("IsSuppressFormulaGetErrors"); }
			set { SetValue("IsSuppressFormulaGetErrors", false, value); }
		}

		/// <summary>Close view on esc.</summary>
		public bool CloseViewOnESC
		{
			get { return GetValue<bool>("CloseViewOnESC"); }
			set { SetValue("CloseViewOnESC", false, value); }
		}

		/// <summary>Lite command enable.</summary>
		public bool LiteCommandEnable
		{
			get { return GetValue<bool>("LiteCommandEnable"); }
			set { SetValue("LiteCommandEnable", false, value); }
		}

		/// <summary>New context menu enable.</summary>
		public bool NewContextMenuEnable
		{
			get { return GetValue<bool>("NewContextMenuEnable"); }
			set { SetValue("NewContextMenuEnable", false, value); }
		}

		/// <summary>Show cancel button in cancellation window.</summary>
		public bool ShowCancelButtonInCancellationWindow
		{
			get { return GetValue<bool>("ShowCancelButtonInCancellationWindow"); }
			set { SetValue("ShowCancelButtonInCancellationWindow", false, value); }
		}
	}
}
