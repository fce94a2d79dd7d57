using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
	internal partial class FragmentVariables
	{
		/// <summary>
		/// Lists the owner's variables; the flags leave out the internal and the fixing ones.
		/// </summary>
		internal unsafe FragmentVariables(IParameterOwner* owner, bool excludeInternal, bool excludeFixing)
		{
			m_Owner = owner;
			_list = new List<FragmentVariableValue>();
			foreach (HostOwnedVariable v in Module1.ParameterOwnerVariables(owner, excludeInternal, excludeFixing))
			{
				_list.Add(v.IsText ? new FragmentVariableValue(owner, v.Name, v.Text, v.External) : new FragmentVariableValue(owner, v.Name, v.Value, v.External));
			}
		}

		/// <summary>
		/// Frees the owner block made for the collection (once).
		/// </summary>
		private unsafe void Release()
		{
			Host.Free(m_Owner);
			m_Owner = null;
		}
	}
}
