using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
	public partial class DrawingView
	{
		/// <summary>Abscissa of the first fixing point</summary>
		internal unsafe double X1
		{
			get { var result = repGet->x1(); GC.KeepAlive(this); return result; }
			set { repSet->SetX1(value); GC.KeepAlive(this); }
		}

		/// <summary>Ordinate of the first fixing point</summary>
		internal unsafe double Y1
		{
			get { var result = repGet->y1(); GC.KeepAlive(this); return result; }
			set { repSet->SetY1(value); GC.KeepAlive(this); }
		}

		/// <summary>Abscissa of the second fixing point</summary>
		internal unsafe double X2
		{
			get { var result = repGet->x2(); GC.KeepAlive(this); return result; }
			set { repSet->SetX2(value); GC.KeepAlive(this); }
		}

		/// <summary>Ordinate of the second fixing point</summary>
		internal unsafe double Y2
		{
			get { var result = repGet->y2(); GC.KeepAlive(this); return result; }
			set { repSet->SetY2(value); GC.KeepAlive(this); }
		}

		public sealed partial class Breaks
		{
			/// <summary>Adds a break, empty or (copyLast) with the values of the last break</summary>
			internal unsafe Break AddBreak([MarshalAs(UnmanagedType.U1)] bool copyLast)
			{
				var index = ObjRef(true)->AddBreak(copyLast);
				GC.KeepAlive(this);
				return new Break(_drawingView, (uint)index);
			}
		}

		public sealed partial class SpecialElement
		{
			/// <summary>
			/// The native element of the object in the break set's list; for writing, an object
			/// not yet in the list is added to it.
			/// </summary>
			internal unsafe CPageviewEspecElement* ObjRef([MarshalAs(UnmanagedType.U1)] bool forSet)
			{
				var especs = _breaks.SpecialElements.ObjRef(forSet);
				var id = new TFObjectID { Value = _objectId.Value };
				var element = especs->Find(id);
				if (element == null && forSet)
					element = especs->Add(NativeMethods.FindObjectById(_doc.GetDocument(), id));
				GC.KeepAlive(this);
				if (element == null)
					throw new System.ObjectDisposedException("Special element is disposed");
				return element;
			}
		}

		public partial class SpecialElements
		{
			public partial class Enumerator
			{
				/// <summary>Move to next</summary>
				/// <remarks>Move to next</remarks>
				/// <returns>Next</returns>
				[return: MarshalAs(UnmanagedType.U1)]
				public virtual unsafe bool MoveNext()
				{
					var especs = _especObjects.ObjRef(false);
					if (repIterator == null)
						repIterator = especs->begin();
					else
						especs->increment(repIterator);
					var result = !especs->isEnd(repIterator);
					GC.KeepAlive(this);
					return result;
				}

				private unsafe SpecialElement GetCurrent()
				{
					var element = _especObjects.ObjRef(false)->get(repIterator);
					if (element == null)
						throw new InvalidOperationException();
					var result = new SpecialElement(_especObjects._breaks, new ObjectId(NativeMethods.GetObjectId(element->getObject())));
					GC.KeepAlive(this);
					return result;
				}
			}
		}
	}
}
