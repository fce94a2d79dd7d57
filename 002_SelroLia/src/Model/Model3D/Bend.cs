/*
 * Wraps a native bend operation so managed code can set its inputs and read its dimensions. Inputs
 * go in through write-only properties: each takes the handle of a face, point or axis wrapper and
 * passes it to a native setter through the HandleForSet pointer. The dimension properties read
 * parameters by fixed ids through the HandleForGet pointer. Both pointer accessors throw when the
 * handle is null, so any access on a wrapper without a handle fails at once.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public partial class Bend : Operation
	{
		public override ObjectType GroupType => ObjectType.Bend;

		/// <summary>
		/// Both accessors reinterpret the wrapper handle as the native bend object and throw
		/// NullReferenceException rather than hand back a null pointer. The read accessor feeds the
		/// parameter properties, and the write accessor feeds the setters.
		/// </summary>
		private unsafe CBendOper* CBendOperGet
		{
			get
			{
				CBendOper* ptr = (CBendOper*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe CBendOper* CBendOperSet
		{
			get
			{
				CBendOper* ptr = (CBendOper*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		/// <summary>
		/// Write-only. The face's referenced object handle goes to the native setter with a fixed
		/// second argument of 0.
		/// </summary>
		public unsafe ModelFace Face
		{
			set
			{
				void* hFace = (void*)value.Reference.HandleForGet;
				CBendOperSet->SetFace((IdentifyElem*)hFace, 0);
			}
		}

		/// <summary>
		/// The point wrapper carries its geometric type and construction method as IntPtr values.
		/// Each is narrowed to int and cast to the native enum; BendAxisPoint2 and BendAxis pass
		/// their values the same way.
		/// </summary>
		public unsafe ModelPoint3D BendAxisPoint1
		{
			set
			{
				IntPtr method = value.Method;
				IntPtr type = value.Type;
				void* point = (void*)value.Reference.HandleForGet;
				CBendOperSet->SetBendAxisPoint1((EGeometricType)(int)(void*)type, (EGeometricMethod)(int)(void*)method, (CTFObject*)point);
			}
		}

		public unsafe ModelPoint3D BendAxisPoint2
		{
			set
			{
				IntPtr method = value.Method;
				IntPtr type = value.Type;
				void* point = (void*)value.Reference.HandleForGet;
				CBendOperSet->SetBendAxisPoint2((EGeometricType)(int)(void*)type, (EGeometricMethod)(int)(void*)method, (CTFObject*)point);
			}
		}

		public unsafe ModelAxis BendAxis
		{
			set
			{
				IntPtr method = value.Method;
				IntPtr type = value.Type;
				void* point = (void*)value.Reference.HandleForGet;
				CBendOperSet->SetBendAxis((EGeometricType)(int)(void*)type, (EGeometricMethod)(int)(void*)method, (CTFObject*)point);
			}
		}

		/// <summary>
		/// Each dimension property asks AuxGetParam for the parameter with a fixed id on the native
		/// bend object, so every access makes a new native call.
		/// </summary>
		public unsafe Parameter Radius => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7507);

		public unsafe Parameter Angle => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7508);

		public unsafe Parameter NLF => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7512);

		public unsafe Parameter Length => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7513);

		public unsafe Parameter LeftOffset => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7514);

		public unsafe Parameter RightOffset => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7515);

		public unsafe Parameter CornerDepth => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7520);

		public unsafe Parameter CornerWidth => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7521);

		public unsafe Parameter Offset => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CBendOperGet, 7523);

		/// <summary>
		/// Write-only. It passes -1 as the first argument and casts OperationType to the native
		/// bend type by numeric value, so the two enums must match value for value.
		/// </summary>
		public unsafe OperationType Type
		{
			set
			{
				CBendOperSet->SetBendType(-1, (CBendOper.BendType)value);
			}
		}

		internal Bend(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
