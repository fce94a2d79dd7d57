using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public unsafe abstract partial class BasePipe
	{
		internal BasePipe([In] Document Doc) :
			base(Doc)
		{
			m_pWires = null;
			m_baseProfileProps = null;
		}

		/// <summary>
		/// The pipe is built against the direction of its path.
		/// </summary>
		internal bool IsRevers
		{
			get { return Pipe_GetPath(PipeOperGet).Method.ToInt32() < 0; }
		}

		/// <summary>
		/// The satellite fragment of a slot (0 begin, 1 mid, 2 end); with create a missing one is made.
		/// </summary>
		internal CTFObject* GetSatelliteFragment(int slot, [MarshalAs(UnmanagedType.I1)] bool create)
		{
			CTFObject* p = Pipe_GetSatellite(PipeOperGet, 0, slot);
			if (p == null && create)
			{
				Fragment3D frag = slot == 1 ? new Fragment3D(Document) : new InternalFragment3D(Document);
				Pipe_SetSatellite(PipeOperSet, 0, slot, p = (CTFObject*)frag.HandleForGet);
			}
			return p;
		}

		/// <summary>
		/// The satellite node on the path of an end slot; with create a missing one is made.
		/// </summary>
		internal Point2Dto3D* GetSatelliteNode(int slot, [MarshalAs(UnmanagedType.I1)] bool create)
		{
			CTFObject* p = Pipe_GetSatellite(PipeOperGet, 1, slot);
			if (p == null && create)
				Pipe_SetSatellite(PipeOperSet, 1, slot, p = (CTFObject*)new OnWirePoint(Document).HandleForGet);
			return (Point2Dto3D*)p;
		}

		/// <summary>
		/// The satellite coordinate system of an end slot; with create a missing one is made.
		/// </summary>
		internal LCSystem2Dto3D* GetSatelliteLCS(int slot, [MarshalAs(UnmanagedType.I1)] bool create)
		{
			CTFObject* p = Pipe_GetSatellite(PipeOperGet, 2, slot);
			if (p == null && create)
				Pipe_SetSatellite(PipeOperSet, 2, slot, p = (CTFObject*)new PointsLCS(Document).HandleForGet);
			return (LCSystem2Dto3D*)p;
		}

		/// <summary>
		/// The node that fixes an end of the pipe (slot 0 begin, 2 end), if there is one.
		/// </summary>
		internal bool GetParentNodeForAssociativeFragment3D(int slot, ref Object3D node)
		{
			Point2Dto3D* p = GetSatelliteNode(slot, false);
			node = p == null ? null : ModelObject.FromHandle(new IntPtr(p)) as Object3D;
			return node != null;
		}

		/// <summary>
		/// Fixes an end's coordinate system at its node on the path: the origin at the node, the X axis
		/// along the path's tangent there, reversed for a reversed pipe.
		/// </summary>
		internal void FixSatelliteLCS(PointsLCS targetLCS, OnWirePoint targetNode, [MarshalAs(UnmanagedType.I1)] bool bBegin)
		{
			FixSatelliteNode(targetNode, bBegin);
			targetLCS.PointToOrigin = targetNode.Geometry.Point;
			bool revers = !bBegin;
			CheckRevers(&revers);
			targetLCS.DirectionToAxisX = revers ? targetNode.Geometry.CurveInverseTangentDirection : targetNode.Geometry.CurveTangentDirection;
		}

		/// <summary>
		/// Sets the fitting of an end slot from a fragment file (its name is the file's); an empty name removes it.
		/// </summary>
		internal void UpdateSatelliteFragment3D(int slot, string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				Pipe_SetSatellite(PipeOperSet, 0, slot, null);
				return;
			}
			var frag = (InternalFragment3D)ModelObject.FromHandle(new IntPtr(GetSatelliteFragment(slot, true)));
			NativeMethods.Fragment3DSetFile((CTFObject*)frag.HandleForSet, name);
			var node = (OnWirePoint)ModelObject.FromHandle(new IntPtr(GetSatelliteNode(slot, true)));
			var lcs = (PointsLCS)ModelObject.FromHandle(new IntPtr(GetSatelliteLCS(slot, true)));
			FixSatelliteFragment3D(frag, lcs, node, slot == 0);
		}
	}
}
