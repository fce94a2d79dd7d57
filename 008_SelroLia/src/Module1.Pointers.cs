/*
 * Native-interop helpers gathered in one partial class. Many routines hand back their pointer
 * argument unchanged, and most Swap* routines move 64-bit pointer values between slots. Routines
 * that take a uint flag run a teardown call, then release a fixed-size block only when bit 0 is
 * set. A second group links native slots to managed objects through GCHandle values stored as
 * 64-bit integers: a Get reads the handle's target, and the matching Free releases the handle and
 * zeroes the slot, so every Get has to come before that Free. LoadLogicAssembly registers concrete
 * LogicBase subclasses with LogicManager. SetVariableFlag, IsVariableSet and IsVariableFlagged
 * look a variable up with jck before testing it.
 */
using ATL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using SelroLia;
using SelroLia.Images;
using SelroLia.QualityManagement;

internal unsafe partial class Module1
{
	/// <summary>
	/// Returns the pointer as given without reading through it, so a null or any other value comes
	/// back untouched. Every Pass* routine below has this same body and differs only in the pointer
	/// type it keeps.
	/// </summary>
	internal unsafe static NativeCpp.pr* PassPrPointer(NativeCpp.pr* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part79** PassQpPointerPointer(NativeCpp.FixedBlock40Part79** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A one-way exchange. The 8 bytes in _Val are saved, the 8 bytes from _New_val are written
	/// over them, and the saved value is returned. _New_val is only read, so afterwards both slots
	/// hold the same pointer. For example, _Val holding A and _New_val holding B leaves both
	/// holding B and returns A.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock40Part56* SwapRiPointerValue(NativeCpp.FixedBlock40Part56** _Val, NativeCpp.FixedBlock40Part56** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part56*)result;
	}

	/// <summary>
	/// Same one-way exchange as SwapRiPointerValue; only the pointee type differs.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock40Part55* SwapQgPointerValue(NativeCpp.FixedBlock40Part55** _Val, NativeCpp.FixedBlock40Part55** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part55*)result;
	}

	internal unsafe static NativeCpp.NativeBlob8Slot069* PassRpPointer(NativeCpp.NativeBlob8Slot069* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock48Part70** PassQnPointerPointer(NativeCpp.FixedBlock48Part70** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.NativeBlob8Slot068* PassRqPointer(NativeCpp.NativeBlob8Slot068* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same one-way exchange as SwapRiPointerValue. The caller receives the displaced pointer and
	/// takes over whatever it refers to.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock40Part53* SwapRrPointerValue(NativeCpp.FixedBlock40Part53** _Val, NativeCpp.FixedBlock40Part53** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part53*)result;
	}

	internal unsafe static TFPoint** PassTFPointPointerPointer(TFPoint** _Arg)
	{
		return _Arg;
	}

	internal unsafe static double** PassDoublePointerPointer(double** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.rf* PassRfPointer(NativeCpp.rf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.rg* PassRgPointer(NativeCpp.rg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.rj* PassRjPointer(NativeCpp.rj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.qz* PassQzPointer(NativeCpp.qz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.rk* PassRkPointer(NativeCpp.rk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.rl* PassRlPointer(NativeCpp.rl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The source slot is typed void**, so any pointer can be installed in the typed slot. Only the
	/// returned old value is cast back to the typed pointer.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock48Part70* SwapQnFromVoid(NativeCpp.FixedBlock48Part70** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part70*)result;
	}

	/// <summary>
	/// One-way exchange from a void** source, following the same steps as SwapQnFromVoid.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock40Part79* SwapQpFromVoid(NativeCpp.FixedBlock40Part79** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part79*)result;
	}

	internal unsafe static NativeCpp.FixedBlock64Part81* SwapQkFromVoid(NativeCpp.FixedBlock64Part81** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock64Part81*)result;
	}

	internal unsafe static NativeCpp.FixedBlock56Part80* SwapQiFromVoid(NativeCpp.FixedBlock56Part80** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock56Part80*)result;
	}

	internal unsafe static NativeCpp.FixedBlock40Part55* SwapQgFromVoid(NativeCpp.FixedBlock40Part55** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part55*)result;
	}

	internal unsafe static NativeCpp.FixedBlock40Part57* SwapQeFromVoid(NativeCpp.FixedBlock40Part57** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part57*)result;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell30* PassQjPointer(NativeCpp.NativeBlock16Cell30* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell31* PassQlPointer(NativeCpp.NativeBlock16Cell31* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// A full exchange through a temporary, so unlike the Swap*PointerValue routines both slots
	/// change. Left A and right B become left B and right A. Passing the same slot twice leaves it
	/// unchanged.
	/// </summary>
	internal unsafe static void SwapQgPointees(NativeCpp.FixedBlock40Part55** _Left, NativeCpp.FixedBlock40Part55** _Right)
	{
		long num = *(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = num;
	}

	/// <summary>
	/// Full two-slot exchange, with the same steps as SwapQgPointees.
	/// </summary>
	internal unsafe static void SwapCircuitPointPointees(Circuit.Point** _Left, Circuit.Point** _Right)
	{
		long num = *(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = num;
	}

	/// <summary>
	/// Orders two links by the address stored in each slot, not by anything inside the links. A
	/// link at a lower address sorts first, and equal addresses give false in both directions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessLinkPointer(NativeCpp.rk* a, Circuit.Link** _Left, Circuit.Link** _Right)
	{
		return *_Left < *_Right;
	}

	/// <summary>
	/// Address ordering for LinksGroup pointers; the comparison is the same as in
	/// IsLessLinkPointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessLinksGroupPointer(NativeCpp.rg* a, Circuit.LinksGroup** _Left, Circuit.LinksGroup** _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static NativeCpp.FixedBlock40Part57** PassQePointerPointer(NativeCpp.FixedBlock40Part57** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part55** PassQgPointerPointer(NativeCpp.FixedBlock40Part55** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock56Part80** PassQiPointerPointer(NativeCpp.FixedBlock56Part80** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock56Part80** PassQiPointerPointerArg(NativeCpp.FixedBlock56Part80** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock64Part81** PassQkPointerPointer(NativeCpp.FixedBlock64Part81** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock64Part81** PassQkPointerPointerArg(NativeCpp.FixedBlock64Part81** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part79** PassQpPointerPointerVal(NativeCpp.FixedBlock40Part79** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part79** PassQpPointerPointerArg(NativeCpp.FixedBlock40Part79** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Circuit.LinkSymbol** PassLinkSymbolPointerPointer(Circuit.LinkSymbol** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlob16Slot057* PassNzPointer(NativeCpp.NativeBlob16Slot057* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.mu* PassMuPointer(NativeCpp.mu* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock48Part70** PassQnPointerPointerVal(NativeCpp.FixedBlock48Part70** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock48Part70** PassQnPointerPointerArg(NativeCpp.FixedBlock48Part70** _Arg)
	{
		return _Arg;
	}

	internal unsafe static BeforeReplaceParentsParam.PagePagePair* PassPagePagePairPointer(BeforeReplaceParentsParam.PagePagePair* _Val)
	{
		return _Val;
	}

	internal unsafe static TFPoint* PassTFPointPointer(TFPoint* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell06* PassQfPointer(NativeCpp.NativeBlock16Cell06* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs lzs on the object first, then tests only bit 0 of A_0. Bit 0 set means the 16-byte
	/// block is passed to delete. A_0 = 0 or 2 leaves the storage with the caller, while 1 or 3
	/// releases it. The address is returned either way, so after a release the caller must not read
	/// through it.
	/// </summary>
	internal unsafe static void* FreeOxObject(NativeCpp.NativeBlob16Slot056* a, uint A_0)
	{
		Module1.lzs(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 16UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Same teardown-then-optional-release steps as FreeOxObject: mbw runs first, and the block
	/// size is 40 bytes.
	/// </summary>
	internal unsafe static void* FreeLinkBreak(Circuit.LinkBreak* a, uint A_0)
	{
		Module1.mbw(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 40UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Teardown with lzu, then release of 16 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeNz(NativeCpp.NativeBlob16Slot057* a, uint A_0)
	{
		Module1.lzu(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 16UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Teardown with mbx, then release of 24 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreePh(NativeCpp.ph* a, uint A_0)
	{
		Module1.mbx(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 24UL);
		}
		return (void*)a;
	}

	internal unsafe static Circuit.Link*** PassLinkPointerPointerPointer(Circuit.Link*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.NativeBlob16Slot057* PassNzPointerArg(NativeCpp.NativeBlob16Slot057* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part57** PassQePointerArg(NativeCpp.FixedBlock40Part57** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part56** PassRiPointerPointer(NativeCpp.FixedBlock40Part56** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part56** PassRiPointerPointerArg(NativeCpp.FixedBlock40Part56** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part55** PassQgPointerArg(NativeCpp.FixedBlock40Part55** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part53** PassRrPointerPointer(NativeCpp.FixedBlock40Part53** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part53** PassRrPointerPointerArg(NativeCpp.FixedBlock40Part53** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Full exchange of two reference-count-base pointers. No count is touched; only the stored
	/// addresses move.
	/// </summary>
	internal unsafe static void SwapRefCountBasePointees(NativeCpp._Ref_count_base** _Left, NativeCpp._Ref_count_base** _Right)
	{
		long num = *(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = num;
	}

	/// <summary>
	/// Compares the CTFObject addresses held in the two slots, giving a stable address-based
	/// ordering.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessHdPointer(NativeCpp.hd* a, CTFObject** _Left, CTFObject** _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static NativeCpp.piecewise_construct_t* PassPiecewiseConstructPointer(NativeCpp.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.mk* PassMkPointer(NativeCpp.mk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CTFObject** PassCTFObjectPointerPointer(CTFObject** _Arg)
	{
		return _Arg;
	}

	internal unsafe static CTFObject** PassCTFObjectPointerPointerArg(CTFObject** _Arg)
	{
		return _Arg;
	}

	internal unsafe static int* PassIntPointer(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Picks _Right only when its value is strictly smaller. Ties return _Left: 2.0 against 2.0
	/// gives _Left. A NaN on either side makes the comparison false and also gives _Left. The
	/// returned pointer aliases one of the inputs, so writing through it changes that input.
	/// </summary>
	internal unsafe static double* MinDoublePointer(double* _Left, double* _Right)
	{
		double* result;
		if (*_Right < *_Left)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// Picks _Right only when _Left's value is strictly smaller, so ties and any NaN comparison
	/// return _Left. With 3.0 and 5.0 the result points at 5.0.
	/// </summary>
	internal unsafe static double* MaxDoublePointer(double* _Left, double* _Right)
	{
		double* result;
		if (*_Left < *_Right)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static double* PassDoublePointer(double* _Val)
	{
		return _Val;
	}

	internal unsafe static double** PassDoublePointerPointer2(double** _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* PassDoublePointerArg(double* _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* PassDoublePointerArg2(double* _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* PassDoublePointerArg3(double* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.kp* PassKpPointer(NativeCpp.kp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TFPoint* PassTFPointPointerArg(TFPoint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.hd* PassHdPointer(NativeCpp.hd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Gets the length from mmn first. A zero length returns string.Empty without calling mmo.
	/// Otherwise exactly num elements are copied from the pointer mmo returns, so the managed
	/// string does not depend on a terminator in the native buffer.
	/// </summary>
	internal unsafe static string ReadAtlString(NativeHandleBox8* str)
	{
		int num = Module1.mmn((NativeCharBuffer*)str);
		string result;
		if (num != 0)
		{
			result = new string(Module1.mmo((NativeCharBuffer*)str), 0, num);
		}
		else
		{
			result = string.Empty;
		}
		return result;
	}

	/// <summary>
	/// Forwards to lnx, reinterpreting the enumerator pointer as its base type.
	/// </summary>
	internal unsafe static void ReleaseConstEnumerator(tftypes.IConstEnumerator* a)
	{
		Module1.lnx((tftypes.IEnumeratorBase*)a);
	}

	/// <summary>
	/// Teardown with mum, then release of a 24-byte block when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeTFObjectIDVector(TFObjectIDVector* a, uint A_0)
	{
		Module1.mum(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 24UL);
		}
		return (void*)a;
	}

	internal unsafe static TFObjectID* PassTFObjectIDPointer(TFObjectID* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TFObjectIDVector* PassTFObjectIDVectorPointer(TFObjectIDVector* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.tv* PassTvPointer(NativeCpp.tv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TFObjectID** PassTFObjectIDPointerPointer(TFObjectID** _Arg)
	{
		return _Arg;
	}

	internal unsafe static TFObjectID** PassTFObjectIDPointerPointerArg(TFObjectID** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns Api2_0 for any application pointer; the argument is not read.
	/// </summary>
	internal unsafe static TFApplicationApi GetApplicationApi(CTFManagedApplication* a)
	{
		return TFApplicationApi.Api2_0;
	}

	internal unsafe static NativeHandleBox8** PassAtlEcPointerPointer(NativeHandleBox8** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeHandleBox8* PassAtlEcPointer(NativeHandleBox8* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeHandleBox8** PassAtlEcPointerPointerArg(NativeHandleBox8** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.li* PassLiPointer(NativeCpp.li* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown with lof, then release of an 8-byte block when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeAtlEc(NativeHandleBox8* a, uint A_0)
	{
		Module1.lof(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 8UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Teardown with mwd, then release of 32 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeFixScriptResult(qm.FixScriptResult* a, uint A_0)
	{
		Module1.mwd(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 32UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// One-way exchange from a void** source. The displaced result pointer is returned and the
	/// source slot keeps its value.
	/// </summary>
	internal unsafe static qm.FixScriptResult* SwapFixScriptResultFromVoid(qm.FixScriptResult** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (qm.FixScriptResult*)result;
	}

	internal unsafe static qm.FixScriptResult** PassFixScriptResultPointerPointer(qm.FixScriptResult** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Delegates to ReadAtlString, so an empty buffer also gives string.Empty here.
	/// </summary>
	internal unsafe static string ReadAtlStringFromEc(NativeHandleBox8* str)
	{
		return Module1.ReadAtlString(str);
	}

	/// <summary>
	/// Exception.ToString includes the type, message, stack trace and inner exceptions, so the
	/// logged text carries the full chain after the fixed prefix.
	/// </summary>
	internal static void LogQualityException(Exception e)
	{
		string str = e.ToString();
		Log.Error("QualityManagement Exception: " + str);
	}

	internal unsafe static tfaux.ui* SwapUiFromVoid(tfaux.ui** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (tfaux.ui*)result;
	}

	internal unsafe static void ReleaseLogicFactory(qm.ILogicFactory* a)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LoadLogicAssembly(SelroLia.QualityManagement.ModuleLoader* a, string assemName)
	{
		// Returns true once every exported type has been examined. Any exception from loading,
		// type enumeration or registration is logged and turned into false. Types registered
		// before the exception stay registered.
		bool result;
		try
		{
			Assembly assembly;
			// A name with no directory part goes to Assembly.Load, which resolves it by assembly
			// name. A null name also takes this branch, because GetDirectoryName(null) is null,
			// and Load(null) then throws into the catch. A name such as a full path with a folder
			// is treated as a file instead.
			if (string.IsNullOrWhiteSpace(Path.GetDirectoryName(assemName)))
			{
				assembly = Assembly.Load(assemName);
			}
			else
			{
				// A path that does not exist returns false directly, with nothing logged.
				if (!File.Exists(assemName))
				{
					return false;
				}
				assembly = Assembly.LoadFrom(assemName);
			}
			Type[] exportedTypes = assembly.GetExportedTypes();
			// GetExportedTypes lists only types visible outside the assembly; each is examined
			// once, in the order returned.
			for (int i = 0; i < exportedTypes.Length; i++)
			{
				Type type = exportedTypes[i];
				// IsSubclassOf excludes LogicBase itself, and the IsAbstract test skips abstract
				// intermediate bases, so only concrete derived classes are registered.
				if (type.IsPublic && !type.IsAbstract && type.IsSubclassOf(typeof(LogicBase)))
				{
					Type[] types = new Type[] { type };
					// RegisterLogic is generic, so it is closed over the discovered type at
					// runtime and invoked on the LogicManager singleton with no arguments. An
					// exception inside it arrives wrapped in TargetInvocationException and is
					// caught below.
					typeof(LogicManager).GetMethod("RegisterLogic").MakeGenericMethod(types).Invoke(LogicManager.Instance, null);
				}
			}
			result = true;
		}
		catch (Exception e)
		{
			Module1.LogQualityException(e);
			result = false;
		}
		return result;
	}

	internal unsafe static void ReleaseModuleLoader(qm.IModuleLoader* a)
	{
	}

	[SecuritySafeCritical]
	internal unsafe static HashSet<string> GetHashSetFromHandle(us* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		return (HashSet<string>)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHashSetHandle(us* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static ILogicFactory GetLogicFactoryFromHandle(ut* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		return (ILogicFactory)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeLogicFactoryHandle(ut* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static LogicBase GetLogicBaseFromHandle(uu* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		return (LogicBase)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLogicBaseHandle(uu* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	internal unsafe static NativeCpp.uv* PassUvPointer(NativeCpp.uv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static qm.LogicBase** PassLogicBasePointerPointer(qm.LogicBase** _Arg)
	{
		return _Arg;
	}

	internal unsafe static qm.ILogicFactory** PassLogicFactoryPointerPointer(qm.ILogicFactory** _Arg)
	{
		return _Arg;
	}

	internal unsafe static SelroLia.QualityManagement.ModuleLoader** PassModuleLoaderPointerPointer(SelroLia.QualityManagement.ModuleLoader** _Arg)
	{
		return _Arg;
	}

	internal unsafe static SelroLia.QualityManagement.ModuleLoader* SwapModuleLoaderFromVoid(SelroLia.QualityManagement.ModuleLoader** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (SelroLia.QualityManagement.ModuleLoader*)result;
	}

	internal unsafe static SelroLia.QualityManagement.ModuleLoader** PassModuleLoaderPointerPointerArg(SelroLia.QualityManagement.ModuleLoader** _Arg)
	{
		return _Arg;
	}

	internal unsafe static qm.RunResultEntry** PassRunResultEntryPointerPointer(qm.RunResultEntry** _Arg)
	{
		return _Arg;
	}

	internal unsafe static qm.RunResultEntry* PassRunResultEntryPointer(qm.RunResultEntry* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown with mxu, then release of a 136-byte block when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeRunResultEntry(qm.RunResultEntry* a, uint A_0)
	{
		Module1.mxu(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 136UL);
		}
		return (void*)a;
	}

	internal unsafe static NativeCpp.ux* PassUxPointer(NativeCpp.ux* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.lq* PassLqPointer(NativeCpp.lq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.lp* PassLpPointer(NativeCpp.lp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.ju* PassJuPointer(NativeCpp.ju* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.jv* PassJvPointer(NativeCpp.jv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeHandleBox8* PassAtlEcPointerArg(NativeHandleBox8* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to myd after reinterpreting the pointer type.
	/// </summary>
	internal unsafe static void ReleaseUy(NativeCpp.uy* a)
	{
		Module1.myd((NativeCpp.uz*)a);
	}

	/// <summary>
	/// Teardown with mzl, then release of 40 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeRunScriptResult(qm.RunScriptResult* a, uint A_0)
	{
		Module1.mzl(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 40UL);
		}
		return (void*)a;
	}

	internal unsafe static qm.RunScriptResult* SwapRunScriptResultFromVoid(qm.RunScriptResult** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (qm.RunScriptResult*)result;
	}

	internal unsafe static qm.RunScriptResult** PassRunScriptResultPointerPointer(qm.RunScriptResult** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown with mzu, then release of 96 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeScript(qm.Script* a, uint A_0)
	{
		Module1.mzu(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 96UL);
		}
		return (void*)a;
	}

	internal unsafe static qm.Script* SwapScriptFromVoid(qm.Script** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (qm.Script*)result;
	}

	internal unsafe static qm.Script** PassScriptPointerPointer(qm.Script** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeSettings.SettingsGroup** PassSettingsGroupPointerPointer(NativeSettings.SettingsGroup** _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasShxExtension(SelroLia.Configuration.Font font)
	{
		string value = font.Name.Value;
		string value2 = ".shx";
		return value.Contains(value2);
	}

	/// <summary>
	/// Calls ncn with the object reinterpreted as a vp pointer and returns the same pointer, so the
	/// call can be used inline.
	/// </summary>
	internal unsafe static NativeCpp.vj* InitVj(NativeCpp.vj* a, NativeCpp.vt* A_0, NativeCpp.vu* A_1)
	{
		Module1.ncn((NativeCpp.vp*)a, A_0, A_1);
		return a;
	}

	/// <summary>
	/// Calls nco on the reinterpreted pointer and returns the pointer unchanged.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock8Part24* InitVi(NativeCpp.FixedBlock8Part24* a, NativeCpp.FixedBlock48Part65* A_0, NativeCpp.NativeBlock16Cell14* A_1)
	{
		Module1.nco((NativeCpp.FixedBlock8Part120*)a, A_0, A_1);
		return a;
	}

	internal unsafe static NativeCpp.lj* PassLjPointer(NativeCpp.lj* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.vr* PassVrPointer(NativeCpp.vr* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell14* PassVwPointer(NativeCpp.NativeBlock16Cell14* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeSettings.IntWrap** PassIntWrapPointerPointer(NativeSettings.IntWrap** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.vt** PassVtPointerPointer(NativeCpp.vt** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.vt** PassVtPointerPointerArg(NativeCpp.vt** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown with ncp, then release of 16 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeVm(NativeCpp.vm* a, uint A_0)
	{
		Module1.ncp(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 16UL);
		}
		return (void*)a;
	}

	internal unsafe static void* FreeVo(NativeCpp.vo* a, uint A_0)
	{
		Module1.ncq(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 16UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Teardown with nex, then release of 32 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeSs(NativeCpp.ss* a, uint A_0)
	{
		Module1.nex(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 32UL);
		}
		return (void*)a;
	}

	internal unsafe static NativeCpp.ss* PassSsPointer(NativeCpp.ss* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.fa* PassFaPointer(NativeCpp.fa* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the first 8 bytes as a handle value. Zero means there is nothing to release. A nonzero
	/// value is passed to nfe and then cleared, so a second call on the same slot does nothing.
	/// </summary>
	internal unsafe static void FreeIconHandle(IconHandle* a)
	{
		ulong num = (ulong)(*(long*)a);
		if (num != 0UL)
		{
			Module1.nfe(num);
			*(long*)a = 0L;
		}
	}

	/// <summary>
	/// Same release-and-clear steps as FreeIconHandle, applied to the first 8 bytes of an Icon.
	/// </summary>
	internal unsafe static void FreeIcon(SelroLia.Images.Icon* a)
	{
		ulong num = (ulong)(*(long*)a);
		if (num != 0UL)
		{
			Module1.nfe(num);
			*(long*)a = 0L;
		}
	}

	/// <summary>
	/// Combines the hashes with XOR, so the result does not depend on order: {A, B} and {B, A}
	/// match. Pairs of equal sizes cancel, so {A, A} gives 0. A null or empty sequence also gives
	/// 0.
	/// </summary>
	internal static int ComputeSizesHash(IEnumerable<Size> sizes)
	{
		int num = 0;
		if (sizes != null)
		{
			using (IEnumerator<Size> enumerator = sizes.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Size current = enumerator.Current;
					num ^= current.GetHashCode();
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Routes to nfj through a vs reinterpretation; FreeTf uses the same call.
	/// </summary>
	internal unsafe static void FreeStringMap(NativeSettings.StringMap* a)
	{
		Module1.nfj((NativeCpp.vs*)a);
	}

	internal unsafe static void FreeTf(NativeCpp.tf* a)
	{
		Module1.nfj((NativeCpp.vs*)a);
	}

	internal unsafe static NativeCpp.NativeBlock16Cell14* PassVwPointerVal(NativeCpp.NativeBlock16Cell14* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Despite the name, this is the one-way exchange: _New_val's value is copied into _Val, the
	/// old value is returned, and _New_val is unchanged.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock48Part65* SwapVvPointees(NativeCpp.FixedBlock48Part65** _Val, NativeCpp.FixedBlock48Part65** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part65*)result;
	}

	internal unsafe static NativeCpp.vr* PassVrPointerVal(NativeCpp.vr* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Teardown with nfk, then release of 16 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeVr(NativeCpp.vr* a, uint A_0)
	{
		Module1.nfk(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 16UL);
		}
		return (void*)a;
	}

	internal unsafe static void ReleaseWo(NativeCpp.wo* a)
	{
		Module1.ngu((NativeCpp.ws*)a);
	}

	/// <summary>
	/// Calls nhd on the reinterpreted pointer and returns it for chaining.
	/// </summary>
	internal unsafe static NativeCpp.NativeBlock8Cell11* InitWp(NativeCpp.NativeBlock8Cell11* a, NativeCpp.FixedBlock64Part76* A_0, NativeCpp.NativeBlock16Cell26* A_1)
	{
		Module1.nhd((NativeCpp.FixedBlock8Part130*)a, A_0, A_1);
		return a;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell26* PassXaPointer(NativeCpp.NativeBlock16Cell26* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// One-way exchange, like SwapVvPointees: only _Val changes.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock64Part76* SwapWzPointees(NativeCpp.FixedBlock64Part76** _Val, NativeCpp.FixedBlock64Part76** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock64Part76*)result;
	}

	internal unsafe static NativeCpp.wq* PassWqPointer(NativeCpp.wq* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Teardown with nhe, then release of 32 bytes when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeWq(NativeCpp.wq* a, uint A_0)
	{
		Module1.nhe(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 32UL);
		}
		return (void*)a;
	}

	internal unsafe static NativeCpp.FixedBlock40Part62** PassRmPointerPointer(NativeCpp.FixedBlock40Part62** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock40Part62* SwapRmFromVoid(NativeCpp.FixedBlock40Part62** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part62*)result;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell11* PassRzPointer(NativeCpp.NativeBlock16Cell11* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part62** PassRmPointerPointerVal(NativeCpp.FixedBlock40Part62** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock40Part62** PassRmPointerPointerArg(NativeCpp.FixedBlock40Part62** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell11* PassRzPointerVal(NativeCpp.NativeBlock16Cell11* _Val)
	{
		return _Val;
	}

	internal unsafe static TFObjectID* PassTFObjectIDPointerVal(TFObjectID* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// One-way exchange; the displaced pointer is returned to the caller.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock40Part62* SwapRmPointees(NativeCpp.FixedBlock40Part62** _Val, NativeCpp.FixedBlock40Part62** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock40Part62*)result;
	}

	/// <summary>
	/// Runs nih on the object reinterpreted as xt and returns the same pointer.
	/// </summary>
	internal unsafe static NativeCpp.NativeBlob16Slot055* InitCk(NativeCpp.NativeBlob16Slot055* a)
	{
		Module1.nih((NativeCpp.xt*)a);
		return a;
	}

	internal unsafe static CTFPropertySet* PassCTFPropertySetPointer(CTFPropertySet* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlob16Slot055* PassCkPointer(NativeCpp.NativeBlob16Slot055* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to nij with the pointer viewed as a reference-count base.
	/// </summary>
	internal unsafe static void ReleaseXv(NativeCpp.xv* a)
	{
		Module1.nij((NativeCpp._Ref_count_base*)a);
	}

	internal unsafe static CTFPropertySet** PassCTFPropertySetPointerPointer(CTFPropertySet** _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDollarNamedVariable(FragmentParameterOwner* a, NativeHandleBox8* name)
	{
		int result;
		// The && short-circuits, so nmt reads element 0 only when mmf returns false. The result is
		// true only when that element is '$'.
		if (!Module1.mmf((NativeCharBuffer*)name) && Module1.nmt((NativeCharBuffer*)name, 0) == '$')
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetVariableFlag(FragmentParameterOwner* a, NativeHandleBox8* name, [MarshalAs(UnmanagedType.U1)] bool isset)
	{
		// The lookup passes true as jck's third argument, whereas the query methods below pass
		// false.
		CFragmentVariable* ptr = Module1.jck(a, name, true);
		bool result;
		// Clearing: nms runs on the variable when one was found, and false is returned whether or
		// not one was found.
		if (!isset)
		{
			if (ptr != null)
			{
				Module1.nms(ptr);
			}
			result = false;
		}
		else if (ptr == null)
		{
			// Setting with no variable found returns true; nothing is called.
			result = true;
		}
		else
		{
			int result2;
			// Setting with a variable found returns nmr's answer for it. So isset=true gives true
			// or nmr's result, while isset=false always gives false.
			if (Module1.nmr(ptr))
			{
				result2 = 1;
			}
			else
			{
				result2 = 0;
			}
			result = (byte)result2 != 0;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsVariableSet(FragmentParameterOwner* a, NativeHandleBox8* name)
	{
		// A missing variable gives false. Otherwise the answer is nmr's, and the && keeps nmr from
		// running on null.
		CFragmentVariable* ptr = Module1.jck(a, name, false);
		bool result;
		if (ptr != null && Module1.nmr(ptr))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsVariableFlagged(FragmentParameterOwner* a, NativeHandleBox8* name)
	{
		// Same shape as IsVariableSet, but tests with nmq.
		CFragmentVariable* ptr = Module1.jck(a, name, false);
		bool result;
		if (ptr != null && Module1.nmq(ptr))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static SelroLia.Model.Model2D.Fragment GetFragmentFromHandle(yf* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		return (SelroLia.Model.Model2D.Fragment)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeFragmentHandle(yf* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal unsafe static yf* AssignFragmentHandle(yf* a, yf* r)
	{
		IntPtr value = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr;
		return a;
	}

	/// <summary>
	/// Calls nkr on the reinterpreted pointer and returns it. InitYs makes the same call for a
	/// different pointer type.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock8Part42* InitXx(NativeCpp.FixedBlock8Part42* a, NativeCpp.FixedBlock88Part69* A_0, NativeCpp.NativeBlock16Cell18* A_1)
	{
		Module1.nkr((NativeCpp.FixedBlock8Part123*)a, A_0, A_1);
		return a;
	}

	internal unsafe static IParameterOwner.VariableInfo* PassVariableInfoPointer(IParameterOwner.VariableInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.lj* PassLjPointerVal(NativeCpp.lj* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlock8Cell05* InitYs(NativeCpp.NativeBlock8Cell05* a, NativeCpp.FixedBlock88Part69* A_0, NativeCpp.NativeBlock16Cell18* A_1)
	{
		Module1.nkr((NativeCpp.FixedBlock8Part123*)a, A_0, A_1);
		return a;
	}

	internal unsafe static CInternalFragmentKey* PassInternalFragmentKeyPointer(CInternalFragmentKey* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell18* PassYnPointer(NativeCpp.NativeBlock16Cell18* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Forwards to nks after reinterpreting the pointer as yv.
	/// </summary>
	internal unsafe static void ReleaseYx(NativeCpp.FixedBlock16Part97* a)
	{
		Module1.nks((NativeCpp.yv*)a);
	}

	internal unsafe static IParameterOwner.VariableInfo** PassVariableInfoPointerPointer(IParameterOwner.VariableInfo** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.yz* PassYzPointer(NativeCpp.yz* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.NativeBlob8Slot067* PassYuPointer(NativeCpp.NativeBlob8Slot067* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// One-way exchange from a void** source; the caller receives the displaced pointer.
	/// </summary>
	internal unsafe static NativeCpp.FixedBlock88Part69* SwapYlFromVoid(NativeCpp.FixedBlock88Part69** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock88Part69*)result;
	}

	internal unsafe static NativeCpp.NativeBlock16Cell18* PassYnPointerVal(NativeCpp.NativeBlock16Cell18* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FragmentKeyEquals(NativeCpp.za* a, CInternalFragmentKey* _Left, CInternalFragmentKey* _Right)
	{
		return Module1.nkw(_Left, _Right);
	}

	internal unsafe static IParameterOwner.VariableInfo* PassVariableInfoPointerArg(IParameterOwner.VariableInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static IParameterOwner.VariableInfo* PassVariableInfoPointerArg2(IParameterOwner.VariableInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCpp.FixedBlock88Part69** PassYlPointerPointer(NativeCpp.FixedBlock88Part69** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeCpp.FixedBlock88Part69** PassYlPointerPointerArg(NativeCpp.FixedBlock88Part69** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown with nkt, then release of a 56-byte block when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* FreeYz(NativeCpp.yz* a, uint A_0)
	{
		Module1.nkt(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 56UL);
		}
		return (void*)a;
	}

	internal unsafe static uint* PassUintPointer(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static void SwapSbytes(sbyte* _Left, sbyte* _Right)
	{
		sbyte b = *_Left;
		*_Left = *_Right;
		*_Right = b;
	}

	/// <summary>
	/// Forwards to nog with the vector pointer viewed as zf.
	/// </summary>
	internal unsafe static void ReleaseLawNodeVect(CLawNodeVect* a)
	{
		Module1.nog((NativeCpp.zf*)a);
	}

	internal unsafe static NativeCpp.zg* PassZgPointer(NativeCpp.zg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CLawNode.Tangent* PassTangentPointer(CLawNode.Tangent* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CLawNode.Tangent* PassTangentPointerVal(CLawNode.Tangent* _Val)
	{
		return _Val;
	}

	internal unsafe static CLawNode** PassLawNodePointerPointer(CLawNode** _Arg)
	{
		return _Arg;
	}
}
