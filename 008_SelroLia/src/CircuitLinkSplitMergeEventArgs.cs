/*
 * Immutable event data that holds two circuit links and a merge flag. The internal constructor
 * fixes all three, and they are exposed only through getters.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Circuits;

namespace SelroLia
{
	public class CircuitLinkSplitMergeEventArgs : PluginEventArgs
	{
		private LinkBase m_pPrimary;
		private LinkBase m_pSecondary;		
		private bool m_isMerge;

		public LinkBase PrimaryLink
		{
			get
			{
				return m_pPrimary;
			}
		}

		public LinkBase SecondaryLink
		{
			get
			{
				return m_pSecondary;
			}
		}

		public bool IsMerge
		{
			// For native callers the flag is marshalled as a one-byte value.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_isMerge;
			}
		}

		internal CircuitLinkSplitMergeEventArgs(LinkBase pPrimary, LinkBase pSecondary, [MarshalAs(UnmanagedType.U1)] bool isMerge)
		{
			m_pPrimary = pPrimary;
			m_pSecondary = pSecondary;			
			m_isMerge = isMerge;
		}
	}
}
