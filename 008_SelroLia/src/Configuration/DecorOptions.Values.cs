/*
 * Exposes one int setting, read and written under the key MeasureArrowScale.
 */
namespace SelroLia.Configuration
{
	partial class DecorOptions
	{
		/// <summary>Measure arrow scale.</summary>
		public int MeasureArrowScale
		{
			get { return GetValue<int>("MeasureArrowScale"); }
			set { SetValue("MeasureArrowScale", false, value); }
		}
	}
}
