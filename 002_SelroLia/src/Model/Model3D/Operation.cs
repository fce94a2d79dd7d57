/*
 * Managed wrappers for native cut, copy and mirror operations. Each class reinterprets the
 * inherited handle as its own native type, reading through the Get handle and writing through the
 * Set handle. Several boolean properties are stored inverted on the native side, so each getter
 * and setter negates the value to keep the managed meaning. The "2" variants expose collections
 * that are built fresh on every access instead of being cached.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public unsafe class CutOperation : Operation
	{
		private Model3D.Geometry.SheetsArray m_pSheets;

		internal CutOperation(IntPtr Handle) : base(Handle, false) { }

		public Operation Operation
		{
			get
			{
				var pOperation = CutOper_GetOper(CutOperGet);
				if (pOperation != null)
					return ModelObject.FromHandle((IntPtr)pOperation) as Operation;
				return null;
			}
			set { CutOper_SetOper(CutOperSet, value == null ? null : (Operation3DBase*)value.HandleForGet); }
		}

		/// <summary>
		/// Created once on first access and cached in `m_pSheets`.
		/// </summary>
		public Model3D.Geometry.SheetsArray Sheets
		{
			get
			{
				if (m_pSheets == null)
				{
					IntPtr p = new IntPtr(10304);
					m_pSheets = new Model3D.Geometry.SheetsArray(this, p);
				}
				return m_pSheets;
			}
		}

		public Section3D Section
		{
			get
			{
				// Only the first section, index 0, is exposed.
				var p = CutOper_GetSect(CutOperGet, 0);
				if (p != null)
					return ModelObject.FromHandle((IntPtr)p) as Section3D;
				return null;
			}
			set
			{
				// Any existing sections are cleared before the new one is set, so at most one
				// section remains. A null value changes nothing.
				if (value != null)
				{
					if (CutOper_GetSectCount(CutOperGet) != 0)
						CutOper_ClearSect(CutOperSet);
					CutOper_SetSect(CutOperSet, (Section*)value.HandleForGet);
				}
			}
		}

		public Workplane Workplane
		{
			get
			{
				// A zero or negative plane count returns null without asking for plane 0.
				if (CutOper_GetPlaneCount(CutOperGet) <= 0)
					return null;
				var p = CutOper_GetPlane(CutOperGet, 0);
				if (p != null)
					return ModelObject.FromHandle((IntPtr)p) as Workplane;
				return null;
			}
			set
			{
				if (value != null)
				{
					if (CutOper_GetPlaneCount(CutOperGet) != 0)
						CutOper_ClearPlane(CutOperSet);
					CutOper_SetPlane(CutOperSet, (EuclideanWorkplane*)value.HandleForGet);
				}
				else
				{
					CutOper_SetOper(CutOperSet, null);
				}
			}
		}

		/// <summary>
		/// Writes the same value and variable index to every native parameter. With no parameters
		/// the loop does nothing.
		/// </summary>
		public Parameter Offset
		{
			set
			{
				var pOper = CutOperSet;
				for (int i = 0; i < CutOper_GetParamsCount(pOper); i++)
					CutOper_SetOffset(pOper, i, value.Value, value.VarIndexShort, true);
			}
		}

		public bool Orientation
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				// The native direction is stored negated: a stored false reads as true. With no
				// parameters the result is false.
				if (CutOper_GetParamsCount(CutOperGet) != 0)
					return !CutOper_GetDirection(CutOperGet, 0);
				return false;
			}
			set
			{
				var pOper = CutOperSet;
				// Stores the inverse of `value` on every parameter. For example, setting true
				// writes false to each one.
				for (int i = 0; i < CutOper_GetParamsCount(pOper); i++)
					CutOper_SetDirection(pOper, i, !value);
			}
		}

		public override ObjectType GroupType => ObjectType.CutOperation;

		private protected CutOper* CutOperGet
		{
			get { return (CutOper*)HandleForGet; }
		}

		private protected CutOper* CutOperSet
		{
			get { return (CutOper*)HandleForSet; }
		}
	}

	public unsafe class CopyBaseOperation : Operation
	{
		public bool IsMove
		{
			// Stored inverted: setting `IsMove` to true writes false natively, and the getter
			// negates it back.
			set { CloneOper_SetIsMove(CloneOperationSet, !value, true); }
			[return: MarshalAs(UnmanagedType.I1)]
			get { return !CloneOper_GetIsMove(CloneOperationGet); }
		}

		public bool AttributesFromSource
		{
			set
			{
				// True selects the source's visual properties and false selects the target's. The
				// getter returns the negation of the native flag.
				if (value)
					Obj3d_SetSourceVisual((Operation3DBase*)CloneOperationSet, SourceVisualProperty.evSource);
				else
					Obj3d_SetSourceVisual((Operation3DBase*)CloneOperationSet, SourceVisualProperty.evTarget);
			}
			[return: MarshalAs(UnmanagedType.I1)]
			get { return !Obj3d_GetSourceVisual((Operation3DBase*)CloneOperationGet); }
		}

		internal CopyBaseOperation([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		/// <summary>
		/// Throws when the handle is null, so callers never dereference a null native pointer.
		/// </summary>
		internal CloneOperation* CloneOperationGet
		{
			get
			{
				var p = (CloneOperation*)HandleForGet;
				if (p == null)
					throw new NullReferenceException();
				return p;
			}
		}

		internal CloneOperation* CloneOperationSet
		{
			get
			{
				var p = (CloneOperation*)HandleForSet;
				if (p == null)
					throw new NullReferenceException();
				return p;
			}
		}
	}

	public unsafe class CopyOperation : CopyBaseOperation
	{
		internal CopyOperation([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		public LCS SourceLCS
		{
			set
			{
				// A null LCS is passed on as a null pointer, which clears the link.
				CTFTransfObj_SetFromLCSystem2Dto3D((CTFTransfObj*)CloneOperationSet,
					value == null ? null : (LCSystem2Dto3D*)value.HandleForGet, false);
			}
			get
			{
				var p = CTFTransfObj_GetFromLCSystem2Dto3D((CTFTransfObj*)CloneOperationGet);

				return ModelObject.FromHandle((IntPtr)p) as LCS;
			}
		}

		public LCS TargetLCS
		{
			set
			{
				CTFTransfObj_SetToLCSystem2Dto3D
					((CTFTransfObj*)CloneOperationSet, value == null ? null : (LCSystem2Dto3D*)value.HandleForGet, false);
			}
			get
			{
				var p = CTFTransfObj_GetToLCSystem2Dto3D((CTFTransfObj*)CloneOperationGet);

				return ModelObject.FromHandle((IntPtr)p) as LCS;
			}
		}

		public override ObjectType GroupType => ObjectType.CopyOperation;
	}

	public unsafe class SymmetryOperation : CopyBaseOperation
	{
		internal SymmetryOperation([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		public Model3D.Geometry.ModelPlane Plane
		{
			set
			{
				// A null plane sends `evUnknown` with a null object. Otherwise the plane's
				// reference handle and method are sent.
				var method = value == null ? EGeometricMethod.evUnknown : (EGeometricMethod)(int)value.Method;
				var pObj = value == null ? null : (SelScnObj*)value.Reference.HandleForGet;
				ReflectOper_SetPlane((CTFTransfObj*)ReflectOperationSet, pObj, method);
			}
		}

		public override ObjectType GroupType => ObjectType.SymmetryOperation;

		ReflectOperation* ReflectOperationGet
		{
			get
			{
				var p = (ReflectOperation*)HandleForGet;
				if (p == null)
					throw new NullReferenceException();
				return p;
			}
		}

		ReflectOperation* ReflectOperationSet
		{
			get
			{
				var p = (ReflectOperation*)HandleForSet;
				if (p == null)
					throw new NullReferenceException();
				return p;
			}
		}
	}

	/// <summary>
	/// Every collection property builds a new wrapper on each access, so two reads return different
	/// instances.
	/// </summary>
	public class CopyBaseOperation2 : Operation
	{
		public OperationCollection Operations => new OperationCollection(this);
		public ConstructionCollection Constructions => new ConstructionCollection(this);

		public FacesArray Faces
		{
			get
			{
				IntPtr p = new IntPtr(13129);
				return new FacesArray(this, p);
			}
		}

		public EdgesArray Edges
		{
			get
			{
				IntPtr p = new IntPtr(13129);
				return new EdgesArray(this, p);
			}
		}

		public LoopsArray Loops
		{
			get
			{
				IntPtr p = new IntPtr(13129);
				return new LoopsArray(this, p);
			}
		}

		internal CopyBaseOperation2([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}
	}

	public class CopyOperation2 : CopyBaseOperation2
	{
		internal CopyOperation2([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		public override ObjectType GroupType => ObjectType.CopyOperation2;
	}

	public class SymmetryOperation2 : CopyBaseOperation2
	{
		internal SymmetryOperation2([In] IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		public override ObjectType GroupType => ObjectType.SymmetryOperation2;
	}
}
