using SelroLia.CAD.Strings;

namespace SelroLia
{
	public partial class StringManager
	{
		/// <summary>
		/// Gives the text of a key: the text set for it in the host's string table, else the API's
		/// resource for the current culture. Returns false, with a null value, for an unknown key.
		/// </summary>
		public bool GetString(string key, out string value)
		{
			value = NativeMethods.GetStringTableValue(key);

			if (value == null)
				value = Resources.ResourceManager.GetString(key, Resources.Culture);

			return value != null;
		}

		/// <summary>
		/// Sets the text of a key in the host's string table.
		/// </summary>
		public void SetString(string key, string value)
		{
			NativeMethods.SetStringTableValue(key, value);
		}
	}
}
