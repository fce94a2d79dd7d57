/*
 * Simple view symbol wrapper whose single native point can be set either from two Parameter values
 * or from a node. A getter resolves the node back from its native index.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class SimpleViewSymbol : ViewSymbol
	{
		internal SimpleViewSymbol(IntPtr Handle) : base(Handle)
		{
		}
	public void SetAbsolutePosition(Parameter x, Parameter y)
	{
		// CheckObject runs on both parameters before any native write.
		CheckObject(x);
		CheckObject(y);
		unsafe { TFModelPoint* point = Module1.rsk(((CTFAspectLine*)HandleForSet));
			Double xval;
			Double yval;
			yval = y.Value;
			xval = x.Value;
			// The values go in x, y order with a fixed third argument of 1.0, even though y is
			// read first.
			Module1.qds(point, xval, yval, 1.0);
		}
		GC.KeepAlive(this);

	}

	public void SetNode(Node node)
	{
		CheckObject(node);
		unsafe { TFModelPoint* point = Module1.rsk(((CTFAspectLine*)HandleForSet));
			Int32 index;
			index = Module1.GetIndexOf(node);
			Module1.nnr(point, index);
		}
		GC.KeepAlive(this);

	}
		public Node Node
		{
			get {
			Int32 idx;
			Node Result;
				unsafe { idx = Module1.qdv(Module1.rsi(((CTFAspectLine*)HandleForGet))); }
					// A negative index gives null, as does a resolved object that is not a Node.
					if (idx >= 0)
					{
						unsafe { Result = ModelObject.FromHandle((IntPtr)Module1.ons(Module1.lsn(((CTFObject*)HandleForGet)), idx)) as Node; }
					}
					else
						Result = null;
				GC.KeepAlive(this);

				return Result;
			}
		}
		#region Internals
		// The backing C-object for read-only access.
		internal unsafe CTFAspectLine* repGet
		{
			get { CTFAspectLine* Result; unsafe { Result = ((CTFAspectLine*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe CTFAspectLine* repSet
		{
			get { CTFAspectLine* Result; unsafe { Result = ((CTFAspectLine*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
