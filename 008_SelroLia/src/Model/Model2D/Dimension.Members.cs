/*
 * Wraps the native dimension record for the managed dimension classes. Each text or numeric
 * setting is read or written by native field name ("textBefore", "scaleFactor" and so on) through
 * generic string and Parameter helpers. Arrow kinds, the prefix symbol, offsets and the align code
 * each have their own native calls. Reads go through repGet or styleForGet and writes through
 * repSet or styleForSet, and each helper calls GC.KeepAlive(this) after its native call. The
 * derived partial classes build their arrow and prefix properties on these helpers, and the
 * circular one turns its radial and diametral kinds into align codes.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public partial class Dimension
	{
		/// <summary>
		/// Wraps an existing native handle, passing fAddToContainer on to the base; the concrete
		/// dimension classes below pass false.
		/// </summary>
		internal Dimension(IntPtr Handle, bool fAddToContainer)
			: base(Handle, fAddToContainer)
		{
		}

		/// <summary>
		/// Creates a new dimension in the document through the base constructor.
		/// </summary>
		internal Dimension(Document Doc)
			: base(Doc)
		{
		}

		/// <summary>
		/// Текст перед значением размера
		/// </summary>
		public string TextBefore { get { return GetString("textBefore"); } set { SetString("textBefore", value); } }

		/// <summary>
		/// Текст после значения размера
		/// </summary>
		public string TextAfter { get { return GetString("textAfter"); } set { SetString("textAfter", value); } }

		/// <summary>
		/// Текст под размерной линией
		/// </summary>
		public string TextUnder { get { return GetString("textUnder"); } set { SetString("textUnder", value); } }

		/// <summary>
		/// Номинальное значение размера без допусков и текстов
		/// </summary>
		public unsafe string NominalOnlyText
		{
			get
			{
				// There is no setter; the text is fetched from the native side again on each
				// access.
				string result = ModelAPI.Dimension_GetNominalText(repGet);
				// Keeps this wrapper reachable until the native call has returned, because repGet
				// yields a raw pointer the garbage collector does not track; the same step follows
				// each native call below.
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Tests a flag bit on the dimension's style, with styleForGet cast to BASIC_STYLE* so the
		/// shared style routine can read it.
		/// </summary>
		private protected unsafe bool GetDimStyleFlag(uint flag)
		{
			bool result = ModelAPI.Style_HasFlag((BASIC_STYLE*)styleForGet, flag);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Writes the state setFlag for the flag on the style reached through styleForSet.
		/// </summary>
		private protected unsafe void SetDimStyleFlag(uint flag, bool setFlag)
		{
			ModelAPI.Style_SetFlag((BASIC_STYLE*)styleForSet, flag, setFlag);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The native call returns the number and, through varIndex, the variable it is bound to.
		/// The Parameter also carries the document that Module1.lsn finds from the dimension.
		/// </summary>
		private protected unsafe Parameter GetParameter(string name)
		{
			int varIndex;
			double value = ModelAPI.Dimension_GetValue(repGet, name, out varIndex);
			Parameter result = new Parameter(Module1.lsn((CTFObject*)repGet), value, varIndex);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// CheckObject is called on value before anything is written. The number and the variable
		/// index are then written together under the field name.
		/// </summary>
		private protected unsafe void SetParameter(string name, Parameter value)
		{
			CheckObject(value);
			ModelAPI.Dimension_SetValue(repSet, name, value.Value, value.VarIndex);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The string counterpart of GetParameter: TextBefore, TextAfter, TextUnder and the letter
		/// and text accessors below all read their field through here.
		/// </summary>
		private protected unsafe string GetString(string name)
		{
			string result = ModelAPI.Dimension_GetText(repGet, name);
			GC.KeepAlive(this);
			return result;
		}

		private protected unsafe void SetString(string name, string value)
		{
			ModelAPI.Dimension_SetText(repSet, name, value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each pair binds one native field name to the Parameter or string helpers, and the string
		/// must match the native field exactly. Some names differ from their method: for example,
		/// GetTolerUpperDiv reads "tolerUpper".
		/// </summary>
		private protected Parameter GetScaleFactor() { return GetParameter("scaleFactor"); }
		private protected void SetScaleFactor(Parameter value) { SetParameter("scaleFactor", value); }
		private protected Parameter GetAltScaleFactor() { return GetParameter("altScaleFactor"); }
		private protected void SetAltScaleFactor(Parameter value) { SetParameter("altScaleFactor", value); }
		private protected Parameter GetArrow1Size() { return GetParameter("arrow1Size"); }
		private protected void SetArrow1Size(Parameter value) { SetParameter("arrow1Size", value); }
		private protected Parameter GetArrow2Size() { return GetParameter("arrow2Size"); }
		private protected void SetArrow2Size(Parameter value) { SetParameter("arrow2Size", value); }
		private protected Parameter GetMinDigits() { return GetParameter("minDigits"); }
		private protected void SetMinDigits(Parameter value) { SetParameter("minDigits", value); }
		private protected Parameter GetPrecision() { return GetParameter("precision"); }
		private protected void SetPrecision(Parameter value) { SetParameter("precision", value); }
		private protected Parameter GetStringsOffset() { return GetParameter("stringsOffset"); }
		private protected void SetStringsOffset(Parameter value) { SetParameter("stringsOffset", value); }
		private protected Parameter GetExtOffset() { return GetParameter("extOffset"); }
		private protected void SetExtOffset(Parameter value) { SetParameter("extOffset", value); }
		private protected string GetTolerLetters() { return GetString("tolerLetters"); }
		private protected void SetTolerLetters(string value) { SetString("tolerLetters", value); }
		private protected Parameter GetTolerUpperDiv() { return GetParameter("tolerUpper"); }
		private protected void SetTolerUpperDiv(Parameter value) { SetParameter("tolerUpper", value); }
		private protected Parameter GetTolerLowerDiv() { return GetParameter("tolerLower"); }
		private protected void SetTolerLowerDiv(Parameter value) { SetParameter("tolerLower", value); }
		private protected string GetFitLetters() { return GetString("fitLetters"); }
		private protected void SetFitLetters(string value) { SetString("fitLetters", value); }
		private protected Parameter GetFitUpperDiv() { return GetParameter("fitUpper"); }
		private protected void SetFitUpperDiv(Parameter value) { SetParameter("fitUpper", value); }
		private protected Parameter GetFitLowerDiv() { return GetParameter("fitLower"); }
		private protected void SetFitLowerDiv(Parameter value) { SetParameter("fitLower", value); }
		/// <summary>
		/// The alt-prefixed names address a parallel set of tolerance, digit, precision and text
		/// fields beside the main ones.
		/// </summary>
		private protected string GetAltTolerLetters() { return GetString("altTolerLetters"); }
		private protected void SetAltTolerLetters(string value) { SetString("altTolerLetters", value); }
		private protected Parameter GetAltTolerUpperDiv() { return GetParameter("altTolerUpper"); }
		private protected void SetAltTolerUpperDiv(Parameter value) { SetParameter("altTolerUpper", value); }
		private protected Parameter GetAltTolerLowerDiv() { return GetParameter("altTolerLower"); }
		private protected void SetAltTolerLowerDiv(Parameter value) { SetParameter("altTolerLower", value); }
		private protected Parameter GetAltMinDigits() { return GetParameter("altMinDigits"); }
		private protected void SetAltMinDigits(Parameter value) { SetParameter("altMinDigits", value); }
		private protected Parameter GetAltPrecision() { return GetParameter("altPrecision"); }
		private protected void SetAltPrecision(Parameter value) { SetParameter("altPrecision", value); }
		private protected string GetAltTextBefore() { return GetString("altTextBefore"); }
		private protected void SetAltTextBefore(string value) { SetString("altTextBefore", value); }
		private protected string GetAltTextAfter() { return GetString("altTextAfter"); }
		private protected void SetAltTextAfter(string value) { SetString("altTextAfter", value); }

		/// <summary>
		/// The arrow kinds of the two ends; arrow 1 is the start.
		/// </summary>
		private protected unsafe int GetArrowType(int arrow)
		{
			// The arrow number goes straight to the native call; the derived classes pass only 1
			// and 2, and the kind comes back as a plain int.
			int result = ModelAPI.Dimension_GetArrowType(repGet, arrow);
			GC.KeepAlive(this);
			return result;
		}

		private protected unsafe void SetArrowType(int arrow, int type)
		{
			ModelAPI.Dimension_SetArrowType(repSet, arrow, type);
			GC.KeepAlive(this);
		}

		private protected unsafe DimensionPrefixSymbol GetPrefixSymbol()
		{
			// The native int is cast without a range check, so a value with no matching member
			// comes back as that bare number.
			DimensionPrefixSymbol result = (DimensionPrefixSymbol)ModelAPI.Dimension_GetPrefix(repGet);
			GC.KeepAlive(this);
			return result;
		}

		private protected unsafe void SetPrefixSymbol(DimensionPrefixSymbol value)
		{
			ModelAPI.Dimension_SetPrefix(repSet, (int)value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fixes the dimension's nodes at the given offsets; a null node leaves that place free.
		/// </summary>
		private protected unsafe void SetOffsets(Node fixNode1, double offset1, Node fixNode2, double offset2, Node fixNode3, double offset3)
		{
			// The pointer is taken once and reused for the three calls. Slots 1, 2 and 3 each get
			// a node and offset, a null node passes a null pointer for its slot, and the last
			// argument is 0 here.
			DIMENSION* dim = repSet;
			ModelAPI.Dimension_SetOffset(dim, 1, fixNode1 != null ? fixNode1.repGet : null, offset1, 0);
			ModelAPI.Dimension_SetOffset(dim, 2, fixNode2 != null ? fixNode2.repGet : null, offset2, 0);
			ModelAPI.Dimension_SetOffset(dim, 3, fixNode3 != null ? fixNode3.repGet : null, offset3, 0);
			GC.KeepAlive(this);
		}

		private protected unsafe void SetOffsets(Node fixNode, double angle, double offset)
		{
			// Single-node form: only slot 1 is set, and the angle goes in the last argument, which
			// the three-node form leaves at 0. Slots 2 and 3 are not touched.
			ModelAPI.Dimension_SetOffset(repSet, 1, fixNode != null ? fixNode.repGet : null, offset, angle);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Puts the dimension's text on a leader from the leader node, shifted by dX, dY.
		/// </summary>
		private protected unsafe void SetLeaderNote(Node fixNode1, double offset1, Node fixLeaderNode, double dX, double dY)
		{
			// Slot 1 takes the fixed node and offset as in SetOffsets, and slot 0 takes the leader
			// node with dX and dY in the offset and last arguments. The nodes mode is switched to
			// NODES_MODE_ON_SHELF only after both slots are set.
			DIMENSION* dim = repSet;
			ModelAPI.Dimension_SetOffset(dim, 1, fixNode1 != null ? fixNode1.repGet : null, offset1, 0);
			ModelAPI.Dimension_SetOffset(dim, 0, fixLeaderNode != null ? fixLeaderNode.repGet : null, dX, dY);
			ModelAPI.Dimension_SetNodesMode(dim, DIMENSION.NodesMode.NODES_MODE_ON_SHELF);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The kind is kept as the native align code; with fRebuild the dimension is rebuilt at once.
		/// </summary>
		private protected unsafe void SetAlignCode(byte code, bool fRebuild)
		{
			// Align is written directly into the native record. For example,
			// SetRadialDimensionType(ShortenedRadial, true) stores 12 and then calls
			// Dimension_RebuildDimension. With fRebuild false, only the field changes and no
			// rebuild is requested here.
			DIMENSION* dim = repSet;
			dim->Align = code;
			if (fRebuild)
				ModelAPI.Dimension_RebuildDimension(dim);
			GC.KeepAlive(this);
		}
	}

	public partial class LinearDimensionBase
	{
		/// <summary>
		/// Arrow number 1 is the start and 2 the end; the circular and angular classes below use
		/// the same mapping.
		/// </summary>
		public int StartArrowType { get { return GetArrowType(1); } set { SetArrowType(1, value); } }
		public int EndArrowType { get { return GetArrowType(2); } set { SetArrowType(2, value); } }
		/// <summary>
		/// The prefix symbol is exposed on linear and circular dimensions; the angular class
		/// declares only the arrow properties.
		/// </summary>
		public DimensionPrefixSymbol PrefixSymbol { get { return GetPrefixSymbol(); } set { SetPrefixSymbol(value); } }
	}

	public partial class CircularDimensionBase
	{
		public int StartArrowType { get { return GetArrowType(1); } set { SetArrowType(1, value); } }
		public int EndArrowType { get { return GetArrowType(2); } set { SetArrowType(2, value); } }
		public DimensionPrefixSymbol PrefixSymbol { get { return GetPrefixSymbol(); } set { SetPrefixSymbol(value); } }

		/// <summary>
		/// Both kinds are cast to byte and stored as the align code: Radial gives 10, Diametral 11
		/// and ShortenedRadial 12.
		/// </summary>
		private protected void SetRadialDimensionType(RadialDimensionType type, bool fRebuild) { SetAlignCode((byte)type, fRebuild); }
		private protected void SetDiametralDimensionType(DiametralDimensionType type, bool fRebuild) { SetAlignCode((byte)type, fRebuild); }
	}

	public partial class AngularDimensionBase
	{
		public int StartArrowType { get { return GetArrowType(1); } set { SetArrowType(1, value); } }
		public int EndArrowType { get { return GetArrowType(2); } set { SetArrowType(2, value); } }
	}

	public partial class LinearDimension
	{
		/// <summary>
		/// Wraps an existing handle and passes fAddToContainer false to its base; the circular,
		/// angular and construction constructors below do the same.
		/// </summary>
		internal LinearDimension(IntPtr Handle) : base(Handle, false) { }
	}

	public partial class CircularDimension
	{
		internal CircularDimension(IntPtr Handle) : base(Handle, false) { }
	}

	public partial class AngularDimension
	{
		internal AngularDimension(IntPtr Handle) : base(Handle, false) { }
	}

	public partial class ConstructionDimension
	{
		internal ConstructionDimension(IntPtr Handle) : base(Handle, false) { }
	}

	/// <summary>
	/// Которые выносные линии размера рисуются
	/// </summary>
	public enum DimensionLines
	{
	}

	/// <summary>
	/// Направление полки размера; значения совпадают с DIMENSION.ShelfType
	/// </summary>
	public enum DimensionLeaderDirection
	{
	}

	/// <summary>
	/// Вид радиального размера; значения — коды выравнивания размера
	/// </summary>
	public enum RadialDimensionType
	{
		/// <summary>
		/// SetAlignCode writes these values as the align code. ShortenedRadial is 12, skipping 11,
		/// which is DiametralDimensionType.Diametral.
		/// </summary>
		Radial = 10,
		ShortenedRadial = 12
	}

	/// <summary>
	/// Вид диаметрального размера; значение — код выравнивания размера
	/// </summary>
	public enum DiametralDimensionType
	{
		Diametral = 11
	}

	/// <summary>
	/// Символ перед значением размера
	/// </summary>
	public enum DimensionPrefixSymbol
	{
	}
}
