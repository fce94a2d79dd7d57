using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model3D.Geometry
{
	public abstract partial class BaseBody
	{
		/// <summary>
		/// The kernel body handle this object holds.
		/// </summary>
		internal int GetNativeHandle()
		{
			return _pkBody;
		}

		/// <summary>
		/// Checks the body with the kernel; each fault found is one result with its state and position.
		/// </summary>
		public unsafe ICollection<CheckResult> Check()
		{
			var results = new List<CheckResult>();
			foreach (var fault in __Interop.Global.TFGCheckBody(GetNativeHandle()))
				results.Add(new CheckResult(fault.Key, fault.Value));
			return results;
		}

		/// <summary>
		/// Converts the body into a body of the given RGK session.
		/// </summary>
		public unsafe ConvertToRGKResult ConvertToRGK(Document document, IntPtr rgkSession, ConvertToRGKOptions options)
		{
			int errorCode;
			IntPtr body = __Interop.Global.TFGConvertToRGK(document.Handle, rgkSession, GetNativeHandle(), options.Copy, out errorCode);
			return new ConvertToRGKResult(body, errorCode);
		}

		/// <summary>
		/// Explicit disposal releases the kernel body at once.
		/// </summary>
		private void Free2()
		{
			Free();
		}
	}

	public partial class Body
	{
		/// <summary>
		/// The body still exists in the kernel.
		/// </summary>
		public bool Existence => __Interop.Global.TFGBodyExists(BodyHandle);
	}

	public partial class ModelBody
	{
		private ModelBodies m_Bodies;

		internal override unsafe GeometricBody* GetNativeBody()
		{
			return NativeMethods.GetObjectBody((CTFObject*)m_Bodies.Reference.HandleForGet, m_Index);
		}
	}

	public partial class ClashTopolResultItem
	{
		internal ClashTopolResultItem(BaseBody.TypeOfClash type, BaseTopol target, BaseTopol tool)
			: base(type)
		{
			this.target = target;
			this.tool = tool;
		}
	}

	public partial class ClashBodyResultItem
	{
		internal ClashBodyResultItem(BaseBody.TypeOfClash type, BaseBody target, BaseBody tool)
			: base(type)
		{
			this.target = target;
			this.tool = tool;
		}
	}
}
