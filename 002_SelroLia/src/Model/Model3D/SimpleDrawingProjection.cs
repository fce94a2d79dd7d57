/*
 * Exposes a drawing projection's scene contents and line styling over a native view-data
 * structure. Objects enter the scene through one native call whose last flag tells operations from
 * bodies, and a single call with a fixed type mask removes them. Mode queries test bits in a
 * shared flag group, and boolean options are read and written through native pointers. Each line
 * kind (visible, hidden, smooth, axis, thread) exposes some of name, scale, width and color,
 * stored as a type code plus a double and converted to and from Parameter. Reads go through
 * ProjectionGet and writes through ProjectionSet; when either is null, getters return a default
 * and setters do nothing.
 */
using System;
using ATL;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Derived projections add their own scene-building rules on top of this class. The three
	/// constructors only forward to Projection: one wraps an existing handle, and two create a new
	/// projection on a document, optionally on a given page.
	/// </summary>
	public class SimpleDrawingProjection : Projection
	{
		internal SimpleDrawingProjection(IntPtr Handle)
			: base(Handle)
		{
		}

		public SimpleDrawingProjection(Document document, Page page)
			: base(document, page)
		{
		}

		public SimpleDrawingProjection(Document document)
			: base(document)
		{
		}

		/// <summary>
		/// Adds an operation to the scene with the last flag false, which is the only difference
		/// from AddBody. A missing projection, a null operation or an operation without a handle
		/// makes the call do nothing. Nothing is reported back, so callers cannot tell whether the
		/// object was added.
		/// </summary>
		public unsafe void AddOperation(Operation oper)
		{
			CViewData* projectionSet = ProjectionSet;
			if (projectionSet != null && oper != null)
			{
				Operation3DBase* hObj = (Operation3DBase*)(void*)oper.HandleForGet;
				if (hObj != null)
				{
					NativeMethods.KeAddSceneObjectClient(projectionSet, (SelScnObj*)hObj, false);
				}
			}
		}

		/// <summary>
		/// Follows the same path as AddOperation but passes true as the last flag.
		/// ElementProjection declares its own AddBody with the identical call.
		/// </summary>
		public unsafe void AddBody(Operation operation)
		{
			CViewData* projectionSet = ProjectionSet;
			if (projectionSet != null && operation != null)
			{
				Operation3DBase* hObj = (Operation3DBase*)(void*)operation.HandleForGet;
				if (hObj != null)
				{
					NativeMethods.KeAddSceneObjectClient(projectionSet, (SelScnObj*)hObj, true);
				}
			}
		}

		/// <summary>
		/// Removes scene elements in one native call using a single fixed element-type mask rather
		/// than going through objects one by one. ElementProjection.RemoveAllObjects relies on this
		/// method. Nothing happens when the projection handle is null.
		/// </summary>
		public unsafe void RemoveAllOperations()
		{
			CViewData* projectionSet = ProjectionSet;
			if (projectionSet != null)
			{
				NativeMethods.KeRemoveSceneElementsClient(projectionSet, (TProjectionsElementsType)7864311L);
			}
		}

		/// <summary>
		/// Returns DrawEdge only when two bits of flag group 6609 are both set: the high bit it
		/// shares with GetOutlineMode, and bit 16. For example, flags holding 268435456 and 16 give
		/// DrawEdge here while GetOutlineMode still returns AllVisible, because bit 32 is clear.
		/// With only bit 16 set, the result is AllVisible.
		/// </summary>
		public unsafe ProjectionClass GetEdgeMode()
		{
			CViewData* projectionGet = ProjectionGet;
			if (projectionGet != null && NativeMethods.IsFlagSet((CTFObject*)projectionGet, (ParentType)6609, 268435456u) && NativeMethods.IsFlagSet((CTFObject*)projectionGet, (ParentType)6609, 16u))
			{
				return ProjectionClass.DrawEdge;
			}
			// This is also the result when no projection handle exists, so AllVisible cannot tell
			// an unset mode from a missing projection.
			return ProjectionClass.AllVisible;
		}

		/// <summary>
		/// Mirrors GetEdgeMode but tests bit 32 instead of 16. Because the two methods share the
		/// high bit, both can report their non-default mode at the same time.
		/// </summary>
		public unsafe ProjectionClass GetOutlineMode()
		{
			CViewData* projectionGet = ProjectionGet;
			if (projectionGet != null && NativeMethods.IsFlagSet((CTFObject*)projectionGet, (ParentType)6609, 268435456u) && NativeMethods.IsFlagSet((CTFObject*)projectionGet, (ParentType)6609, 32u))
			{
				return ProjectionClass.DrawOutlines;
			}
			return ProjectionClass.AllVisible;
		}

		/// <summary>
		/// Reads and writes a boolean stored in the native view data through a pointer, so a change
		/// reaches the native object with no separate save step. The getter reads the raw byte, so
		/// any nonzero byte counts as true, not only 1. A missing projection reads as false and
		/// makes the setter do nothing.
		/// </summary>
		public unsafe bool AxisCreate
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return *(byte*)NativeMethods.GetAxisCreatePtr(projectionGet) != 0;
				}
				return false;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null)
				{
					*NativeMethods.GetAxisCreatePtr(projectionSet) = value;
				}
			}
		}

		/// <summary>
		/// Uses the same pointer-based pattern as AxisCreate, for the thread-creation option.
		/// </summary>
		public unsafe bool CreateThreads
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return *(byte*)NativeMethods.GetCreateThreadsPtr(projectionGet) != 0;
				}
				return false;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null)
				{
					*NativeMethods.GetCreateThreadsPtr(projectionSet) = value;
				}
			}
		}

		/// <summary>
		/// Uses the same pointer-based pattern as AxisCreate, for the hidden-line option.
		/// </summary>
		public unsafe bool CreateHidden
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return *(byte*)NativeMethods.GetCreateHiddenPtr(projectionGet) != 0;
				}
				return false;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null)
				{
					*NativeMethods.GetCreateHiddenPtr(projectionSet) = value;
				}
			}
		}

		/// <summary>
		/// Uses the same pointer-based pattern as AxisCreate, for the tangent-edge option.
		/// </summary>
		public unsafe bool CreateTangentEdges
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return *(byte*)NativeMethods.GetCreateTangentEdgesPtr(projectionGet) != 0;
				}
				return false;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null)
				{
					*NativeMethods.GetCreateTangentEdgesPtr(projectionSet) = value;
				}
			}
		}

		/// <summary>
		/// Read-only. The line style name is copied out of a native character buffer into a new
		/// managed string, so later changes to the buffer do not alter a string already returned. A
		/// missing projection gives an empty string, not null.
		/// </summary>
		public unsafe string VisibleLineName
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return new string(NativeMethods.ConvertCharArrayToMutableSBString((ch*)NativeMethods.GetVisLinNamePtr(projectionGet)));
				}
				return "";
			}
		}

		/// <summary>
		/// Scale, width and color are stored natively as a short type code plus a double value.
		/// This property converts between that pair and a Parameter.
		/// </summary>
		public unsafe Parameter VisibleLineScale
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short visLinScaleValueType;
					// The value and its type code are read as a pair because
					// GetParameterFromFunctionIndex needs both to rebuild the Parameter. The
					// getter returns null when the projection handle is missing.
					double visLinScaleValue = *NativeMethods.GetVisLinScaleValuePtr(projectionGet);
					visLinScaleValueType = *NativeMethods.GetVisLinScaleValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(visLinScaleValueType, visLinScaleValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				// A null value is ignored rather than clearing the stored scale, so the previous
				// type and value stay in place.
				if (projectionSet != null && value != null)
				{
					short* visLinScaleValueType;
					double* visLinScaleValue = NativeMethods.GetVisLinScaleValuePtr(projectionSet);
					visLinScaleValueType = NativeMethods.GetVisLinScaleValueTypePtr(projectionSet);
					// Pointers into the native storage are passed to the helper instead of local
					// copies, so whatever it writes goes straight into the projection.
					GetFunctionIndexAndValueFromParameter(value, visLinScaleValueType, visLinScaleValue);
				}
			}
		}

		/// <summary>
		/// Uses the same stored type-and-value pair as VisibleLineScale, for the visible line
		/// width. A null value leaves the width unchanged.
		/// </summary>
		public unsafe Parameter VisibleLineWidth
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short visLinWidthValueType;
					double visLinWidthValue = *NativeMethods.GetVisLinWidthValuePtr(projectionGet);
					visLinWidthValueType = *NativeMethods.GetVisLinWidthValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(visLinWidthValueType, visLinWidthValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* visLinWidthValueType;
					double* visLinWidthValue = NativeMethods.GetVisLinWidthValuePtr(projectionSet);
					visLinWidthValueType = NativeMethods.GetVisLinWidthValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, visLinWidthValueType, visLinWidthValue);
				}
			}
		}

		/// <summary>
		/// Read-only. Colors can be read as a Parameter, but there is no setter, so they cannot be
		/// changed through this class.
		/// </summary>
		public unsafe Parameter VisibleLineColor
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short visLinColValueType;
					double visLinColValue = *NativeMethods.GetVisLinColValuePtr(projectionGet);
					visLinColValueType = *NativeMethods.GetVisLinColValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(visLinColValueType, visLinColValue);
				}
				return null;
			}
		}

		/// <summary>
		/// Hidden lines expose only width and color here, with no name or scale property. The
		/// setter follows the VisibleLineScale pattern.
		/// </summary>
		public unsafe Parameter HiddenLineWidth
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short hidLinWidthValueType;
					double hidLinWidthValue = *NativeMethods.GetHidLinWidthValuePtr(projectionGet);
					hidLinWidthValueType = *NativeMethods.GetHidLinWidthValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(hidLinWidthValueType, hidLinWidthValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* hidLinWidthValueType;
					double* hidLinWidthValue = NativeMethods.GetHidLinWidthValuePtr(projectionSet);
					hidLinWidthValueType = NativeMethods.GetHidLinWidthValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, hidLinWidthValueType, hidLinWidthValue);
				}
			}
		}

		/// <summary>
		/// Read-only, like the other color properties.
		/// </summary>
		public unsafe Parameter HiddenLineColor
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short hidLinColValueType;
					double hidLinColValue = *NativeMethods.GetHidLinColValuePtr(projectionGet);
					hidLinColValueType = *NativeMethods.GetHidLinColValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(hidLinColValueType, hidLinColValue);
				}
				return null;
			}
		}

		/// <summary>
		/// The smooth-edge line name, read the same way as VisibleLineName; it is empty when no
		/// projection handle exists.
		/// </summary>
		public unsafe string SmoothLineName
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return new string(NativeMethods.ConvertCharArrayToMutableSBString((ch*)NativeMethods.GetSmoothEdgeLinNamePtr(projectionGet)));
				}
				return "";
			}
		}

		/// <summary>
		/// Smooth-edge scale, with the same type-code-plus-value storage and null handling as
		/// VisibleLineScale.
		/// </summary>
		public unsafe Parameter SmoothLineScale
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short smoothEdgeLinScaleValueType;
					double smoothEdgeLinScaleValue = *NativeMethods.GetSmoothEdgeLinScaleValuePtr(projectionGet);
					smoothEdgeLinScaleValueType = *NativeMethods.GetSmoothEdgeLinScaleValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(smoothEdgeLinScaleValueType, smoothEdgeLinScaleValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* smoothEdgeLinScaleValueType;
					double* smoothEdgeLinScaleValue = NativeMethods.GetSmoothEdgeLinScaleValuePtr(projectionSet);
					smoothEdgeLinScaleValueType = NativeMethods.GetSmoothEdgeLinScaleValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, smoothEdgeLinScaleValueType, smoothEdgeLinScaleValue);
				}
			}
		}

		/// <summary>
		/// Smooth-edge width; the setter ignores a null value.
		/// </summary>
		public unsafe Parameter SmoothLineWidth
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short smoothEdgeLinWidthValueType;
					double smoothEdgeLinWidthValue = *NativeMethods.GetSmoothEdgeLinWidthValuePtr(projectionGet);
					smoothEdgeLinWidthValueType = *NativeMethods.GetSmoothEdgeLinWidthValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(smoothEdgeLinWidthValueType, smoothEdgeLinWidthValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* smoothEdgeLinWidthValueType;
					double* smoothEdgeLinWidthValue = NativeMethods.GetSmoothEdgeLinWidthValuePtr(projectionSet);
					smoothEdgeLinWidthValueType = NativeMethods.GetSmoothEdgeLinWidthValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, smoothEdgeLinWidthValueType, smoothEdgeLinWidthValue);
				}
			}
		}

		public unsafe Parameter SmoothLineColor
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short smoothEdgeLinColValueType;
					double smoothEdgeLinColValue = *NativeMethods.GetSmoothEdgeLinColValuePtr(projectionGet);
					smoothEdgeLinColValueType = *NativeMethods.GetSmoothEdgeLinColValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(smoothEdgeLinColValueType, smoothEdgeLinColValue);
				}
				return null;
			}
		}

		/// <summary>
		/// The axis-line name, copied out the same way as VisibleLineName.
		/// </summary>
		public unsafe string AxisLineName
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return new string(NativeMethods.ConvertCharArrayToMutableSBString((ch*)NativeMethods.GetAxisLinNamePtr(projectionGet)));
				}
				return "";
			}
		}

		/// <summary>
		/// Axis-line scale, following the VisibleLineScale storage pattern.
		/// </summary>
		public unsafe Parameter AxisLineScale
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short axisLinScaleValueType;
					double axisLinScaleValue = *NativeMethods.GetAxisLinScaleValuePtr(projectionGet);
					axisLinScaleValueType = *NativeMethods.GetAxisLinScaleValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(axisLinScaleValueType, axisLinScaleValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* axisLinScaleValueType;
					double* axisLinScaleValue = NativeMethods.GetAxisLinScaleValuePtr(projectionSet);
					axisLinScaleValueType = NativeMethods.GetAxisLinScaleValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, axisLinScaleValueType, axisLinScaleValue);
				}
			}
		}

		public unsafe Parameter AxisLineWidth
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short axisLinWidthValueType;
					double axisLinWidthValue = *NativeMethods.GetAxisLinWidthValuePtr(projectionGet);
					axisLinWidthValueType = *NativeMethods.GetAxisLinWidthValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(axisLinWidthValueType, axisLinWidthValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* axisLinWidthValueType;
					double* axisLinWidthValue = NativeMethods.GetAxisLinWidthValuePtr(projectionSet);
					axisLinWidthValueType = NativeMethods.GetAxisLinWidthValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, axisLinWidthValueType, axisLinWidthValue);
				}
			}
		}

		/// <summary>
		/// Read-only axis-line color.
		/// </summary>
		public unsafe Parameter AxisLineColor
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short axisLinColValueType;
					double axisLinColValue = *NativeMethods.GetAxisLinColValuePtr(projectionGet);
					axisLinColValueType = *NativeMethods.GetAxisLinColValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(axisLinColValueType, axisLinColValue);
				}
				return null;
			}
		}

		/// <summary>
		/// The thread-line name, copied out the same way as VisibleLineName; it is empty when no
		/// projection exists.
		/// </summary>
		public unsafe string ThreadLineName
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					return new string(NativeMethods.ConvertCharArrayToMutableSBString((ch*)NativeMethods.GetThreadLinNamePtr(projectionGet)));
				}
				return "";
			}
		}

		/// <summary>
		/// Thread-line scale. Reading without a projection gives null, and writing without one does
		/// nothing.
		/// </summary>
		public unsafe Parameter ThreadLineScale
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short threadLinScaleValueType;
					double threadLinScaleValue = *NativeMethods.GetThreadLinScaleValuePtr(projectionGet);
					threadLinScaleValueType = *NativeMethods.GetThreadLinScaleValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(threadLinScaleValueType, threadLinScaleValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* threadLinScaleValueType;
					double* threadLinScaleValue = NativeMethods.GetThreadLinScaleValuePtr(projectionSet);
					threadLinScaleValueType = NativeMethods.GetThreadLinScaleValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, threadLinScaleValueType, threadLinScaleValue);
				}
			}
		}

		/// <summary>
		/// Thread-line width, following the same pattern; the setter ignores a null value.
		/// </summary>
		public unsafe Parameter ThreadLineWidth
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short threadLinWidthValueType;
					double threadLinWidthValue = *NativeMethods.GetThreadLinWidthValuePtr(projectionGet);
					threadLinWidthValueType = *NativeMethods.GetThreadLinWidthValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(threadLinWidthValueType, threadLinWidthValue);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				if (projectionSet != null && value != null)
				{
					short* threadLinWidthValueType;
					double* threadLinWidthValue = NativeMethods.GetThreadLinWidthValuePtr(projectionSet);
					threadLinWidthValueType = NativeMethods.GetThreadLinWidthValueTypePtr(projectionSet);
					GetFunctionIndexAndValueFromParameter(value, threadLinWidthValueType, threadLinWidthValue);
				}
			}
		}

		/// <summary>
		/// Read-only thread-line color. It is the last of the five line kinds, and each of them
		/// exposes color only for reading.
		/// </summary>
		public unsafe Parameter ThreadLineColor
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				if (projectionGet != null)
				{
					short threadLinColValueType;
					double threadLinColValue = *NativeMethods.GetThreadLinColValuePtr(projectionGet);
					threadLinColValueType = *NativeMethods.GetThreadLinColValueTypePtr(projectionGet);
					return GetParameterFromFunctionIndex(threadLinColValueType, threadLinColValue);
				}
				return null;
			}
		}
	}
}
