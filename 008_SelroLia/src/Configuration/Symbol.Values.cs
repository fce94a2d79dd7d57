/*
 * Three integer codes, each kept under its property name in the native options; a read yields 0
 * when no int is stored there.
 */
namespace SelroLia.Configuration
{
	partial class Symbol
	{
		/// <summary>Diameter code.</summary>
		public int DiameterCode
		{
			get { return GetValue<int>("DiameterCode"); }
			set { SetValue("DiameterCode", false, value); }
		}

		/// <summary>Degree code.</summary>
		public int DegreeCode
		{
			get { return GetValue<int>("DegreeCode"); }
			set { SetValue("DegreeCode", false, value); }
		}

		/// <summary>Plus minus code.</summary>
		public int PlusMinusCode
		{
			get { return GetValue<int>("PlusMinusCode"); }
			set { SetValue("PlusMinusCode", false, value); }
		}
	}
}
