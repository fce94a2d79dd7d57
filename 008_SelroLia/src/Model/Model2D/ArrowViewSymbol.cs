/*
 * Wraps a native look-line object as an arrow view symbol with two end nodes, a note side and two
 * note offsets. Each node getter reads a native index and, when it is zero or above, resolves it
 * through the object list reached from the same handle. It returns null for a negative index or a
 * non-Node result. The other properties pass values straight through native getter and setter
 * pairs. Reads use HandleForGet and writes use HandleForSet, and each accessor ends with
 * GC.KeepAlive so the wrapper outlives its native calls.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class ArrowViewSymbol : ViewSymbol
	{
		internal ArrowViewSymbol(IntPtr Handle) : base(Handle)
		{
		}
		public Node Node1
		{
			get {
			Int32 idx;
			Node Result;
				unsafe { idx = Module1.qdv(Module1.rsr(((CTFLookLine*)HandleForGet))); }
					if (idx >= 0)
					{
						unsafe { Result = ModelObject.FromHandle((IntPtr)Module1.ons(Module1.lsn(((CTFObject*)HandleForGet)), idx)) as Node; }
					}
					else
						Result = null;
				GC.KeepAlive(this);

				return Result;
			}
		}
		public Node Node2
		{
			get {
			Int32 idx;
			Node Result;
				unsafe { idx = Module1.qdv(Module1.rsq(((CTFLookLine*)HandleForGet))); }
					if (idx >= 0)
					{
						unsafe { Result = ModelObject.FromHandle((IntPtr)Module1.ons(Module1.lsn(((CTFObject*)HandleForGet)), idx)) as Node; }
					}
					else
						Result = null;
				GC.KeepAlive(this);

				return Result;
			}
		}
		public ArrowViewSymbolNotePosition NotePosition
		{
			get {
			Int32 dir;
			ArrowViewSymbolNotePosition Result;
				unsafe { dir = Module1.rsh(((CTFLookLine*)HandleForGet)); }
					// Only the native value 1 maps to Left; any other value, such as 0 or -1,
					// reads as Right.
					if (dir != 1)
						Result = ArrowViewSymbolNotePosition.Right;
					else
						Result = ArrowViewSymbolNotePosition.Left;
				GC.KeepAlive(this);

				return Result;
			}
			set { 
			Int32 dir;
				dir = 1;
				// Left writes 1 and Right writes -1, so a side written here reads back as the same
				// side.
				if (value != ArrowViewSymbolNotePosition.Left)
					dir = -dir;
				unsafe { Module1.rsg(((CTFLookLine*)HandleForSet), dir); }
				GC.KeepAlive(this);

			}
		}
		public Double NoteOffset1
		{
			get {
			Double Result;
				unsafe { Result = Module1.rsp(((CTFLookLine*)HandleForGet)); }
				GC.KeepAlive(this);

				return Result;
			}
			set { 
				unsafe { Module1.rso(((CTFLookLine*)HandleForSet), value); }
				GC.KeepAlive(this);

			}
		}
		public Double NoteOffset2
		{
			get {
			Double Result;
				unsafe { Result = Module1.rsn(((CTFLookLine*)HandleForGet)); }
				GC.KeepAlive(this);

				return Result;
			}
			set { 
				unsafe { Module1.rsm(((CTFLookLine*)HandleForSet), value); }
				GC.KeepAlive(this);

			}
		}

		#region Internals
		// The backing C-object for read-only access.
		internal unsafe CTFLookLine* repGet
		{
			get { CTFLookLine* Result; unsafe { Result = ((CTFLookLine*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe CTFLookLine* repSet
		{
			get { CTFLookLine* Result; unsafe { Result = ((CTFLookLine*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
