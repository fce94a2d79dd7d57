/*
 * Wraps a native linear-array copy operation, reporting CopyType.LinearArray and exposing its read
 * and write handles cast to CTFLinearArrayObj*, each followed by GC.KeepAlive.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
	public class LinearArray : CopyOperation
	{
		public enum EditVariableType
		{
			ByCopyNumber,
			ByLength
		}

		internal LinearArray(IntPtr Handle) : base(Handle) { }

		public override CopyType CopyType => SelroLia.Model.Model2D.CopyType.LinearArray;

		internal unsafe CTFLinearArrayObj* repGet
		{
			get
			{
				var result = (CTFLinearArrayObj*)(nint)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe CTFLinearArrayObj* repSet
		{
			get
			{
				var result = (CTFLinearArrayObj*)(nint)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
