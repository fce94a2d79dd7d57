/*
 * Wraps a native symmetry copy operation and lets callers set its two defining nodes with their
 * coordinates through the write handle.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
	public class SymmetryCopy : CopyOperation
	{
		internal SymmetryCopy(IntPtr Handle) : base(Handle) { }

		public override CopyType CopyType => SelroLia.Model.Model2D.CopyType.SymmetryCopy;

		public unsafe void SetNodes(Node firstNode, double firstX, double firstY, Node secondNode, double secondX, double secondY)
		{
			CheckObject(firstNode);
			CheckObject(secondNode);
			// A null node is sent as -1; otherwise Module1.lsa turns the node's handle into a
			// number. Note that num2 belongs to the first node and goes to Module1.qns, while num
			// belongs to the second and goes to Module1.qnr.
			var num = -1;
			var num2 = -1;
			var repSet = (CTFSymmObj*)(nint)HandleForSet;
			GC.KeepAlive(this);
			if (firstNode != null)
			{
				num2 = Module1.lsa((FlatObject*)firstNode.repGet);
			}
			if (secondNode != null)
			{
				num = Module1.lsa((FlatObject*)secondNode.repGet);
			}
			Module1.qns(repSet, num2, firstX, firstY);
			Module1.qnr(repSet, num, secondX, secondY);
			GC.KeepAlive(this);
		}

		internal unsafe CTFSymmObj* repGet
		{
			get
			{
				var result = (CTFSymmObj*)(nint)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe CTFSymmObj* repSet
		{
			get
			{
				var result = (CTFSymmObj*)(nint)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
