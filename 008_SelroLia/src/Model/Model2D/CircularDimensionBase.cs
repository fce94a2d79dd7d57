/*
 * Presents a circular dimension through properties. One is a read-only dimension type, decoded
 * from the alignment code in the native record that repGet points to. The rest are scale, arrow,
 * precision, tolerance, fit and alternate-unit settings, each forwarded to a Get/Set method pair
 * with no state held in this class. Protected constructors let derived types create a new object
 * in a Document or wrap an existing handle.
 */
using System;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
	public partial class CircularDimensionBase : Dimension
	{
		#region Simple properties

		/// <summary>
		/// The value is read-only and is decoded from the Align code on every read, so it follows
		/// the current record rather than a cached value.
		/// </summary>
		public CircularDimensionType CircularDimType 
		{
			get
			{
				unsafe
				{
					switch(repGet->Align)
					{
						case 10: return CircularDimensionType.Radial;
						case 11: return CircularDimensionType.Diametral;
						case 12: return CircularDimensionType.ShortenedRadial;
						// Any code outside 10 to 12 comes back as Undefined instead of throwing,
						// including a linear alignment code such as 4.
						default: return CircularDimensionType.Undefined;
					}
				}
			}
		}

		public Parameter ScaleFactor { get { return GetScaleFactor(); } set { SetScaleFactor(value); } }
		public Parameter AltScaleFactor { get { return GetAltScaleFactor(); } set { SetAltScaleFactor(value); } }
		public Parameter StartArrowSize { get { return GetArrow1Size(); } set { SetArrow1Size(value); } }
		public Parameter EndArrowSize { get { return GetArrow2Size(); } set { SetArrow2Size(value); } }
		public Parameter MinDigits { get { return GetMinDigits(); } set { SetMinDigits(value); } }
		/// <summary>
		/// Accuracy and AltAccuracy are backed by the precision and alternate-precision accessors.
		/// </summary>
		public Parameter Accuracy { get { return GetPrecision(); } set { SetPrecision(value); } }
		public Parameter StringsOffset { get { return GetStringsOffset(); } set { SetStringsOffset(value); } }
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

		#endregion

		#region Constructors

		protected CircularDimensionBase(Document Doc) : base(Doc)
		{
		}

		/// <summary>
		/// Wraps an existing handle, passing fAddToContainer to the base constructor unchanged.
		/// </summary>
		protected CircularDimensionBase(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		#endregion
	}
}
