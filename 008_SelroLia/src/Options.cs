/*
 * Obsolete, empty placeholder class whose shown constructor does nothing.
 */
using System;
using SelroLia.Model;
using SelroLia.Configuration;

namespace SelroLia
{
	[Obsolete("This class is obsolete, use 'SelroLia.Configuration.Settings' instead")]
	public sealed partial class Options
	{
		public Options()
		{ }
	}
}
