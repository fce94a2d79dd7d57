/*
 * Static helpers that let managed code work with native objects through raw pointers. Most methods
 * return their pointer argument unchanged. Others copy, allocate or free GCHandle values kept as
 * 64-bit integers in native slots, exchange or swap 64-bit pointer slots, or tear down native
 * storage and delete it when bit 0 of a flags word is set. The rest wrap native document objects
 * as managed model objects through ModelObject.FromHandle, forward proxy descriptor calls, order
 * pointers for comparers, map BOM and database columns, filter product structure columns through a
 * lazily built static Guid set, and decode page type bits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using SelroLia.Model;
using SelroLia.Model.Model2D;

internal partial class Module1
{
	/// <summary>
	/// Copy assignment for the availability descriptor: AssignProxyAvailable puts a new handle to
	/// the same target into target's slot, and target is returned so the call can be chained like
	/// an assignment expression. The value already in target's slot is overwritten as is and is not
	/// released here.
	/// </summary>
	[SpecialName]
	internal static unsafe u.ProxyDescriptorIsAvailableFunction* CopyAssignAvailable(u.ProxyDescriptorIsAvailableFunction* target, u.ProxyDescriptorIsAvailableFunction* source)
	{
		AssignProxyAvailable(target, source);
		return target;
	}

	/// <summary>
	/// Same pattern as CopyAssignAvailable, for the get-from descriptor, through
	/// AssignProxyGetFrom.
	/// </summary>
	[SpecialName]
	internal static unsafe u.ProxyDescriptorGetFromFunction* CopyAssignGetFrom(u.ProxyDescriptorGetFromFunction* target, u.ProxyDescriptorGetFromFunction* source)
	{
		AssignProxyGetFrom(target, source);
		return target;
	}

	/// <summary>
	/// Same pattern as CopyAssignAvailable, for the set-to descriptor, through AssignProxySetTo.
	/// </summary>
	[SpecialName]
	internal static unsafe u.ProxyDescriptorSetToFunction* CopyAssignSetTo(u.ProxyDescriptorSetToFunction* target, u.ProxyDescriptorSetToFunction* source)
	{
		AssignProxySetTo(target, source);
		return target;
	}

	/// <summary>
	/// The descriptor is reinterpreted as agf*, so its first 8 bytes are read and written as a
	/// GCHandle value by CloneGcHandleAgf; the two other Assign methods below work the same way.
	/// </summary>
	internal static unsafe u.ProxyDescriptorSetToFunction* AssignProxySetTo(u.ProxyDescriptorSetToFunction* target, u.ProxyDescriptorSetToFunction* source)
	{
		CloneGcHandleAgf((agf*)(void*)target, (agf*)(void*)source);
		return target;
	}

	internal static unsafe u.ProxyDescriptorGetFromFunction* AssignProxyGetFrom(u.ProxyDescriptorGetFromFunction* target, u.ProxyDescriptorGetFromFunction* source)
	{
		CloneGcHandleAgf((agf*)(void*)target, (agf*)(void*)source);
		return target;
	}

	internal static unsafe u.ProxyDescriptorIsAvailableFunction* AssignProxyAvailable(u.ProxyDescriptorIsAvailableFunction* target, u.ProxyDescriptorIsAvailableFunction* source)
	{
		CloneGcHandleAgf((agf*)(void*)target, (agf*)(void*)source);
		return target;
	}

	/// <summary>
	/// Identity helper: returns the pointer it is given without reading or changing it. Every Pass
	/// method in this class follows this pattern, whatever pointer type it takes.
	/// </summary>
	internal static unsafe HICON__** PassHiconHandleA(HICON__** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HICON__** PassHiconHandleB(HICON__** _Val)
	{
		return _Val;
	}

	internal static unsafe HICON__** PassHiconHandleC(HICON__** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot038* PassAei(NativeCpp.NativeBlob24Slot038* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot037* PassAek(NativeCpp.NativeBlob24Slot037* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfeval.ProxyParameterDescriptorEnumerator** PassProxyParamEnumPtr(tfeval.ProxyParameterDescriptorEnumerator** _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfeval.ProxyParameterDescriptorEnumerator* PassProxyParamEnum(tfeval.ProxyParameterDescriptorEnumerator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part73** PassAguValue(NativeCpp.FixedBlock48Part73** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part73** PassAguArg(NativeCpp.FixedBlock48Part73** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot084* PassAfq(NativeCpp.NativeBlob8Slot084* _Val)
	{
		return _Val;
	}

	internal static unsafe ProductStructureUpdatingArgs.Item* PassProductItem(ProductStructureUpdatingArgs.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TAutomenuButton** PassAutomenuValue(TAutomenuButton** _Val)
	{
		return _Val;
	}

	internal static unsafe TAutomenuButton** PassAutomenuArg(TAutomenuButton** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock112Part71** PassAgwValue(NativeCpp.FixedBlock112Part71** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock112Part71** PassAgwArg(NativeCpp.FixedBlock112Part71** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part72** PassAgyValue(NativeCpp.FixedBlock48Part72** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part72** PassAgyArg(NativeCpp.FixedBlock48Part72** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.PluginResult* PassPluginResult(MeasureResultsUpdatingArgs.PluginResult* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.PluginResult* PassPluginResultAlt(MeasureResultsUpdatingArgs.PluginResult* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup* PassResultGroup(MeasureResultsUpdatingArgs.ResultGroup* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup* PassResultGroupAlt(MeasureResultsUpdatingArgs.ResultGroup* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ProductStructureUpdatingArgs.Item* PassProductItemAlt(ProductStructureUpdatingArgs.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock72Part75** PassAhzValue(NativeCpp.FixedBlock72Part75** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock72Part75** PassAhzArg(NativeCpp.FixedBlock72Part75** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot037* PassAekArg(NativeCpp.NativeBlob24Slot037* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot038** PassAeiArg(NativeCpp.NativeBlob24Slot038** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part65** PassVvValue(NativeCpp.FixedBlock48Part65** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part65** PassVvArg(NativeCpp.FixedBlock48Part65** _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorIsAvailableFunction* PassAvailabilityArg(u.ProxyDescriptorIsAvailableFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorGetFromFunction* PassGetFromArg(u.ProxyDescriptorGetFromFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorSetToFunction* PassSetToArg(u.ProxyDescriptorSetToFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorStrListGetter* PassStrListArg(u.ProxyDescriptorStrListGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorDocumentIntGetter* PassDocIntArg(u.ProxyDescriptorDocumentIntGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorIntListGetter* PassIntListArg(u.ProxyDescriptorIntListGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell22* PassAgv(NativeCpp.NativeBlock16Cell22* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Stores the 64-bit value held at _New_val into *_Val and returns the value *_Val held before.
	/// For example, if *_Val holds A and *_New_val holds B, the call returns A, *_Val becomes B and
	/// *_New_val still holds B. The copy goes through long, so it depends on 8-byte pointers, and
	/// it is a plain read then write, not an atomic exchange.
	/// </summary>
	internal static unsafe CTFManagedApplication* ExchangeManagedAppPointer(CTFManagedApplication** _Val, void** _New_val)
	{
		CTFManagedApplication* result = (CTFManagedApplication*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell24* PassAilValue(NativeCpp.NativeBlock16Cell24* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads the handle stored in source, resolves its Target, and allocates a second, independent
	/// normal GCHandle to that same object, which is written into target. Source is left unchanged,
	/// so each slot then owns its own handle and each must be freed separately, for example with
	/// FreeGcHandle. If source holds 0, the cast to GCHandle throws InvalidOperationException
	/// before anything is written.
	/// </summary>
	[SpecialName]
	internal static unsafe agc* CloneGcHandleAgc(agc* target, agc* source)
	{
		IntPtr val = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)val;
		IntPtr val2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)target = (long)val2.ToPointer();
		return target;
	}

	/// <summary>
	/// Same handle cloning as CloneGcHandleAgc, applied to agd slots.
	/// </summary>
	[SpecialName]
	internal static unsafe agd* CloneGcHandleAgd(agd* target, agd* source)
	{
		IntPtr val = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)val;
		IntPtr val2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)target = (long)val2.ToPointer();
		return target;
	}

	/// <summary>
	/// Same handle cloning as CloneGcHandleAgc, applied to age slots.
	/// </summary>
	[SpecialName]
	internal static unsafe age* CloneGcHandleAge(age* target, age* source)
	{
		IntPtr val = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)val;
		IntPtr val2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)target = (long)val2.ToPointer();
		return target;
	}

	/// <summary>
	/// Same handle cloning as CloneGcHandleAgc, applied to agf slots; the three proxy descriptor
	/// Assign methods route through this one.
	/// </summary>
	[SpecialName]
	internal static unsafe agf* CloneGcHandleAgf(agf* target, agf* source)
	{
		IntPtr val = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)val;
		IntPtr val2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)target = (long)val2.ToPointer();
		return target;
	}

	/// <summary>
	/// Runs oie on the object first, then frees its 16 bytes only when bit 0 of flags is set. For
	/// example, flags 1 or 3 delete the storage, while 0 or 2 only run oie, which fits an object
	/// whose memory is owned elsewhere. The returned address must not be dereferenced once the
	/// storage has been deleted.
	/// </summary>
	internal static unsafe void* ReleaseAfjStorage(NativeCpp.afj* value, uint flags)
	{
		oie(value);
		if ((flags & 1u) != 0)
		{
			delete((void*)value, 16uL);
		}
		return value;
	}

	/// <summary>
	/// Same teardown-then-optional-delete pattern as ReleaseAfjStorage, using oif and an 80-byte
	/// block.
	/// </summary>
	internal static unsafe void* ReleaseAfzStorage(NativeCpp.afz* value, uint flags)
	{
		oif(value);
		if ((flags & 1u) != 0)
		{
			delete((void*)value, 80uL);
		}
		return value;
	}

	/// <summary>
	/// Same pattern, using oig and a 40-byte block.
	/// </summary>
	internal static unsafe void* ReleaseAiyStorage(NativeCpp.aiy* value, uint flags)
	{
		oig(value);
		if ((flags & 1u) != 0)
		{
			delete((void*)value, 40uL);
		}
		return value;
	}

	/// <summary>
	/// Same pattern, using oih and a 16-byte block.
	/// </summary>
	internal static unsafe void* ReleaseAfnStorage(NativeCpp.afn* value, uint flags)
	{
		oih(value);
		if ((flags & 1u) != 0)
		{
			delete((void*)value, 16uL);
		}
		return value;
	}

	/// <summary>
	/// Runs oij on the value through an ahy cast and never deletes the storage itself.
	/// </summary>
	internal static unsafe void ReleaseAgr(NativeCpp.agr* value)
	{
		oij((NativeCpp.ahy*)value);
	}

	internal static unsafe HICON__*** PassHiconHandleTriple(HICON__*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfeval.ProxyParameterDescriptorEnumerator* PassProxyParamEnumB(tfeval.ProxyParameterDescriptorEnumerator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfeval.ProxyParameterDescriptorEnumerator* PassProxyParamEnumC(tfeval.ProxyParameterDescriptorEnumerator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ProductStructureUpdatingArgs.Item* PassProductItemB(ProductStructureUpdatingArgs.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TAutomenuButton*** PassAutomenuTriple(TAutomenuButton*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe TAutomenuButton** PassAutomenuPtrB(TAutomenuButton** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.PluginResult* PassPluginResultB(MeasureResultsUpdatingArgs.PluginResult* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup* PassResultGroupB(MeasureResultsUpdatingArgs.ResultGroup* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Frees the handle stored in the slot, then writes 0 so the slot no longer names a freed
	/// handle. A second call on the same slot finds 0, and the cast then throws
	/// InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(afk* handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Teardown through oii, followed by deletion of the 104-byte item when bit 0 of flags is set,
	/// as in ReleaseAfjStorage.
	/// </summary>
	internal static unsafe void* ReleaseProductItem(ProductStructureUpdatingArgs.Item* value, uint flags)
	{
		oii(value);
		if ((flags & 1u) != 0)
		{
			delete((void*)value, 104uL);
		}
		return value;
	}

	internal static unsafe CTFManagedApplication** PassManagedAppPtr(CTFManagedApplication** _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint*** PassUintTriple(uint*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup** PassResultGroupPtr(MeasureResultsUpdatingArgs.ResultGroup** _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint*** PassUintTripleB(uint*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ahx* PassAhx(NativeCpp.ahx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates a normal GCHandle whose target is null and stores it in the slot, so the slot
	/// holds a valid nonzero handle before any object is attached. It pairs with FreeGcHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe afk* AllocNullGcHandle(afk* handle)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)val.ToPointer();
		return handle;
	}

	/// <summary>
	/// Same read-old, write-new, return-old exchange as ExchangeManagedAppPointer, except that the
	/// new value is typed rather than void**.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock72Part75* ExchangeAhzPointer(NativeCpp.FixedBlock72Part75** _Val, NativeCpp.FixedBlock72Part75** _New_val)
	{
		NativeCpp.FixedBlock72Part75* result = (NativeCpp.FixedBlock72Part75*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal static unsafe NativeCpp.xc* PassXc(NativeCpp.xc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.aib* PassAib(NativeCpp.aib* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ux* PassUx(NativeCpp.ux* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.wg* PassWg(NativeCpp.wg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ahx* PassAhxB(NativeCpp.ahx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as ExchangeManagedAppPointer, for a ResultGroup slot.
	/// </summary>
	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup* ExchangeResultGroupPointer(MeasureResultsUpdatingArgs.ResultGroup** _Val, void** _New_val)
	{
		MeasureResultsUpdatingArgs.ResultGroup* result = (MeasureResultsUpdatingArgs.ResultGroup*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal static unsafe NativeCpp.agr* PassAgr(NativeCpp.agr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as ExchangeManagedAppPointer, for a TFObjectID slot.
	/// </summary>
	internal static unsafe TFObjectID* ExchangeTFObjectIdPointer(TFObjectID** _Val, void** _New_val)
	{
		TFObjectID* result = (TFObjectID*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal static unsafe NativeCpp.tf* PassTf(NativeCpp.tf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.xc* PassXcB(NativeCpp.xc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup** PassResultGroupPtrB(MeasureResultsUpdatingArgs.ResultGroup** _Arg)
	{
		return _Arg;
	}

	internal static unsafe TFObjectID** PassTFObjectIdPtr(TFObjectID** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.aib* PassAibB(NativeCpp.aib* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.wg* PassWgB(NativeCpp.wg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the two 64-bit slots through a temporary. For example, if left holds P and right holds
	/// Q, left ends with Q and right with P; when both arguments are the same slot, the value stays
	/// as it was.
	/// </summary>
	internal static unsafe void SwapAhzPointers(NativeCpp.FixedBlock72Part75** _Left, NativeCpp.FixedBlock72Part75** _Right)
	{
		NativeCpp.FixedBlock72Part75* result = (NativeCpp.FixedBlock72Part75*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)result;
	}

	/// <summary>
	/// Same 64-bit swap as SwapAhzPointers, for FixedBlock48Part65 slots.
	/// </summary>
	internal static unsafe void SwapVvPointers(NativeCpp.FixedBlock48Part65** _Left, NativeCpp.FixedBlock48Part65** _Right)
	{
		NativeCpp.FixedBlock48Part65* result = (NativeCpp.FixedBlock48Part65*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)result;
	}

	internal static unsafe NativeCpp.aiy* PassAiy(NativeCpp.aiy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.vr* PassVr(NativeCpp.vr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.tv* PassTv(NativeCpp.tv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp._Container_proxy* PassContainerProxy(NativeCpp._Container_proxy* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp._Container_base12** PassContainerBasePtr(NativeCpp._Container_base12** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ic* PassIc(NativeCpp.ic* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeHandleBox8** PassEcPtr(NativeHandleBox8** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as ExchangeManagedAppPointer, for a NativeHandleBox8 slot.
	/// </summary>
	internal static unsafe NativeHandleBox8* ExchangeEcPointer(NativeHandleBox8** _Val, void** _New_val)
	{
		NativeHandleBox8* result = (NativeHandleBox8*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal static unsafe NativeCpp.li* PassLi(NativeCpp.li* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Treats the first 8 bytes of the abo value as a pointer and returns it as an ar*.
	/// </summary>
	internal static unsafe NativeCpp.ar* ReadAboTarget(NativeCpp.abo* value)
	{
		return (NativeCpp.ar*)(*(long*)value);
	}

	internal static unsafe SharedPathName* PassSharedPathName(SharedPathName* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A negative index returns null without calling ons. Any other index is passed to ons, and the
	/// native pointer it returns is wrapped through ModelObject.FromHandle. The as-cast yields null
	/// when the wrapper is not a Node. No upper bound is checked here.
	/// </summary>
	internal static unsafe Node GetNodeByIndex(int index, TFDocument* doc)
	{
		Node result = null;
		if (index >= 0)
		{
			result = ModelObject.FromHandle((IntPtr)(void*)ons(doc, index)) as Node;
		}
		return result;
	}

	/// <summary>
	/// A null native pointer gives null without calling FromHandle; any other pointer is wrapped
	/// and cast as in GetNodeByIndex.
	/// </summary>
	internal static unsafe Node GetNodeByObj(KNOT* kn)
	{
		Node result = null;
		if (kn != null)
		{
			result = ModelObject.FromHandle((IntPtr)(void*)kn) as Node;
		}
		return result;
	}

	/// <summary>
	/// Same negative-index guard as GetNodeByIndex, fetching the pointer through onr and casting
	/// the wrapper to Construction.
	/// </summary>
	internal static unsafe Construction GetConstructionByIndex(int index, TFDocument* doc)
	{
		Construction result = null;
		if (index >= 0)
		{
			result = ModelObject.FromHandle((IntPtr)(void*)onr(doc, index)) as Construction;
		}
		return result;
	}

	/// <summary>
	/// Same negative-index guard, fetching the pointer through onq and casting the wrapper to
	/// Outline.
	/// </summary>
	internal static unsafe Outline GetOutlineByIndex(int index, TFDocument* doc)
	{
		Outline result = null;
		if (index >= 0)
		{
			result = ModelObject.FromHandle((IntPtr)(void*)onq(doc, index)) as Outline;
		}
		return result;
	}

	/// <summary>
	/// Null gives -1, the value the index lookups above treat as no object. For example,
	/// GetNodeByIndex(GetIndexOf(null), doc) returns null without touching the document.
	/// </summary>
	internal static unsafe int GetIndexOf(Object2D obj)
	{
		if (obj == null)
		{
			return -1;
		}
		return lnu(obj.repGet);
	}

	/// <summary>
	/// Unlike the lookups above, this one has no index guard. The int type is cast to GRTypes for
	/// nht, and that result, together with the index, goes to nhu. A wrapper that is not an
	/// Object2D yields null.
	/// </summary>
	internal static unsafe Object2D GetByIndex(TFDocument* doc, int type, int index)
	{
		return ModelObject.FromHandle((IntPtr)(void*)nhu(nht(doc, (GRTypes)type), index)) as Object2D;
	}

	/// <summary>
	/// Resolves the managed ProxyObject for the native object through jmo. When there is none, the
	/// result is false and the descriptor is never asked. The U1 marshalling returns the result as
	/// a single byte to native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsProxyAvailable(u.ProxyDescriptorIsAvailableFunction* _Obj, CTFObject** _Arg1)
	{
		ProxyObject proxyObject = jmo(*_Arg1);
		if (proxyObject != null)
		{
			return GetProxyDescriptor((agf*)(void*)_Obj).IsAvailable(proxyObject);
		}
		return false;
	}

	internal static unsafe u.ProxyDescriptorGetFromFunction* PassProxyGetFrom(u.ProxyDescriptorGetFromFunction* _Val)
	{
		return _Val;
	}

	internal static unsafe tfeval.VariantParameter* PassVariantParameter(tfeval.VariantParameter* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// _Arg1 is dereferenced once, so it must point to a valid slot, and the descriptor and native
	/// object are then handed to GetProxyDescriptorValue, which fills parameter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadProxyValue(u.ProxyDescriptorGetFromFunction* _Obj, CTFObject** _Arg1, tfeval.VariantParameter* parameter)
	{
		return GetProxyDescriptorValue(_Obj, *_Arg1, parameter);
	}

	internal static unsafe u.ProxyDescriptorSetToFunction* PassProxySetTo(u.ProxyDescriptorSetToFunction* _Val)
	{
		return _Val;
	}

	internal static unsafe tfeval.VariantParameter* PassVariantParameterRef(tfeval.VariantParameter* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Mirrors ReadProxyValue for writing: the dereferenced native object and parameter go to
	/// SetProxyDescriptorValue, and its success flag is returned as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteProxyValue(u.ProxyDescriptorSetToFunction* _Obj, CTFObject** _Arg1, tfeval.VariantParameter* parameter)
	{
		return SetProxyDescriptorValue(_Obj, *_Arg1, parameter);
	}

	internal static unsafe u.ProxyDescriptorStrListGetter* PassStrListDescriptor(u.ProxyDescriptorStrListGetter* _Val)
	{
		return _Val;
	}

	internal static unsafe u.ProxyDescriptorDocumentIntGetter* PassDocIntDescriptor(u.ProxyDescriptorDocumentIntGetter* _Val)
	{
		return _Val;
	}

	internal static unsafe TFDocument* PassTFDocument(TFDocument* _Arg)
	{
		return _Arg;
	}

	internal static unsafe GRTypes* PassGRTypes(GRTypes* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// kind and value are dereferenced here, so jmu receives their values rather than the pointers.
	/// jmu writes its output into result, which is returned so the caller can use it as the
	/// produced value.
	/// </summary>
	internal static unsafe NativeCpp.NativeBlob24Slot038* FillDocumentIntSlot(NativeCpp.NativeBlob24Slot038* result, u.ProxyDescriptorDocumentIntGetter* _Obj, TFDocument* _Arg1, GRTypes* kind, int* value)
	{
		jmu(_Obj, result, _Arg1, *kind, *value);
		return result;
	}

	internal static unsafe u.ProxyDescriptorIntListGetter* PassIntListDescriptor(u.ProxyDescriptorIntListGetter* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell20* PassAgx(NativeCpp.NativeBlock16Cell20* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell21* PassAgz(NativeCpp.NativeBlock16Cell21* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell24* PassAil(NativeCpp.NativeBlock16Cell24* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Orders two CTfw32Doc pointers by address, and the comparer argument is not used. The
	/// comparison is unsigned, so an address with its top bit set, such as 0x8000000000000000,
	/// sorts after 0x1000 rather than before it as a signed compare would.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessThanCTfw32Doc(NativeCpp.ahl* comparer, CTfw32Doc** _Left, CTfw32Doc** _Right)
	{
		return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
	}

	/// <summary>
	/// Same unsigned address ordering as LessThanCTfw32Doc, for FileLinkRef pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessThanFileLinkRef(NativeCpp.ahm* comparer, FileLinkRef** _Left, FileLinkRef** _Right)
	{
		return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
	}

	/// <summary>
	/// The comparer argument is not used, and the ordering is entirely whatever oiw decides for the
	/// two identifiers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UniqueIdentifierLess(NativeCpp.xc* comparer, UniqueIdentifier* _Left, UniqueIdentifier* _Right)
	{
		return oiw(_Left, _Right);
	}

	/// <summary>
	/// The comparer argument is not used, and the ordering is delegated to oiv.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SharedPathNameLess(NativeCpp.ahi* comparer, SharedPathName* _Left, SharedPathName* _Right)
	{
		return oiv(_Left, _Right);
	}

	internal static unsafe NativeCpp.ack* PassAck(NativeCpp.ack* value)
	{
		return value;
	}

	internal static unsafe NativeCpp.aci* PassAci(NativeCpp.aci* value)
	{
		return value;
	}

	internal static unsafe NativeCpp.acj* PassAcj(NativeCpp.acj* value)
	{
		return value;
	}

	internal static unsafe NativeCpp.aik* PassAik(NativeCpp.aik* value)
	{
		return value;
	}

	internal static unsafe NativeCpp.aij* PassAij(NativeCpp.aij* value)
	{
		return value;
	}

	internal static unsafe NativeCpp.aii* PassAii(NativeCpp.aii* value)
	{
		return value;
	}

	/// <summary>
	/// Raised by enumeration code that finds its collection changed underneath it.
	/// </summary>
	internal static void ThrowCollectionModified()
	{
		throw new InvalidOperationException("Collection was modified during enumeration");
	}

	/// <summary>
	/// Swaps two doubles in place: left 1.5 and right 2.5 become left 2.5 and right 1.5.
	/// </summary>
	internal static unsafe void SwapDoubles(double* _Left, double* _Right)
	{
		double result = *_Left;
		*_Left = *_Right;
		*_Right = result;
	}

	/// <summary>
	/// Maps each listed item type to a column index from 0 to 12, thirteen in all, and any other
	/// value gives -1. The indices do not follow declaration order: Material2 is 10, Material3 is
	/// 11, CageCode is 9 and Quantity is 12.
	/// </summary>
	internal static int GetStandardBomColumnIndex(StandardBOMItemType type)
	{
		int result = -1;
		switch (type)
		{
		case StandardBOMItemType.SectionName:
			result = 0;
			break;
		case StandardBOMItemType.Title:
			result = 1;
			break;
		case StandardBOMItemType.Designation:
			result = 2;
			break;
		case StandardBOMItemType.Material:
			result = 3;
			break;
		case StandardBOMItemType.Material3:
			result = 11;
			break;
		case StandardBOMItemType.Material2:
			result = 10;
			break;
		case StandardBOMItemType.Weight:
			result = 4;
			break;
		case StandardBOMItemType.Price:
			result = 5;
			break;
		case StandardBOMItemType.Comments:
			result = 6;
			break;
		case StandardBOMItemType.Format:
			result = 7;
			break;
		case StandardBOMItemType.Zone:
			result = 8;
			break;
		case StandardBOMItemType.Quantity:
			result = 12;
			break;
		case StandardBOMItemType.CageCode:
			result = 9;
			break;
		}
		return result;
	}

	/// <summary>
	/// Fills the static BOMData.m_specIds set on the first call, or whenever it is empty, with the
	/// Guids produced for the numbers 0 to 12. It then removes every column whose ID is in that
	/// set. If oqz yields duplicate Guids, the HashSet holds fewer than 13 entries, but it is not
	/// rebuilt as long as it is nonempty.
	/// </summary>
	internal static unsafe List<ProductStructure.ColumnInfo> GetProductStructureColumns(ProductStructure pps)
	{
		List<ProductStructure.ColumnInfo> list = pps.GetColumnInfos();
		if (BOMData.m_specIds == null)
		{
			BOMData.m_specIds = new HashSet<Guid>();
		}
		if (BOMData.m_specIds.Count == 0)
		{
			int num = 0;
			do
			{
				Guid item = iij(ojv(oqz(num)));
				BOMData.m_specIds.Add(item);
				num++;
			}
			while (num < 13);
		}
		int num2 = 0;
		// This guard keeps the do-while from reading list[0] when the list is empty.
		if (0 < list.Count)
		{
			do
			{
				Guid iD = list[num2].ID;
				if (BOMData.m_specIds.Contains(iD))
				{
					// After a removal the index is stepped back, so the element that slid into
					// this position is checked next. For example, with [A, B, C] where A and B are
					// spec IDs, A is removed at index 0, B is then found at index 0 and removed,
					// and C is kept at index 0, giving [C].
					list.RemoveAt(num2);
					num2--;
				}
				num2++;
			}
			while (num2 < list.Count);
		}
		return list;
	}

	/// <summary>
	/// When orw rejects index against 0 and osy(repGet), the result is null. Otherwise the column
	/// is read through wmb and org and converted by ReadAtlString.
	/// </summary>
	internal static unsafe string GetDatabaseColumnText(DATABASE* repGet, int index)
	{
		if (!orw(index, 0, osy(repGet)))
		{
			return null;
		}
		return ReadAtlString(org(wmb(repGet, index)));
	}

	/// <summary>
	/// Uses the same orw check as GetDatabaseColumnText. Float and double fields both map to
	/// DBReal, and any other field type, as well as a rejected index, gives DBUnknown.
	/// </summary>
	internal static unsafe DatabaseColumnType GetDatabaseColumnType(DATABASE* repGet, int index)
	{
		if (!orw(index, 0, osy(repGet)))
		{
			return DatabaseColumnType.DBUnknown;
		}
		switch (ord(osu(repGet, index)))
		{
		case DatabaseFieldDataType.DtInt:
			return DatabaseColumnType.DBInt;
		case DatabaseFieldDataType.DtFloat:
		case DatabaseFieldDataType.DtDouble:
			return DatabaseColumnType.DBReal;
		case DatabaseFieldDataType.DtText:
			return DatabaseColumnType.DBText;
		default:
			return DatabaseColumnType.DBUnknown;
		}
	}

	/// <summary>
	/// Unlike the address comparers above, this one compares the uint values being pointed to, and
	/// the comparer argument is not used.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessThanUintPtrs(NativeCpp.kt* comparer, uint* _Left, uint* _Right)
	{
		return *_Left < *_Right;
	}

	internal static unsafe NativeCpp.yt* PassYt(NativeCpp.yt* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs oxa on the value through a cast, and the storage itself is not deleted.
	/// </summary>
	internal static unsafe void ReleaseAeb(NativeCpp.NativeBlob16Slot130* value)
	{
		oxa((NativeCpp.NativeBlock16Cell35*)value);
	}

	internal static unsafe void ReleaseAka(Box* value)
	{
		owy((Stamp*)value);
	}

	internal static unsafe void ReleaseAke(Bucket* value)
	{
		owx((Cookie*)value);
	}

	internal static unsafe void ReleaseAkf(Tag* value)
	{
		oww((Ticket*)value);
	}

	internal static unsafe void ReleaseAkg(Ref* value)
	{
		owu((Marker2*)value);
	}

	internal static unsafe void ReleaseAkk(NativeCpp.NativeBlob16Slot048* value)
	{
		owr((NativeCpp.FixedBlock16Part08*)value);
	}

	internal static unsafe void ReleaseCFileName(CFileName* value)
	{
		lof((NativeHandleBox8*)value);
	}

	/// <summary>
	/// ReleaseAkn through ReleaseAks all cast to alh and call owc, so these types share one
	/// teardown routine.
	/// </summary>
	internal static unsafe void ReleaseAkn(NativeCpp.akn* value)
	{
		owc((NativeCpp.alh*)value);
	}

	internal static unsafe void ReleaseAko(NativeCpp.ako* value)
	{
		owc((NativeCpp.alh*)value);
	}

	internal static unsafe void ReleaseAkp(NativeCpp.akp* value)
	{
		owc((NativeCpp.alh*)value);
	}

	internal static unsafe void ReleaseAkq(NativeCpp.akq* value)
	{
		owc((NativeCpp.alh*)value);
	}

	internal static unsafe void ReleaseAkr(NativeCpp.akr* value)
	{
		owc((NativeCpp.alh*)value);
	}

	internal static unsafe void ReleaseAks(NativeCpp.aks* value)
	{
		owc((NativeCpp.alh*)value);
	}

	/// <summary>
	/// ReleaseAkv through ReleaseAla all cast to alg and call owa, so these types share one
	/// teardown routine.
	/// </summary>
	internal static unsafe void ReleaseAkv(NativeCpp.akv* value)
	{
		owa((NativeCpp.alg*)value);
	}

	internal static unsafe void ReleaseAkw(NativeCpp.akw* value)
	{
		owa((NativeCpp.alg*)value);
	}

	internal static unsafe void ReleaseAkx(NativeCpp.akx* value)
	{
		owa((NativeCpp.alg*)value);
	}

	internal static unsafe void ReleaseAky(NativeCpp.aky* value)
	{
		owa((NativeCpp.alg*)value);
	}

	internal static unsafe void ReleaseAkz(NativeCpp.akz* value)
	{
		owa((NativeCpp.alg*)value);
	}

	internal static unsafe void ReleaseAla(NativeCpp.ala* value)
	{
		owa((NativeCpp.alg*)value);
	}

	/// <summary>
	/// Decodes the page type bits returned by ncx. The list order is fixed by the checks below, not
	/// by bit value: 0x8 Text is added before 0x4 Auxiliary. For example, bits 0x0D give
	/// [Workplane, Text, Auxiliary]. A value of 0 gives an empty list, and bits outside 0x3F are
	/// ignored.
	/// </summary>
	internal static unsafe List<PageType> GetPageTypes(Document doc)
	{
		uint num = ncx(doc.GetDocument());
		List<PageType> list = new List<PageType>();
		if ((num & 1) != 0)
		{
			list.Add(PageType.Workplane);
		}
		if ((num & 2) != 0)
		{
			list.Add(PageType.Dialog);
		}
		if ((num & 8) != 0)
		{
			list.Add(PageType.Text);
		}
		if ((num & 4) != 0)
		{
			list.Add(PageType.Auxiliary);
		}
		if ((num & 0x10) != 0)
		{
			list.Add(PageType.BillOfMaterials);
		}
		if ((num & 0x20) != 0)
		{
			list.Add(PageType.Circuit);
		}
		return list;
	}

	/// <summary>
	/// Reinterprets the alf pointer as a NativeHandleBox8 pointer, with no conversion and no check.
	/// </summary>
	internal static unsafe NativeHandleBox8* CastToEcPtr(NativeCpp.alf* _Pr)
	{
		return (NativeHandleBox8*)_Pr;
	}

	/// <summary>
	/// oxp builds the result into target, seen as a FixedBlock8Part116, from the two sources, and
	/// target is returned to act as the assigned value.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part20* CopyAssignAln(NativeCpp.FixedBlock8Part20* target, NativeCpp.FixedBlock40Part59* first, NativeCpp.NativeBlock16Cell08* second)
	{
		oxp((NativeCpp.FixedBlock8Part116*)target, first, second);
		return target;
	}

	/// <summary>
	/// Same pattern as ReleaseAfjStorage, using oxw and a 16-byte block.
	/// </summary>
	internal static unsafe void* ReleaseDocProjMode(DocumentProjectionRegenerateMode* mode, uint flags)
	{
		oxw(mode);
		if ((flags & 1) != 0)
		{
			delete((void*)mode, 16uL);
		}
		return mode;
	}

	/// <summary>
	/// oxq builds target, seen as a FixedBlock8Part121, from the two arguments, and target is
	/// returned.
	/// </summary>
	internal static unsafe NativeCpp.NativeBlock8Cell04* CopyAssignAku(NativeCpp.NativeBlock8Cell04* target, NativeCpp.FixedBlock72Part66* _Arg1, NativeCpp.NativeBlock16Cell15* _Arg2)
	{
		oxq((NativeCpp.FixedBlock8Part121*)target, _Arg1, _Arg2);
		return target;
	}

	internal static unsafe LAYER** PassLayerPtrs(LAYER** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// oxr builds target, seen as a ji, from the in_place tag and the bool pointer, and target is
	/// returned.
	/// </summary>
	internal static unsafe NativeCpp.iw* ConstructInPlace(NativeCpp.iw* target, NativeCpp.in_place_t tag, bool* value)
	{
		oxr((NativeCpp.ji*)target, tag, value);
		return target;
	}

	internal static unsafe TFDocRegenContext** PassRegenCtxPtr(TFDocRegenContext** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CTfw32Doc** PassCTfw32DocPtr(CTfw32Doc** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ProjectionRegenerateMode* PassProjRegenMode(ProjectionRegenerateMode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TFVersionInfo* PassTFVersionInfo(TFVersionInfo* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeHandleBlock* PassIh(NativeCpp.NativeHandleBlock* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.abm* PassAbm(NativeCpp.abm* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LAYER** PassLayerPtrsB(LAYER** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.jc* PassJc(NativeCpp.jc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell08* PassAlpA(NativeCpp.NativeBlock16Cell08* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell08* PassAlpB(NativeCpp.NativeBlock16Cell08* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.jc* PassJcB(NativeCpp.jc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell15* PassAlr(NativeCpp.NativeBlock16Cell15* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell17* PassAlu(NativeCpp.NativeBlock16Cell17* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs oxs on the value through an alx cast, and the storage is not deleted.
	/// </summary>
	internal static unsafe void ReleaseAly(NativeCpp.FixedBlock16Part89* value)
	{
		oxs((NativeCpp.alx*)value);
	}

	internal static unsafe LAYER** PassLayerPtrValue(LAYER** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock40Part59** PassAloPtr(NativeCpp.FixedBlock40Part59** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentProjectionRegenerateMode* PassDocProjMode(DocumentProjectionRegenerateMode* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same exchange as ExchangeAhzPointer, for FixedBlock40Part59 slots: the old 64-bit value is
	/// returned and *_New_val is left unchanged.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock40Part59* ExchangeAloPointer(NativeCpp.FixedBlock40Part59** _Val, NativeCpp.FixedBlock40Part59** _New_val)
	{
		NativeCpp.FixedBlock40Part59* result = (NativeCpp.FixedBlock40Part59*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}
}
