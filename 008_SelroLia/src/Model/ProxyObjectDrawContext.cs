using System.Collections.Generic;
using System.Linq;

using SelroLia.Drawing;
using SelroLia.Model.Model2D;

namespace SelroLia.Model
{
	/// <summary>
	/// Immutable snapshot of what the drawing call receives: graphics, fragment, view and assembly
	/// chain.
	/// </summary>
	public class ProxyObjectDrawContext
	{
		/// <summary>
		/// Fragment type in which object is drawn.
		/// </summary>
		public enum FragmentType
		{
			/// <summary>
			/// The numeric values of the fragment modes are fixed explicitly.
			/// </summary>
			NotFragment = 0,
			Fragment = 1,
			CreatingFragment = 2,
			EditingFragment = 3,
		}

		SelroLia.Drawing.Graphics _graphics;
		SelroLia.Model.Model2D.Fragment _fragment;
		SelroLia.Model.Model2D.DrawingView _drawingView;
		Document[] _documents;
		FragmentType _fragmentMode;

		public Drawing.Graphics Graphics { get { return _graphics; } }
		public SelroLia.Model.Model2D.Fragment Fragment { get { return _fragment; } }
		public FragmentType FragmentMode { get { return _fragmentMode; } }
		public SelroLia.Model.Model2D.DrawingView DrawingView { get { return _drawingView; } }
		/// <summary>
		/// Chain of documents in which an object located via similar ('as-is') instances starting from highest to nested.
		/// </summary>
		public IEnumerable<Document> AssemblyContext { get { return _documents; } }

		internal ProxyObjectDrawContext( SelroLia.Drawing.Graphics graphics, SelroLia.Model.Model2D.Fragment fragment, FragmentType fragmentMode,
			SelroLia.Model.Model2D.DrawingView drawingView, Document[] documents )
		{
			_graphics = graphics;
			_fragment = fragment;
			_drawingView = drawingView;
			// The array is kept as passed, not copied; AssemblyContext exposes it with the highest
			// document first.
			_documents = documents;
			_fragmentMode = fragmentMode;
		}
	}
}
