using System;
using System.Linq;
using System.Runtime.InteropServices;
using SelroLia.Model.Circuits.Graph;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Structure;

namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Провод связи.
	/// </summary>
	public class LinkSymbol : Object2D
    {
	    /// <summary>
	    /// fAddToContainer is forwarded to Object2D unchanged and only decides whether the base
	    /// registers this wrapper in its container.
	    /// </summary>
	    internal LinkSymbol(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		/// <summary>
		/// Wrapping an existing handle never registers the wrapper in a container.
		/// </summary>
		internal LinkSymbol(IntPtr Handle) : base(Handle, false)
		{
		}

	    /// <summary>
	    /// Callers that change the symbol must pass true and get the set representation; reading
	    /// through the get one and writing through it can leave the change unapplied.
	    /// </summary>
	    internal unsafe Circuit.LinkSymbol* GetNativeSymbol([MarshalAs(UnmanagedType.U1)] bool bForSet)
	    {
		    // Chooses between the base's two native representations; the cast assumes both point
		    // to a Circuit.LinkSymbol.
		    return (Circuit.LinkSymbol*) (bForSet ? repSet : (CTFObject*)repGet);
	    }

	    /// <summary>
		/// Возвращает тип группы объекта. Тип группы - класс, например: <see cref="Headline">Headline</see>.
		/// </summary>
		public override ObjectType GroupType
		{
			// Fixed per class, so every LinkSymbol reports the same group type whatever its native
			// state.
			get
			{
				// This value is used when grouping objects by type, so keep it distinct from the
				// types other link classes report.
				return ObjectType.CircuitLinkSymbol;
			}
		}

		/// <summary>
		/// Возвращает или задает страницу, на которой был создан объект.
		/// </summary>
		public override Page Page
		{
			// Reading is left to Object2D; only the setter is specific to the native link symbol.
			get
			{
				// Returns whatever the base resolves, so a value just set here is seen only once
				// the native side reports it.
				return base.Page;
			}
			// Writing goes straight to the native symbol through the set representation rather
			// than through the base setter.
			set
			{
				// Runs before value.Index is read, so the object is checked before its index
				// reaches native code.
				CheckObject(value);
				// The raw pointer below is valid only while this wrapper stays alive, which is why
				// the block ends with GC.KeepAlive.
				unsafe
				{
					// Only the page index crosses to native code, not the Page wrapper, so the
					// native side sees the page through its index alone.
					Module1.mem(
						(Circuit.LinkSymbol*) repSet,
						value.Index);
					// Keeps this wrapper reachable until the native call has returned, so
					// finalization cannot release repSet while the pointer is in use.
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Координаты вывода и его расположение.
		/// </summary>
		public class PinInfo
		{
			/// <summary>
			/// Read-only; a PinInfo stays bound to the symbol it was created for and never moves to
			/// another.
			/// </summary>
			private readonly LinkSymbol _owner;

			/// <summary>
			/// Only LinkSymbol code inside this assembly can create a PinInfo, so every instance
			/// has an owner.
			/// </summary>
			internal PinInfo(LinkSymbol A_0)
			{
				// Stores the reference as given; a null owner is not rejected here.
				_owner = A_0;
			}
		}
    }
}
