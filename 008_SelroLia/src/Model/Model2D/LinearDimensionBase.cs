/*
 * Gathers the settings of a linear dimension: scale factors, arrows, precision, line type,
 * offsets, and tolerance and fit values with their alternate-unit counterparts. Each of these is
 * forwarded to a Get/Set method pair. The alignment mode is the exception: it is read from and
 * written to the Align byte of the native record, with reads going through repGet and writes
 * through repSet. The protected constructors let derived types create a new object in a Document
 * or wrap an existing handle.
 */
using System;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
	public partial class LinearDimensionBase : Dimension
	{
		#region Simple properties

		public Parameter ScaleFactor { get { return GetScaleFactor(); } set { SetScaleFactor(value); } }
		public Parameter AltScaleFactor { get { return GetAltScaleFactor(); } set { SetAltScaleFactor(value); } }
		public Parameter StartArrowSize { get { return GetArrow1Size(); } set { SetArrow1Size(value); } }
		public Parameter EndArrowSize { get { return GetArrow2Size(); } set { SetArrow2Size(value); } }
		public Parameter MinDigits { get { return GetMinDigits(); } set { SetMinDigits(value); } }
		public Parameter Accuracy { get { return GetPrecision(); } set { SetPrecision(value); } }
		public DimensionLines LinesType { get { return GetDimLines(); } set { SetDimLines(value); } }
		public Parameter StringsOffset { get { return GetStringsOffset(); } set { SetStringsOffset(value); } }
		public Parameter ExtOffset { get { return GetExtOffset(); } set { SetExtOffset(value); } }
		/// <summary>
		/// The tolerance and fit letters are plain strings, while their deviations are Parameter
		/// values.
		/// </summary>
		public string TolerLetters { get { return GetTolerLetters(); } set { SetTolerLetters(value); } }
		public Parameter TolerUpperDev { get { return GetTolerUpperDiv(); } set { SetTolerUpperDiv(value); } }
		public Parameter TolerLowerDev { get { return GetTolerLowerDiv(); } set { SetTolerLowerDiv(value); } }
		public string FitLetters { get { return GetFitLetters(); } set { SetFitLetters(value); } }
		public Parameter FitUpperDev { get { return GetFitUpperDiv(); } set { SetFitUpperDiv(value); } }
		public Parameter FitLowerDev { get { return GetFitLowerDiv(); } set { SetFitLowerDiv(value); } }
		public string AltTolerLetters { get { return GetAltTolerLetters(); } set { SetAltTolerLetters(value); } }
		public Parameter AltTolerUpperDev { get { return GetAltTolerUpperDiv(); } set { SetAltTolerUpperDiv(value); } }
		public Parameter AltTolerLowerDev { get { return GetAltTolerLowerDiv(); } set { SetAltTolerLowerDiv(value); } }
		public Parameter AltMinDigits { get { return GetAltMinDigits(); } set { SetAltMinDigits(value); } }
		public Parameter AltAccuracy { get { return GetAltPrecision(); } set { SetAltPrecision(value); } }
		public string AltTextBefore { get { return GetAltTextBefore(); } set { SetAltTextBefore(value); } }
		public string AltTextAfter { get { return GetAltTextAfter(); } set { SetAltTextAfter(value); } }
		/// <summary>
		/// Unlike the other settings, alignment bypasses the accessor pairs and works on the
		/// record's Align byte directly.
		/// </summary>
		public DimensionAlignType AlignType
		{
			get
			{
				unsafe
				{
					switch(repGet->Align)
					{
						case 4: return DimensionAlignType.Horizontal;
						case 5: return DimensionAlignType.Vertical;
						case 7: return DimensionAlignType.ParallelShift;
						// Every code other than 4, 5 and 7, for example 6 or 0, reads back as
						// Distance.
						default: return DimensionAlignType.Distance;
					}
				}
			}

			set
			{
				unsafe
				{
					// The enum's numeric value is stored as is, cast to a byte, with no
					// translation. The getter then recognizes only 4, 5 and 7, so a value whose
					// number is 4 reads back as Horizontal and any unmatched number reads back as
					// Distance.
					repSet->Align = (byte) value;
				}
			}
		}

		#endregion

		#region Constructors

		protected LinearDimensionBase(Document Doc) : base(Doc)
		{
		}

		/// <summary>
		/// Wraps an existing handle, passing fAddToContainer to the base constructor unchanged.
		/// </summary>
		protected LinearDimensionBase(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		#endregion
	}
}
