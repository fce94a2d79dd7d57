namespace SelroLia.ControlService
{
	/// <summary>
	/// Entry of a parameter's value list: a value, a separator, or the start of a new column.
	/// </summary>
	public class MenuItem
	{
		public enum MenuType
		{
			MenuItem,
			Separator,
			NewRow,
			Value
		}

		public MenuItem(string header, MenuType type)
		{
			Header = header;
			Type = type;
		}

		public string Header { get; set; }
		public MenuType Type { get; set; }
	}
}
