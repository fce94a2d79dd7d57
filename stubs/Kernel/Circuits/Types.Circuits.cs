// Stand-in for the host CAD program's native kernel (absent here): the native circuit types (links, multi-lines, wire
// connection records) and the blocks a link keeps its text offset in. Moved here from Module1/OtherAreas.Module1.cs.
using System;

namespace Circuit
{
	internal struct Link { }
	internal struct LinkBreak { }
	internal struct LinkSymbol { }
	internal struct LinksGroup { }
	internal struct MultiLink { }
	internal struct MultiLinksGroup { }
	internal struct Bus { }
	internal struct Point { }

	/// <summary>One wire of a link and the two objects it joins.</summary>
	internal unsafe struct WireConnectionData
	{
		internal CTFObject* Wire;
		internal CTFObject* Start;
		internal CTFObject* End;
	}

	/// <summary>The 40-byte record a link keeps per connected wire.</summary>
	internal struct WireConnectionInfo
	{
		internal WireConnectionData Data;
	}

	internal enum LinkBreakNumerationTypes { Numbers, Letters, Address, LatinLetters, Empty, AddressHorizontal }

	internal enum LinkBreakPageFormats { Page, Brackets, Slash, No }
}

/// <summary>The 232-byte tree the host builds for a batch of link changes.</summary>
internal struct CTFModelTree { }

/// <summary>A link's text offset: a value and the index of the variable bound to it.</summary>
internal struct ReservedBlockB { internal double Value; internal int VarIndex; }

/// <summary>A links group's number offset, laid out as <see cref="ReservedBlockB"/>.</summary>
internal struct ReservedBlockC { internal double Value; internal int VarIndex; }

/// <summary>The variable-index view of an offset block.</summary>
internal struct ParameterWithVariable { internal double Value; internal int VarIndex; }
