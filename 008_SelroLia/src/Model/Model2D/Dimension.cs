/*
 * Base wrapper for native dimensions. Each member turns the managed handle into a raw DIMENSION
 * pointer and calls ModelAPI, reading through HandleForGet and writing through HandleForSet.
 * Create reads the native subtype and builds the matching subclass wrapper, and subclasses use the
 * shared flag, dim-line and raw-pointer helpers. OnEndChanges asks the native side to rebuild the
 * dimension. GC.KeepAlive after each native call keeps the wrapper reachable while its raw pointer
 * is still in use.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security;
using SelroLia.Model;

namespace SelroLia.Model.Model2D
{
	public partial class Dimension : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Created on the first FontStyle read and reused after that.
		/// </summary>
		private FontStyle repFontStyle;

		public override ObjectType GroupType
		{
			get
			{
				return ObjectType.Dimension;
			}
		}

		public virtual DimensionType SubType
		{
			get
			{
				return DimensionType.Undefined;
			}
		}

		public unsafe bool HasSourceLines
		{
			get
			{
				DIMENSION* handleForGet = (DIMENSION*)((IntPtr)this.HandleForGet).ToPointer();
				GC.KeepAlive(this);
				// True when bit 2048 of the dimension's flag word is set.
				if (ModelAPI.Dimension_HasFlag(handleForGet, (DimFlag)2048UL))
				{
					GC.KeepAlive(this);
					return true;
				}
				GC.KeepAlive(this);
				return false;
			}
		}

		public unsafe Dimension ParentDimension
		{
			get
			{
				DIMENSION* handleForGet = (DIMENSION*)((IntPtr)this.HandleForGet).ToPointer();
				// A null native parent gives null. Otherwise FromHandle maps the pointer to a
				// wrapper, and the as cast gives null if that wrapper is not a Dimension.
				if (ModelAPI.Dimension_GetParentDimension(handleForGet) != null)
				{
					Dimension result = ModelObject.FromHandle((IntPtr)((void*)ModelAPI.Dimension_GetParentDimension(handleForGet))) as Dimension;
					GC.KeepAlive(this);
					return result;
				}
				GC.KeepAlive(this);
				return null;
			}
		}

		public unsafe DimensionLeaderDirection LeaderDirection
		{
			get
			{
				// The native shelf type is cast directly to DimensionLeaderDirection, so the two
				// enums must keep the same numeric values.
				DIMENSION.ShelfType result = ModelAPI.Dimension_GetType((DIMENSION*)((IntPtr)this.HandleForGet).ToPointer());
				GC.KeepAlive(this);
				return (DimensionLeaderDirection)result;
			}
			set
			{
				ModelAPI.Dimension_SetType((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), (DIMENSION.ShelfType)value);
				GC.KeepAlive(this);
			}
		}

		public bool ClearUnderArrows
		{
			get
			{
				// The ClearUnder properties are style bits: 4 for arrows, 8 for lines, 16 for the
				// start arrow and 32 for the end arrow. Only the last two have setters.
				return this.GetDimStyleFlag(4U);
			}
		}

		public bool ClearUnderLines
		{
			get
			{
				return this.GetDimStyleFlag(8U);
			}
		}

		public bool ClearUnderStartArrow
		{
			get
			{
				return this.GetDimStyleFlag(16U);
			}
			set
			{
				this.SetDimStyleFlag(16U, value);
			}
		}

		public bool ClearUnderEndArrow
		{
			get
			{
				return this.GetDimStyleFlag(32U);
			}
			set
			{
				this.SetDimStyleFlag(32U, value);
			}
		}

		public override Page Page
		{
			get
			{
				return base.Page;
			}
		}

		public unsafe Parameter Level
		{
			get
			{
				BASIC_STYLE* ptr = (BASIC_STYLE*)base.styleForGet;
				// The Parameter combines the native level object with the style's level correction
				// and level index.
				Parameter result = new Parameter((IntPtr)((void*)ModelAPI.Dimension_GetLevel((CTFObject*)((IntPtr)this.HandleForGet).ToPointer())), ModelAPI.Style_GetLevelCorrection(ptr), ModelAPI.Style_GetLevelIndex(ptr));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				base.CheckObject(value);
				// Only IntValue and VarIndex of the given parameter are stored, and they go into
				// the style.
				ModelAPI.Style_SetLevel((BASIC_STYLE*)base.styleForSet, value.IntValue, value.VarIndex);
				GC.KeepAlive(this);
			}
		}

		public FontStyle FontStyle
		{
			get
			{
				if (this.repFontStyle == null)
				{
					this.repFontStyle = new FontStyle(this);
				}
				return this.repFontStyle;
			}
		}

		public unsafe DimensionArrowsMode ArrowsMode
		{
			get
			{
				// Each of the four native nodes modes maps to its managed counterpart, and any
				// other native value reads as Default.
				switch (ModelAPI.Dimension_GetNodesMode((DIMENSION*)((IntPtr)this.HandleForGet).ToPointer()))
				{
				case DIMENSION.NodesMode.NODES_MODE_BASE:
					return DimensionArrowsMode.Default;
				case DIMENSION.NodesMode.NODES_MODE_FIX_DIM_LINE:
					return DimensionArrowsMode.FixDimLine;
				case DIMENSION.NodesMode.NODES_MODE_ON_SHELF:
					return DimensionArrowsMode.OnShelf;
				case DIMENSION.NodesMode.NODES_MODE_FREE:
					return DimensionArrowsMode.Free;
				default:
					GC.KeepAlive(this);
					return DimensionArrowsMode.Default;
				}
			}
			set
			{
				// A value outside the four known modes writes nothing to the native object.
				switch (value)
				{
				case DimensionArrowsMode.Default:
					ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_BASE);
					break;
				case DimensionArrowsMode.FixDimLine:
					ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_FIX_DIM_LINE);
					break;
				case DimensionArrowsMode.OnShelf:
					ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_ON_SHELF);
					break;
				case DimensionArrowsMode.Free:
					ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_FREE);
					break;
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raw pointers that subclasses such as AngularDimension pass straight to ModelAPI.
		/// </summary>
		internal unsafe DIMENSION* repGet
		{
			get
			{
				DIMENSION* result = (DIMENSION*)((IntPtr)this.HandleForGet).ToPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe DIMENSION* repSet
		{
			get
			{
				DIMENSION* result = (DIMENSION*)((IntPtr)this.HandleForSet).ToPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		internal Dimension(IntPtr Handle)
			: base(Handle, false)
		{
		}

		internal static unsafe Dimension Create(IntPtr Handle)
		{
			DIMENSION* ptr = (DIMENSION*)Handle.ToPointer();
			if (ptr == null)
			{
				return null;
			}
			// The native subtype is shifted down by one before the switch, so native subtype 6
			// becomes case 5 and yields an AngularDimension. A null pointer and cases 29, 35 and
			// 39 to 51 give null instead of a wrapper. Any unlisted value falls back to a plain
			// Dimension.
			switch ((int)(ModelAPI.Dimension_GetSubType(ptr) - 1))
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 6:
			case 7:
			case 8:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 18:
			case 20:
			case 21:
			case 23:
			case 24:
			case 25:
			case 26:
				return new LinearDimension(Handle);
			case 5:
			case 17:
				return new AngularDimension(Handle);
			case 9:
			case 10:
			case 11:
				return new CircularDimension(Handle);
			case 19:
				return new ConstructionDimension(Handle);
			case 22:
				return new Dimension(Handle);
			case 29:
			case 35:
			case 39:
			case 40:
			case 41:
			case 42:
			case 43:
			case 44:
			case 45:
			case 46:
			case 47:
			case 48:
			case 49:
			case 50:
			case 51:
				return null;
			}
			return new Dimension(Handle);
		}

		internal unsafe void Reset()
		{
			DIMENSION* handleForSet = (DIMENSION*)((IntPtr)this.HandleForSet).ToPointer();
			GC.KeepAlive(this);
			ModelAPI.Dimension_Reset(handleForSet);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Runs when a change batch ends, triggering a native rebuild of the dimension through the
		/// write handle.
		/// </summary>
		protected override unsafe void OnEndChanges()
		{
			DIMENSION* handleForSet = (DIMENSION*)((IntPtr)this.HandleForSet).ToPointer();
			GC.KeepAlive(this);
			ModelAPI.Dimension_RebuildDimension(handleForSet);
		}

		/// <summary>
		/// Uses the same mode mapping as the ArrowsMode setter, and unknown modes are ignored.
		/// </summary>
		public unsafe void CreateArrows(DimensionArrowsMode mode)
		{
			switch (mode)
			{
			case DimensionArrowsMode.Default:
				ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_BASE);
				break;
			case DimensionArrowsMode.FixDimLine:
				ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_FIX_DIM_LINE);
				break;
			case DimensionArrowsMode.OnShelf:
				ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_ON_SHELF);
				break;
			case DimensionArrowsMode.Free:
				ModelAPI.Dimension_SetNodesMode((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), DIMENSION.NodesMode.NODES_MODE_FREE);
				break;
			}
			GC.KeepAlive(this);
		}

		private protected unsafe void SetDimLines(DimensionLines linesType)
		{
			// The lines type is sent to the native side as a byte, so only values from 0 to 255
			// survive the cast.
			ModelAPI.Dimension_SetDimLines((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), (byte)linesType);
			GC.KeepAlive(this);
		}

		private protected unsafe DimensionLines GetDimLines()
		{
			DimensionLines result = (DimensionLines)ModelAPI.Dimension_GetDimLines((DIMENSION*)((IntPtr)this.HandleForGet).ToPointer());
			GC.KeepAlive(this);
			return result;
		}

		private protected unsafe void SetDimFlag(uint flag, bool setFlag)
		{
			// Flags arrive as uint, so only bits that fit in 32 bits can be set or tested through
			// these helpers.
			ModelAPI.Dimension_SetFlag((DIMENSION*)((IntPtr)this.HandleForSet).ToPointer(), (DimFlag)(ulong)flag, setFlag);
			GC.KeepAlive(this);
		}

		private protected unsafe bool GetDimFlag(uint flag)
		{
			bool result = ModelAPI.Dimension_HasFlag((DIMENSION*)((IntPtr)this.HandleForGet).ToPointer(), (DimFlag)(ulong)flag);
			GC.KeepAlive(this);
			return result;
		}
	}
}
