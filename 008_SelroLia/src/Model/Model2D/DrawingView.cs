/*
 * Wraps a native page view and its break set as managed drawing-view objects, reading through
 * repGet and writing through repSet, each of which casts the inherited handle to a CTFPageView
 * pointer. Breaks, Break and SpecialElements store no native pointers of their own; each access
 * walks again from the owning view through getBreaks, so they always see the view's current native
 * break data. A Break is located only by its position in that set, and its ObjRef throws
 * ObjectDisposedException once the position is past the end. Fixing state is shared: the Angle
 * setter clears the fixing vector, so the order of property writes in SetPosition and SetVector
 * matters. Most members call GC.KeepAlive after their native call so the wrapper stays reachable
 * while its raw pointer is in use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SelroLia.Drawing;
using SelroLia.Model;

namespace SelroLia.Model.Model2D
{
	public partial class DrawingView : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Created once per view in the constructor, so BreakSet always returns the same Breaks
		/// wrapper for this view.
		/// </summary>
		private Breaks _breaks;

		/// <summary>
		/// The false passed to the base constructor is forwarded unchanged to Object2D.
		/// </summary>
		internal DrawingView(IntPtr handle) : base(handle, false)
		{
			// Breaks keeps a back reference to this view and reaches native data through it, so it
			// needs no handle of its own.
			_breaks = new Breaks(this);
		}

		/// <summary>Group type</summary>
		public override ObjectType GroupType { get => ObjectType.DrawingView; }

		/// <summary>Flag to hide lines of breaks</summary>
		public unsafe bool HideBreaksLines
		{
			// U1 marshals the bool as a single byte in both the getter and the setter, matching
			// the other flag properties in this file.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->hideBreaksLines();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetHideBreaksLines(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Page</summary>
		public override Page Page { get => base.Page; }

		/// <summary>Page shown in view</summary>
		public unsafe Page ShowPage
		{
			set
			{
				// The page is checked with CheckObject before its Index is used, and only that
				// index is passed to the native view, not the page object.
				CheckObject(value);
				var view = repSet;
				view->SetShowPage(value.Index);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Scale of view</summary>
		public unsafe SelroLia.Model.Parameter Scale
		{
			get
			{
				var view = repGet;
				// Builds a Parameter from three native reads: the owning document, the scale value
				// and the index of the variable that drives it.
				var result = new SelroLia.Model.Parameter(((CTFObject*)view)->GetDocument(), view->scale(), view->scaleVarIndex());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				var view = repSet;
				// A null Scale is stored as value 1.0 with variable index -1, the same -1 that the
				// null branches below use for "no link".
				if (null != value)
				{
					CheckObject(value);
					view->SaveScale(value.Value, (short)value.VarIndex);
				}
				else
					view->SaveScale(1.0, -1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Angle of view</summary>
		public unsafe SelroLia.Model.Parameter Angle
		{
			get
			{
				var view = repGet;
				// Same shape as Scale: the document, the angle value and the angle variable index
				// are combined into a new Parameter.
				var result = new SelroLia.Model.Parameter(((CTFObject*)view)->GetDocument(), view->angle(), view->angleVarIndex());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				var view = repSet;
				if (null != value)
				{
					CheckObject(value);
					view->SaveAngle(value.Value, (short)value.VarIndex);
				}
				else
					view->SaveAngle(0.0, -1);
				// Every angle write, null or not, sets the fixing vector index to -1, so assigning
				// Angle after Vector drops that vector.
				view->SetFixingVector(-1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Set position by node and angle</summary>
		public void SetPosition(Node node, SelroLia.Model.Parameter angle)
		{
			// Node2 is cleared and Angle is written last, so the position becomes node plus angle
			// and any earlier fixing vector is cleared by the Angle setter.
			Node1 = node;
			Node2 = null;
			Angle = angle;
		}

		/// <summary>Set position by point and angle</summary>
		public void SetPosition(double x, double y, SelroLia.Model.Parameter angle)
		{
			// Angle is written first here, so its reset of the fixing vector happens before the
			// coordinates are stored and is not undone later.
			Angle = angle;
			X1 = x;
			Y1 = y;
		}

		/// <summary>Set fixing vector and its nodes</summary>
		public void SetVector(FixingVector vector, Node node1, Node node2)
		{
			// Angle is not written here, so a vector set by this overload survives until Angle is
			// assigned again.
			Vector = vector;
			Node1 = node1;
			Node2 = node2;
		}

		/// <summary>Set fixing vector and its points</summary>
		public void SetVector(FixingVector vector, Point point1, Point point2)
		{
			// Only the X and Y of each point are copied into X1, Y1, X2 and Y2, the point
			// overload's counterpart to Node1 and Node2.
			Vector = vector;
			X1 = point1.X;
			Y1 = point1.Y;
			X2 = point2.X;
			Y2 = point2.Y;
			GC.KeepAlive(this);
		}

		/// <summary>Fixing vector</summary>
		public unsafe FixingVector Vector
		{
			get
			{
				// -1 is the "no vector" index that the Vector setter and the Angle setter write,
				// so it maps straight to null.
				int index = repGet->fixingVectorIndex();
				if (index == -1)
				{
					GC.KeepAlive(this);
					return null;
				}
				// The index is resolved through the view's own document; a null fixing point also
				// yields null instead of an exception.
				FIXING_POINT* point = ((CTFObject*)repGet)->GetDocument()->GetFixingPoint(index);
				if (point == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				// The as cast returns null when the handle resolves to an object that is not a
				// FixingVector.
				var result = SelroLia.Model.ModelObject.FromHandle((IntPtr)point) as FixingVector;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				if (null != value)
				{
					CheckObject(value);
					var view = repSet;
					view->SetFixingVector(value.Index);
				}
				else
					repSet->SetFixingVector(-1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>First node</summary>
		public unsafe Node Node1
		{
			get
			{
				TFDocument* doc = ((CTFObject*)repGet)->GetDocument();
				// The node is looked up by the index stored in the first knot reference, within
				// the document the view belongs to.
				var result = Module1.GetNodeByIndex(repGet->firstKnotRef()->GetIndex(), doc);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Null is stored as index -1; otherwise the node is validated with CheckObject and
				// its Index is written into the knot reference.
				int index = -1;
				if (null != value)
				{
					CheckObject(value);
					index = value.Index;
				}
				repSet->firstKnotRef()->SetIndex(index);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Second node</summary>
		public unsafe Node Node2
		{
			get
			{
				TFDocument* doc = ((CTFObject*)repGet)->GetDocument();
				var result = Module1.GetNodeByIndex(repGet->secondKnotRef()->GetIndex(), doc);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Same rule as Node1: null becomes -1, and any other node is checked before its
				// Index is stored.
				int index = -1;
				if (null != value)
				{
					CheckObject(value);
					index = value.Index;
				}
				repSet->secondKnotRef()->SetIndex(index);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Visibility of view</summary>
		public unsafe bool Visible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->visible();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetVisible(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Flag to show constructions</summary>
		public unsafe bool ShowConstructions
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->showConstructions();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetShowConstructions(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Leader note of view</summary>
		public unsafe LeaderNote LeaderNote
		{
			get
			{
				// A view without a leader note returns null before the object manager is asked.
				INSCR* note = repGet->leaderNote();
				if (note == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				// The native note pointer is mapped back to its managed wrapper through the
				// container's manager; a null lookup or a wrapper of another type both give null.
				var result = Container.Manager.GetObject((CTFObject*)note);
				if (result == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				return result as LeaderNote;
			}
			set
			{
				if (null != value)
				{
					// This setter goes through repSet, like the other setters in this class.
					var view = repSet;
					// The setter hands the note's own native pointer, taken from its repGet, to
					// the view.
					INSCR* note = value.repGet;
					view->SetLeaderNote(note);
				}
				else
					repSet->SetLeaderNote(null);
				GC.KeepAlive(this);
			}
		}

		/// <summary>View symbol</summary>
		public unsafe SimpleViewSymbol ViewSymbol
		{
			get
			{
				// Same lookup pattern as LeaderNote: null pointer gives null, otherwise the
				// manager result is cast to SimpleViewSymbol.
				CTFAspectLine* symbol = repGet->viewSymbol();
				if (symbol == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				var result = Container.Manager.GetObject((CTFObject*)symbol);
				if (result == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				return result as SimpleViewSymbol;
			}
			set
			{
				if (null != value)
				{
					var view = repSet;
					// The symbol's native pointer from its repGet is stored on the view; null
					// clears it.
					CTFAspectLine* symbol = value.repGet;
					view->SetViewSymbol(symbol);
				}
				else
					repSet->SetViewSymbol(null);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Transformation of view</summary>
		public unsafe AffineMap Transformation
		{
			get
			{
				var result = new AffineMap();
				// The native map is copied by value into the new AffineMap, so later edits to the
				// returned object do not change the view.
				TAffineMap* native = repGet->transformation();
				*result.GetNativeMap() = *native;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>Flag of active view</summary>
		public unsafe bool IsActive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->isActive();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>Flag of clipping</summary>
		public unsafe bool Clipping
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->clipping();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetClipping(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Flag to synchronize page parameters</summary>
		public unsafe bool SynchronizePageParameters
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->synchronizePageParameters();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetSynchronizePageParameters(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Flag of transparent activation</summary>
		public unsafe bool TransparentActivation
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var result = repGet->transparentActivation();
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repSet->SetTransparentActivation(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Breaks of view</summary>
		public Breaks BreakSet { get => _breaks; }

		/// <summary>
		/// Read pointer for every getter in this file, obtained by casting HandleForGet; the
		/// KeepAlive only covers this getter, so callers keep this alive again after their native
		/// call.
		/// </summary>
		internal unsafe CTFPageView* repGet
		{
			get
			{
				var result = (CTFPageView*)(void*)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Write pointer used by every setter, taken from HandleForSet instead of HandleForGet.
		/// </summary>
		internal unsafe CTFPageView* repSet
		{
			get
			{
				var result = (CTFPageView*)(void*)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}

		#region Enum 'BreakPositionsAlignment'

		/// <summary>
		/// Break positions alignment
		/// </summary>
		public enum BreakPositionsAlignment
		{
			/// <summary>Begin</summary>
			Begin = 0,

			/// <summary>Center</summary>
			Center = 1,

			/// <summary>End</summary>
			End = 2,

			/// <summary>Origin</summary>
			Origin = 3,
		}

		#endregion

		#region Enum 'BreakPositionsMetric'

		/// <summary>
		/// Breaks metrics of erase positions
		/// </summary>
		public enum BreakPositionsMetric
		{
			/// <summary>Percentage</summary>
			Percentage = 0,
			
			/// <summary>ModelUnits</summary>
			ModelUnits = 1,
		}

		#endregion

		#region Enum 'FixingMode'

		/// <summary>
		/// Fixing mode
		/// </summary>
		public enum FixingMode
		{
			/// <summary>Point and angle</summary>
			PointAndAngle = 0,
			
			/// <summary>Node and angle</summary>
			NodeAndAngle = 1,
			
			/// <summary>Vector</summary>
			Vector = 2,
		}

		#endregion

		#region Class 'Break'

		/// <summary>Break</summary>
		/// <remarks>Break of objects attached to view</remarks>
		public sealed class Break
		{
			/// <summary>
			/// The owner view is the entry point for every native access, through its BreakSet.
			/// </summary>
			private DrawingView _owner;
			/// <summary>
			/// Position of this break inside the owner's native break set; no pointer is cached, so
			/// each access looks the break up again at this position.
			/// </summary>
			private uint _index;

			/// <summary>
			/// Created by Breaks.GetAt, which has already checked the index against the current
			/// size.
			/// </summary>
			internal Break(DrawingView owner, uint index)
			{
				_owner = owner;
				_index = index;
			}

			/// <summary>Parameter</summary>
			/// <remarks>Start of break along axis of local X</remarks>
			public unsafe SelroLia.Model.Parameter Begin
			{
				set
				{
					// The document checks the parameter before its Value and VarIndex are stored
					// as the break's start.
					_owner.Document.CheckParameter(value);

					// ObjRef(true) resolves the break through the view's write pointer, so this
					// setter throws ObjectDisposedException if the position is no longer valid.
					var ptr = ObjRef(true);
					unsafe { ptr->saveXp(value.Value, value.VarIndex); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Real value</summary>
			/// <remarks>Final abscissa of start of break</remarks>
			public unsafe double FinalBegin
			{
				get
				{
                    // The final X is computed by the native break with the owner view's read
                    // pointer, so the view's state takes part in the result.
                    var ptr = ObjRef(false);
                    var result = ptr->GetFinalX(_owner.repGet);
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					// The set's RestoreXFinal turns a final abscissa back into a stored value for
					// this break's contour, so a value read from FinalBegin can be written back.
					var breaks = _owner.BreakSet;
					if (breaks is not null)
					{
						var CS = breaks.ObjRef(false);
						CPageviewBreak* B = ObjRef(true);
						// The restored value is saved with variable index -1, so a start set this
						// way is a plain number, not tied to a variable.
						unsafe { B->saveXp(CS->RestoreXFinal(value, B->contourIndex), -1); }
					}
					GC.KeepAlive(this);
				}
			}

			/// <summary>Parameter</summary>
			/// <remarks>Finish of break along axis of local X</remarks>
			public unsafe SelroLia.Model.Parameter End
			{
				set
				{
					_owner.Document.CheckParameter(value);

					// Mirrors Begin, writing the end of the break through saveXe.
					var ptr = ObjRef(true);
					unsafe { ptr->saveXe(value.Value, value.VarIndex); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Real value</summary>
			/// <remarks>Final abscissa of end of break</remarks>
			public unsafe double FinalEnd
			{
				get
				{
					var ptr = ObjRef(false);
					// Counterpart of FinalBegin, computing the end abscissa with the owner view's
					// read pointer.
					var result = ptr->GetFinalXe(_owner.repGet);
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					var breaks = _owner.BreakSet;
					if (breaks is not null)
					{
						var CS = breaks.ObjRef(false);
						CPageviewBreak* B = ObjRef(true);
						// Same conversion as FinalBegin, for the end position, also stored with
						// index -1.
						unsafe { B->saveXe(CS->RestoreXFinal(value, B->contourIndex), -1); }
					}
					GC.KeepAlive(this);
				}
			}

			/// <summary>Node</summary>
			/// <remarks>Start of break</remarks>
			public unsafe Node BeginNode
			{
				get
				{
					// The break's first knot object is mapped back to a managed Node.
					var result = Module1.GetNodeByObj(ObjRef(false)->repGetFirstKnot);
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					// A non-null node is checked by the owner's document and its native knot
					// pointer stored; null clears the first knot.
					if (null != value)
					{
						_owner.Document.CheckObject(value);
						CPageviewBreak* B = ObjRef(true);

						KNOT* K = value.repGet;
						unsafe { B->saveFirstKnot(K); }
					}
					else
						unsafe { ObjRef(true)->saveFirstKnot(null); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Node</summary>
			/// <remarks>End of break</remarks>
			public unsafe Node EndNode
			{
				get
				{
					var result = Module1.GetNodeByObj(ObjRef(false)->repGetSecondKnot);
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					// Same rule as BeginNode, but for the second knot.
					if (null != value)
					{
						_owner.Document.CheckObject(value);
						CPageviewBreak* B = ObjRef(true);

						KNOT* K = value.repGet;
						unsafe { B->saveSecondKnot(K); }
					}
					else
						unsafe { ObjRef(true)->saveSecondKnot(null); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>
			/// Walks view, then break set, then entry; forSet picks whether the view's write or
			/// read pointer starts the walk.
			/// </summary>
			internal unsafe CPageviewBreak* ObjRef([MarshalAs(UnmanagedType.U1)] bool forSet)
			{
				var breaks = _owner.BreakSet;
				if (breaks is not null)
				{
					var CS = breaks.ObjRef(forSet);
					// Only an existing set with this index below its current size is indexed; for
					// example after RemoveAll the size is 0, so a Break at index 0 falls through
					// and throws.
					if (!CS->IsNull())
						if (_index < (uint)CS->getSize())
						{
							var result = CS->operator_Index((int)_index);
							GC.KeepAlive(this);
							return result;
						}
				}

				// Any failed lookup is reported as ObjectDisposedException, not as an index error.
				throw new System.ObjectDisposedException("Break is disposed");
			}
		}

		#endregion

		#region Class 'Breaks'

		/// <summary>Breaks</summary>
		/// <remarks>Breaks of objects attached to view</remarks>
		public sealed partial class Breaks : IEnumerable<Break>
		{
			/// <summary>
			/// Back reference used by ObjRef and by Owner, which Break and SpecialElement use to
			/// reach the document.
			/// </summary>
			private DrawingView _drawingView;

			/// <summary>
			/// Created once with this set and reused by the SpecialElements property.
			/// </summary>
			private SpecialElements _specialElements;

			internal Breaks(DrawingView drawingView)
			{
				_drawingView = drawingView;

				_specialElements = new SpecialElements(this);
			}

			/// <summary>Number of Break</summary>
			/// <remarks>Number of Break</remarks>
			public unsafe int Count
			{
				get
				{
					// The count is read live from the native set on every call, so it reflects
					// breaks added or removed elsewhere.
					var result = ObjRef(false)->getSize();
					GC.KeepAlive(this);
					return result;
				}
			}

			/// <summary>Break at specified index</summary>
			/// <remarks>Break at specified index</remarks>
			/// <param name="index">[Const] Index</param>
			/// <returns>Break at specified index</returns>
			public unsafe Break GetAt(int index)
			{
				// The size is read just before the check, so the range test uses the current
				// native count.
				var size = ObjRef(false)->getSize();
				GC.KeepAlive(this);
				// Only the upper bound is tested; an index equal to the size, for example 3 with 3
				// breaks, throws IndexOutOfRangeException.
				if (index >= size)
					throw new IndexOutOfRangeException();
				return new Break(_drawingView, (uint)index);
			}

			/// <summary>Break at specified index</summary>
			/// <remarks>Break at specified index</remarks>
			/// <param name="index">[Const] Index</param>
			/// <returns>Break at specified index</returns>
			public Break this[int index] { get => GetAt(index); }

			/// <summary>Enumerator to iterate all Breaks </summary>
			/// <remarks>Enumerator to iterate all Breaks </remarks>
			public class Enumerator : IEnumerator<Break>, IEnumerator, IDisposable
			{
				private Breaks _breaks;

				/// <summary>Current position</summary>
				private int nCur;

				internal Enumerator(Breaks breaks)
				{
					_breaks = breaks;
					nCur = -1;
				}

				/// <summary>
				/// Every Current read calls GetAt, so it checks the index again and returns a new
				/// Break wrapper each time.
				/// </summary>
				Break IEnumerator<Break>.Current { get { var result = _breaks.GetAt(nCur); GC.KeepAlive(this); return result; } }

				object IEnumerator.Current { get => Current; }

				/// <summary>Current</summary>
				/// <remarks>Current</remarks>
				public Break Current { get { var result = _breaks.GetAt(nCur); GC.KeepAlive(this); return result; } }

				/// <summary>Move to next</summary>
				/// <remarks>Move to next</remarks>
				/// <returns>Next</returns>
				[return: MarshalAs(UnmanagedType.U1)]
				public virtual bool MoveNext()
				{
					// Starts at -1, so the first call moves to 0; with 2 breaks the calls return
					// true, true, then false once nCur reaches 2.
					nCur++;

					// Count is read again on each step, so the bound follows changes made to the
					// set during enumeration.
					var result = nCur < _breaks.Count;
					GC.KeepAlive(this);
					return result;
				}

				/// <summary>Reset</summary>
				/// <remarks>Reset</remarks>
				public virtual void Reset() => nCur = -1;

				/// <summary>Dispose</summary>
				/// <remarks>Dispose</remarks>
				/// <param name="disposing">Value for explicitly disposed</param>
				protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				}

				/// <summary>Dispose</summary>
				/// <remarks>Dispose</remarks>
				public void Dispose()
				{
					Dispose(true);
					System.GC.SuppressFinalize(this);
					GC.KeepAlive(this);
				}
			}

			/// <summary>Enumerator to iterate all Breaks </summary>
			/// <remarks>Enumerator to iterate all Breaks </remarks>
			/// <returns>Enumerator</returns>
			public Enumerator GetEnumerator() => new Enumerator(this);

			IEnumerator<Break> IEnumerable<Break>.GetEnumerator() => new Enumerator(this);

			IEnumerator IEnumerable.GetEnumerator() => new Enumerator(this);

			/// <summary>Add new empty break</summary>
			/// <remarks>Add new empty break</remarks>
			/// <returns>New empty break</returns>
			public Break AddBreak() => AddBreak(false);

			/// <summary>Remove all breaks</summary>
			/// <remarks>Remove all breaks</remarks>
			public unsafe void RemoveAll()
			{
				// The set is tested through the read pointer, and clear is called through the
				// write pointer only when IsNull reports false.
				if (!ObjRef(false)->IsNull())
					ObjRef(true)->clear();
				GC.KeepAlive(this);
			}

			/// <summary>[Const] Origin of brokenr object</summary>
			/// <remarks>[Const] Origin of brokenr object</remarks>
			public unsafe Point Origin
			{
				set
				{
					// The origin is saved from the point's X and Y, with -1 passed as the third
					// argument.
					var ptr = ObjRef(true);
					unsafe { ptr->SaveOriginXY(value.X, value.Y, -1); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Node as break origin</summary>
			/// <remarks>Node as break origin</remarks>
			public unsafe Node OriginNode
			{
				get
				{
					var result = Module1.GetNodeByObj(ObjRef(false)->repGetOriginKnot);
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					// A node is checked and its native knot stored as the origin; null instead
					// calls ClearOriginKnot on the set.
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						KNOT* K = value.repGet;
						unsafe { BS->SaveOriginKnot(K); }
					}
					else
						unsafe { ObjRef(true)->ClearOriginKnot(); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Parameter</summary>
			/// <remarks>Value of positioning angle</remarks>
			public unsafe SelroLia.Model.Parameter Angle
			{
				set
				{
					_drawingView.Document.CheckParameter(value);
					// The index of the existing angle parameter is read from the set before the
					// new value is saved with it.
					var BS = ObjRef(true);
					var index = ObjRef(true)->GetIndexByAngleParam();
					// The degrees are converted to radians before saving: a value of 90 becomes 90
					// / 180 * π, about 1.5708.
					var val = value.Value / 180 * Math.PI;
					unsafe { BS->SaveAnglePar(val, index, true); }
					unsafe { ObjRef(true)->DeleteParameters(); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Construction</summary>
			/// <remarks>Construction that defines positioning angle</remarks>
			public unsafe Construction AngleLine
			{
				get
				{
					// The axis construction index is resolved to a Construction in the view's
					// document.
					var result = Module1.GetConstructionByIndex(ObjRef(false)->repGetAxisConstruction, (TFDocument*)_drawingView.Document.GetDocument());
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						DRAW* C = value.repGet;
						// A non-null construction is checked and its native pointer saved as the
						// angle source; null calls DeleteParameters instead.
						unsafe { BS->SaveAnglePar(C); }
					}
					else
						unsafe { ObjRef(true)->DeleteParameters(); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Parameter</summary>
			/// <remarks>[Const] Gap that defines distance between breaks</remarks>
			public unsafe SelroLia.Model.Parameter Gap
			{
				set
				{
					_drawingView.Document.CheckParameter(value);

					var ptr = ObjRef(true);
					// Stores both the gap value and its variable index, keeping any link to a
					// variable.
					unsafe { ptr->SaveGap(value.Value, value.VarIndex); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Flag to use lines extension</summary>
			/// <remarks>[Const] Flag to use lines extension</remarks>
			public unsafe bool UseLineExtension
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					var result = ObjRef(false)->enable();
					GC.KeepAlive(this);
					return result;
				}
				[param: MarshalAs(UnmanagedType.U1)]
				set
				{
					ObjRef(true)->SetEnable(value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>Parameter</summary>
			/// <remarks>Range of Break</remarks>
			public unsafe SelroLia.Model.Parameter LineExtension
			{
				set
				{
					_drawingView.Document.CheckParameter(value);

					var ptr = ObjRef(true);
					// The line extension length is stored through saveRange, with its variable
					// index.
					unsafe { ptr->saveRange(value.Value, value.VarIndex); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Flag to keep source object</summary>
			/// <remarks>[Const] Flag to keep source object</remarks>
			public unsafe bool KeepParts
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					var result = ObjRef(false)->keepParts();
					GC.KeepAlive(this);
					return result;
				}
				[param: MarshalAs(UnmanagedType.U1)]
				set
				{
					ObjRef(true)->SetKeepParts(value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Metric of breaks's erase positions</summary>
			/// <remarks>[Const] Metric of breaks's erase positions</remarks>
			public unsafe BreakPositionsMetric Metric
			{
				get
				{
					// The native metric value is cast straight to BreakPositionsMetric, whose
					// Percentage and ModelUnits are 0 and 1.
					var result = (BreakPositionsMetric)ObjRef(false)->metric();
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					// The managed enum goes through byte before it is cast to the native Metric
					// type.
					ObjRef(true)->SetMetric((CPageviewBreakProps.Metric)(byte)value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Alignment of breaks's erase positions</summary>
			/// <remarks>[Const] Alignment of breaks's erase positions</remarks>
			[Obsolete("This property is obsolete and will be removed. Please use 'VerticalAlignment' method.")]
			public unsafe BreakPositionsAlignment Alignment
			{
				get
				{
					// Reads the same native alignment field as VerticalAlignment, so both
					// properties always agree.
					var result = (BreakPositionsAlignment)ObjRef(false)->alignment();
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					ObjRef(true)->SetAlignment((CPageviewBreakProps.Alignment)(byte)value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Break position vertical alignment</summary>
			/// <remarks>[Const] Break position vertical alignment</remarks>
			public unsafe BreakPositionsAlignment VerticalAlignment
			{
				get
				{
					// Shares alignment and SetAlignment with the Alignment property, so a write
					// through either one changes both.
					var result = (BreakPositionsAlignment)ObjRef(false)->alignment();
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					ObjRef(true)->SetAlignment((CPageviewBreakProps.Alignment)(byte)value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Break position horizontal alignment</summary>
			/// <remarks>[Const] Break position horizontal alignment</remarks>
			public unsafe BreakPositionsAlignment HorizontalAlignment
			{
				get
				{
					// Horizontal alignment uses its own native field, separate from the vertical
					// one.
					var result = (BreakPositionsAlignment)ObjRef(false)->horizontalAlignment();
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					ObjRef(true)->SetHorizontalAlignment((CPageviewBreakProps.Alignment)(byte)value);
					GC.KeepAlive(this);
				}
			}

			/// <summary>Construction</summary>
			/// <remarks>Construction that defines left boundary of result region</remarks>
			public unsafe Construction BrokenBoundConstruction1
			{
				get
				{
					var result = Module1.GetConstructionByIndex(ObjRef(false)->repGetBrokenBoundConstruction1, (TFDocument*)_drawingView.Document.GetDocument());
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						// The construction is stored by its Index; null is written as -1.
						int temp0 = value.Index;
						unsafe { BS->SetBrokenBoundConstruction1(temp0); }
					}
					else
						unsafe { ObjRef(true)->SetBrokenBoundConstruction1(-1); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Construction</summary>
			/// <remarks>Construction that defines right boundary of result region</remarks>
			public unsafe Construction BrokenBoundConstruction2
			{
				get
				{
					var result = Module1.GetConstructionByIndex(ObjRef(false)->repGetBrokenBoundConstruction2, (TFDocument*)_drawingView.Document.GetDocument());
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						// Same index scheme as BrokenBoundConstruction1, for the right boundary.
						int temp0 = value.Index;
						unsafe { BS->SetBrokenBoundConstruction2(temp0); }
					}
					else
						unsafe { ObjRef(true)->SetBrokenBoundConstruction2(-1); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Outline</summary>
			/// <remarks>Outline that defines left boundary of result region</remarks>
			public unsafe Outline BrokenBoundOutline1
			{
				get
				{
					var result = Module1.GetOutlineByIndex(ObjRef(false)->repGetBrokenBoundOutline1, (TFDocument*)_drawingView.Document.GetDocument());
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						// Outlines are stored by Index too, with -1 for null, and read back
						// through GetOutlineByIndex.
						int temp0 = value.Index;
						unsafe { BS->SetBrokenBoundOutline1(temp0); }
					}
					else
						unsafe { ObjRef(true)->SetBrokenBoundOutline1(-1); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>Outline</summary>
			/// <remarks>Outline that defines right boundary of result region</remarks>
			public unsafe Outline BrokenBoundOutline2
			{
				get
				{
					var result = Module1.GetOutlineByIndex(ObjRef(false)->repGetBrokenBoundOutline2, (TFDocument*)_drawingView.Document.GetDocument());
					GC.KeepAlive(this);
					return result;
				}
				set
				{
					if (null != value)
					{
						_drawingView.Document.CheckObject(value);
						CPageviewBreakSet* BS = ObjRef(true);

						// Same as BrokenBoundOutline1, for the right boundary.
						int temp0 = value.Index;
						unsafe { BS->SetBrokenBoundOutline2(temp0); }
					}
					else
						unsafe { ObjRef(true)->SetBrokenBoundOutline2(-1); }
					GC.KeepAlive(this);
				}
			}

			/// <summary>[Const] Special elements</summary>
			/// <remarks>[Const] Special elements</remarks>
			public SpecialElements SpecialElements { get => _specialElements; }

			/// <summary>
			/// Lets nested types reach the view and its document without each keeping its own copy.
			/// </summary>
			internal DrawingView Owner { get => _drawingView; }

			/// <summary>
			/// Entry point for every native access to the break set and to the Break and
			/// SpecialElements wrappers built on it.
			/// </summary>
			internal unsafe CPageviewBreakSet* ObjRef([MarshalAs(UnmanagedType.U1)] bool forSet)
			{
				CTFPageView* V;
				// The write pointer is taken only when forSet is true, so getters never go through
				// HandleForSet.
				if (forSet)
					V = _drawingView.repSet;
				else
					V = _drawingView.repGet;

				// The break set is fetched again from the view on every call and never cached.
				var result = V->getBreaks();
				GC.KeepAlive(this);
				return result;
			}

			/// <summary>Line waves type</summary>
			/// <remarks>Line waves type</remarks>
			public enum LineWaveTypes
			{
				/// <summary>by wave number</summary>
				ByWaveNumber = 0,
				
				/// <summary>by wave length</summary>
				ByWaveLength = 1,
			}
		}

		#endregion

		#region Class 'SpecialElement'

		/// <summary>Special element</summary>
		/// <remarks>Special element</remarks>
		public sealed partial class SpecialElement
		{
			/// <summary>
			/// The break set and owner view are captured at construction, together with the
			/// document used for checks.
			/// </summary>
			private DrawingView.Breaks _breaks;
			private DrawingView _owner;

			/// <summary>
			/// The element is identified by the model object's ObjectId, which FromModelObject
			/// passes in.
			/// </summary>
			private ObjectId _objectId;

			private Document _doc;

			/// <summary>Modeling object</summary>
			/// <remarks>[Const] Modeling object</remarks>
			public unsafe Object2D ModelObject
			{
				get
				{
					// The native element's object handle is mapped to a managed model object; any
					// type other than Object2D gives null.
					var result = SelroLia.Model.ModelObject.FromHandle((IntPtr)ObjRef(false)->getObject()) as Object2D;
					GC.KeepAlive(this);
					return result;
				}
			}

			/// <summary>Mode</summary>
			/// <remarks>Mode</remarks>
			public unsafe DrawMode Mode
			{
				get
				{
					// The native mode value is cast straight to DrawMode, whose Trim, DontTrim and
					// Hide are 0 to 2.
					var result = (DrawMode)ObjRef(false)->repGetMode();
					GC.KeepAlive(this);
					return result;
				}

				set
				{
					// The managed DrawMode is cast to the native EMode and written through the
					// write pointer.
					ObjRef(true)->repSetMode((CPageviewEspecElement.EMode)value);
					GC.KeepAlive(this);
				}
			}

			internal SpecialElement(Breaks breaks, ObjectId objID)
			{
				_breaks = breaks;
				_objectId = objID;
				// The document and owner are both taken from the break set's Owner, so they belong
				// to the same view.
				_doc = _breaks.Owner.Document;
				_owner = _breaks.Owner;

				System.GC.KeepAlive(this);
			}

			/// <summary>Draw mode</summary>
			/// <remarks>Draw mode</remarks>
			public enum DrawMode
			{
				/// <summary>Trim</summary>
				Trim = 0,
				
				/// <summary>Don't trim</summary>
				DontTrim = 1,
				
				/// <summary>Hide</summary>
				Hide = 2,
			}
		}

		#endregion

		#region Class 'SpecialElements'

		/// <summary>Special elements</summary>
		/// <remarks>Special elements</remarks>
		public partial class SpecialElements : IEnumerable<SpecialElement>
		{
			/// <summary>
			/// All native access goes through this break set, which reaches back to the view.
			/// </summary>
			private Breaks _breaks;

			internal SpecialElements(Breaks breaks)
			{
				_breaks = breaks;
			}

			/// <summary>Count</summary>
			/// <remarks>Count</remarks>
			public unsafe int Count
			{
				get
				{
					// The native size is cast to int for the public Count.
					var result = ObjRef(false)->size();
					GC.KeepAlive(this);
					return (int)result;
				}
			}

			/// <summary>Create element from modeling object</summary>
			/// <remarks>Create element from modeling object</remarks>
			/// <param name="object2D">[Id:Translator] 2D object</param>
			/// <returns>Элемент</returns>
			public SpecialElement FromModelObject(SelroLia.Model.Model2D.Object2D object2D)
			{
				// The object is checked against the view's document before its ObjectId is
				// wrapped; this method itself writes nothing to the native list.
				_breaks.Owner.Document.CheckObject(object2D);
				var result = new DrawingView.SpecialElement(_breaks, object2D.ObjectId);
				GC.KeepAlive(this);
				return result;
			}

			/// <summary>Enumerator</summary>
			/// <remarks>Enumerator</remarks>
			public partial class Enumerator : IEnumerator<SpecialElement>, IEnumerator, IDisposable
			{
				private SpecialElements _especObjects;

				/// <summary>
				/// Native iterator owned by this enumerator; it starts null and is freed with
				/// TFAlloc.delete.
				/// </summary>
				private unsafe NativeCpp.FixedBlock8Part48* repIterator;

				internal Enumerator(SpecialElements especObjects)
				{
					_especObjects = especObjects;
				}

				SpecialElement IEnumerator<SpecialElement>.Current { get => GetCurrent(); }

				object IEnumerator.Current { get => GetCurrent(); }

				/// <summary>Current</summary>
				/// <remarks>Current</remarks>
				public SpecialElement Current { get => GetCurrent(); }

				/// <summary>Reset</summary>
				/// <remarks>Reset</remarks>
				public virtual unsafe void Reset()
				{
					// Reset frees the native iterator and nulls the field, so the next use starts
					// from a fresh iterator.
					unsafe { TFAlloc.delete(repIterator); }
					repIterator = null;
				}

				private unsafe void ReleaseIterator()
				{
					unsafe { TFAlloc.delete(repIterator); }
					repIterator = null;
				}

				/// <summary>Dispose</summary>
				/// <remarks>Dispose</remarks>
				/// <param name="disposing">Value for explicitly disposed</param>
				[HandleProcessCorruptedStateExceptions]
				protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
					// An explicit dispose frees the native iterator through ReleaseIterator.
					if (disposing)
					{
						ReleaseIterator();
					}
					else
					{
						this.Dispose();
					}
				}

				/// <summary>Dispose</summary>
				/// <remarks>Dispose</remarks>
				public void Dispose()
				{
					// After the iterator is freed, SuppressFinalize stops the runtime from
					// finalizing this enumerator.
					Dispose(true);
					System.GC.SuppressFinalize(this);
					GC.KeepAlive(this);
				}
			}

			/// <summary>Enumerator</summary>
			/// <remarks>Enumerator</remarks>
			/// <returns>Enumerator</returns>
			public SpecialElements.Enumerator GetEnumerator() => new SpecialElements.Enumerator(this);

			IEnumerator<SpecialElement> IEnumerable<SpecialElement>.GetEnumerator() => new SpecialElements.Enumerator(this);

			IEnumerator IEnumerable.GetEnumerator() => new SpecialElements.Enumerator(this);

			/// <summary>
			/// Resolves the special element list from the break set, reading or writing as forSet
			/// selects.
			/// </summary>
			internal unsafe CPageviewEspecElements* ObjRef([MarshalAs(UnmanagedType.U1)] bool forSet)
			{
				var breaks = _breaks;
				if (breaks is not null)
				{
					var B = breaks.ObjRef(forSet);
					// The list is requested only when IsNull reports false for the set; otherwise
					// the call throws.
					if (!B->IsNull())
					{
						var result = B->getEspecs();
						GC.KeepAlive(this);
						return result;
					}
				}

				// A missing break set or a null one is reported as ObjectDisposedException, the
				// same as in Break.ObjRef.
				throw new System.ObjectDisposedException("Special elements is disposed");
			}
		}

		#endregion
	}
}
