/*
 * Wraps a native move-copy operation, reporting CopyType.MoveCopy and exposing its read and write
 * handles cast to CTFMoveObj*, each followed by GC.KeepAlive.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
	public class MoveCopy : CopyOperation
	{
		internal MoveCopy(IntPtr Handle) : base(Handle) { }

		public override CopyType CopyType => SelroLia.Model.Model2D.CopyType.MoveCopy;

		internal unsafe CTFMoveObj* repGet
		{
			get
			{
				var result = (CTFMoveObj*)(nint)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe CTFMoveObj* repSet
		{
			get
			{
				var result = (CTFMoveObj*)(nint)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
