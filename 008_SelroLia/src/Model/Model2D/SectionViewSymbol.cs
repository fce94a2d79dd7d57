/*
 * Section view symbol wrapper whose node list can be replaced as a whole or changed one position
 * at a time. Each Node is passed to native code as its index.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class SectionViewSymbol : ViewSymbol
	{
		internal SectionViewSymbol(IntPtr Handle) : base(Handle)
		{
		}
		public Node[] Nodes
		{
			set {
			uint I;
			uint Cnt;
			Int32 Index;
				unsafe { CTFSectionLine* NewVal = ((CTFSectionLine*)HandleForSet);
					// A null array fails here with NullReferenceException and an empty one with
					// ArgumentException, both before any native call.
					Cnt = (uint)value.Length;
					if (Cnt == 0)
						throw new ArgumentException("Invalid array of nodes.");

					// Runs once, before any rta call for the new nodes.
					Module1.rtb(NewVal);

					for (I = 0; I < Cnt; ++I)
					{
						Node Node = value[(int)I];

						// A null entry is passed as index -1 instead of failing, so an array like
						// {a, null, b} still makes three rta calls.
						if (Node != null)
							Index = Module1.GetIndexOf(Node);
						else
							Index = -1;

						Module1.rta(NewVal, Index, -1);
					}
				}
				GC.KeepAlive(this);


			}
		}
		public void SetNode(UInt32 i, Node node)
		{
		Int32 vertexIndex;

			unsafe 
			{
				CTFSectionLine* THIS = (CTFSectionLine*)HandleForGet;
				GC.KeepAlive(this);

				// Position i must be below the native count read through the read handle, and the
				// node must be non-null; otherwise ArgumentException is thrown and nothing is
				// written.
				if (i < Module1.rtd(THIS) && (node != null))
				{
					unsafe { CTFSectionLine* NewVal = ((CTFSectionLine*)HandleForSet);
						vertexIndex = Module1.GetIndexOf(node);
						Module1.rsz(NewVal, vertexIndex, (Int32)(i));
					}
				}
				else
					throw new ArgumentException("Invalid parameter.");
			}
			GC.KeepAlive(this);
		}

		#region Internals
		// The backing C-object for read-only access.
		internal unsafe CTFSectionLine* repGet
		{
			get { CTFSectionLine* Result; unsafe { Result = ((CTFSectionLine*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe CTFSectionLine* repSet
		{
			get { CTFSectionLine* Result; unsafe { Result = ((CTFSectionLine*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
