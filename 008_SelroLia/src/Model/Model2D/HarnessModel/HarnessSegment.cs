/*
 * Two read-only records of a 2D harness layout. Node describes a junction point with its position,
 * bend radius, name and socket or splice flags, and Segment gives a length between two point IDs.
 * Both have only internal constructors and internal fields, so instances are built and filled
 * inside the assembly and expose getters alone.
 */
using System;
using SelroLia.Drawing;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;

namespace SelroLia.Model.Model2D.HarnessModel
{
	public class Node
	{
		/// <summary>
		/// Kept with the node but not exposed by any property.
		/// </summary>
		internal Harness2D _owner;
		internal double _bendRadius;
		internal int _index;
		internal Point _position;
		internal bool _hasSocket;
		internal bool _isSocketFemale;
		internal bool _hasSplice;
		internal string _name;

		internal Node()
		{

		}

		#region Properties
		public double BendRadius
		{
			get { return _bendRadius; }
		}

		public int Index
		{
			get { return _index; }
		}

		public Point Position
		{
			get { return _position; }
		}

		public bool HasSocket
		{
			get { return _hasSocket; }
		}

		public bool IsSocketFemale
		{
			get { return _isSocketFemale; }
		}

		public string Name
		{
			get { return _name; }
		}

		public bool HasSplice
		{
			get { return _hasSplice; }
		}

		#endregion
	}

	public class Segment
	{
		internal double _length;
		internal int _index;
		internal int _segment;
		internal int _startPointID;
		internal int _endPointID;

		internal Segment()
		{

		}

		#region Properties
		public double Length
		{
			get { return _length; }
		}

		public int Index
		{
			get { return _index; }
		}

		public int SegmentIndex
		{
			get { return _segment; }
		}

		public int StartPointID
		{
			get { return _startPointID; }
		}

		public int EndPointID
		{
			get { return _endPointID; }
		}

		#endregion
	}
}
