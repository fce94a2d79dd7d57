/*
 * Adds graphics, a page and a page-view drawing flag to the document and view passed to the base.
 * CopyCommandEventArgs builds on this class.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Drawing;

namespace SelroLia
{
	public class DrawingDocumentEventArgs : ViewEventArgs
	{
		Graphics repGraphics;
		Page repPage;
		bool _isPageViewDrawing;

		internal DrawingDocumentEventArgs(Document document, View view, SelroLia.Drawing.Graphics graphics, Page page, [MarshalAs(UnmanagedType.U1)] bool isPageViewDrawing) : base(document, view)
		{
			repGraphics = graphics;
			repPage = page;
			_isPageViewDrawing = isPageViewDrawing;
		}

		/// <summary>
		/// Leaves graphics and page null and the flag false, and passes no document or view to the
		/// base.
		/// </summary>
		internal DrawingDocumentEventArgs()
		{
		}

		/// <summary>
		/// Behaves like the five-argument form with IsPageViewDrawing fixed to false.
		/// </summary>
		internal DrawingDocumentEventArgs(Document document, View view, SelroLia.Drawing.Graphics graphics, Page page) : base(document, view)
		{
			repGraphics = graphics;
			repPage = page;
			_isPageViewDrawing = false;
		}

		public SelroLia.Drawing.Graphics Graphics
		{
			get
			{
				return repGraphics;
			}
		}

		public Page Page
		{
			get
			{
				return repPage;
			}
		}

		public bool IsPageViewDrawing
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isPageViewDrawing;
			}
		}

	}
}
