/*
 * Holds a fragment, a chain of object ids and a name given to the internal constructor, and
 * exposes the name and a text flag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model.Model2D;

namespace SelroLia.Model
{
	public partial class DeepFragmentVariableValue
	{
		private Fragment m_fragment;

		private IEnumerable<ObjectId> m_fragmentChain;

		private string m_Name;

		internal DeepFragmentVariableValue(Fragment fragment, IEnumerable<ObjectId> fragmentChainIds, string name)
		{
			m_fragment = fragment;
			m_fragmentChain = fragmentChainIds;
			m_Name = name;
		}

		public string Name => m_Name;

		/// <summary>
		/// Defined as the negation of IsReal, so exactly one of the two holds.
		/// </summary>
		public bool IsText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return !IsReal;
			}
		}
	}
}
