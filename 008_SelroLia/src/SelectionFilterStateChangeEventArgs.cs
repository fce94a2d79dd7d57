/*
 * Reports a new selector-set type for the selection filter; the value is fixed at construction and
 * can only be read.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class SelectionFilterStateChangeEventArgs : PluginEventArgs
	{
		private SelroLia.Command.SelectorSetType _setType;
		public SelroLia.Command.SelectorSetType SetType
		{
			get
			{
				return _setType;
			}
		}

		internal SelectionFilterStateChangeEventArgs(SelroLia.Command.SelectorSetType setType)
		{
			_setType = setType;
		}
	}
}
