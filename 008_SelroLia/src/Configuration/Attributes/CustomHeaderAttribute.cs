/*
 * Stores two header strings for a property. The constructor sets both, they can be reassigned
 * later, and null is not rejected.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomHeaderAttribute : Attribute
	{
		private string _header1;
		private string _header2;

		public CustomHeaderAttribute(string header1,string header2)
		{
			Header1 = header1;
			Header2 = header2;
		}

		public string Header1 { get { return _header1; } set { _header1 = value; } }
		public string Header2 { get { return _header2; } set { _header2 = value; } }
	}
}
