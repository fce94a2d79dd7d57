/*
 * Exposes the settings of an angular dimension as properties, each of which forwards to a Get/Set
 * method pair and keeps no state in this class. Accuracy goes through the precision pair. The two
 * protected constructors let derived types either create a new object in a Document or wrap an
 * existing native handle.
 */
using System;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
	public partial class AngularDimensionBase : Dimension
	{
		#region Simple properties

		public Parameter StartArrowSize { get { return GetArrow1Size(); } set { SetArrow1Size(value); } }
		public Parameter EndArrowSize { get { return GetArrow2Size(); } set { SetArrow2Size(value); } }
		public Parameter MinDigits { get { return GetMinDigits(); } set { SetMinDigits(value); } }
		public Parameter Accuracy { get { return GetPrecision(); } set { SetPrecision(value); } }
		public DimensionLines LinesType { get { return GetDimLines(); } set { SetDimLines(value); } }
		public Parameter StringsOffset { get { return GetStringsOffset(); } set { SetStringsOffset(value); } }
		public Parameter ExtOffset { get { return GetExtOffset(); } set { SetExtOffset(value); } }
		public Parameter TolerUpperDev { get { return GetTolerUpperDiv(); } set { SetTolerUpperDiv(value); } }
		public Parameter TolerLowerDev { get { return GetTolerLowerDiv(); } set { SetTolerLowerDiv(value); } }

		#endregion

		#region Constructors

		protected AngularDimensionBase(Document Doc) : base(Doc)
		{
		}

		/// <summary>
		/// Wraps an existing native handle, passing fAddToContainer to the base constructor
		/// unchanged.
		/// </summary>
		protected AngularDimensionBase(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		#endregion
	}
}
