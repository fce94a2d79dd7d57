using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// 3D fragment: a model inserted from another file, with its variables and associative parameters.
	/// </summary>
	unsafe public partial class Fragment3D : Operation
	{
		internal Fragment3D(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		internal Fragment3D(Document document)
			: base(document)
		{
		}

		public override ObjectType GroupType => ObjectType.Fragment3D;

		/// <summary>
		/// The fragment's external variables with their values.
		/// </summary>
		public ICollection<FragmentVariableValue> GetVariables()
		{
			var result = new List<FragmentVariableValue>();
			foreach (var variable in NativeMethods.Fragment3DGetVariables((CTFObject*)HandleForGet))
				result.Add(new FragmentVariableValue((IParameterOwner*)HandleForGet, variable.Key, variable.Value, true));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The associative parameters of the fragment for editing, or null when it has none (or,
		/// with create, a new empty set).
		/// </summary>
		public UDF EditAssocParams([MarshalAs(UnmanagedType.U1)] bool create)
		{
			UDF udf = NativeMethods.Fragment3DGetUDF((CTFObject*)HandleForGet);
			if (udf == null && create)
				NativeMethods.Fragment3DSetUDF((CTFObject*)HandleForSet, udf = new UDF());
			return udf;
		}

		/// <summary>
		/// Ends the editing of the associative parameters.
		/// </summary>
		public void ClearUDF()
		{
			NativeMethods.Fragment3DSetUDF((CTFObject*)HandleForSet, null);
		}
	}

	/// <summary>
	/// Fragment kept inside the document (the end fittings of a pipe).
	/// </summary>
	unsafe public partial class InternalFragment3D : Fragment3D
	{
		internal InternalFragment3D(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		internal InternalFragment3D(Document document)
			: base(document)
		{
		}

		/// <summary>
		/// The names of the fragment's coordinate systems by which it can be fixed.
		/// </summary>
		public ICollection<string> GetElevableLCS()
		{
			return NativeMethods.Fragment3DGetLCSNames((CTFObject*)HandleForGet);
		}

		/// <summary>
		/// The name of the coordinate system the fragment is fixed by when none is named.
		/// </summary>
		public string GetDefaultLCS()
		{
			return NativeMethods.Fragment3DGetDefaultLCS((CTFObject*)HandleForGet);
		}

		/// <summary>
		/// Fixes the fragment by its named coordinate system on the target coordinate system.
		/// </summary>
		public void FixByFragmentLCS(string name, LCS target)
		{
			NativeMethods.Fragment3DFixByLCS((CTFObject*)HandleForSet, name, target == null ? null : (CTFObject*)target.HandleForGet);
		}
	}

	/// <summary>
	/// The associative parameters of a fragment (user-defined feature): a dictionary of parameters.
	/// </summary>
	public partial class UDF
	{
		private readonly ParameterDictionary m_root = new ParameterDictionary();

		public ParameterDictionary Root => m_root;

		public class BaseParameter
		{
		}

		/// <summary>
		/// A parameter whose value is a model object (a path, a node, a plane).
		/// </summary>
		public class ModelParameter : BaseParameter
		{
			public ModelObject Value { get; set; }
		}

		public class ParameterDictionary : List<BaseParameter>
		{
			/// <summary>
			/// Rewinds the dictionary before it is enumerated; a list always starts at its first item.
			/// </summary>
			public void Reset()
			{
			}
		}
	}
}
