/*
 * Wraps a native revolve-array copy operation, reporting CopyType.RevolveArray and exposing its
 * read and write handles cast to CTFRevolveArrayObj*, each followed by GC.KeepAlive.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
	public class RevolveArray : CopyOperation
	{
		internal RevolveArray(IntPtr Handle) : base(Handle) { }

		public override CopyType CopyType => SelroLia.Model.Model2D.CopyType.RevolveArray;

		internal unsafe CTFRevolveArrayObj* repGet
		{
			get
			{
				var result = (CTFRevolveArrayObj*)(nint)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe CTFRevolveArrayObj* repSet
		{
			get
			{
				var result = (CTFRevolveArrayObj*)(nint)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
