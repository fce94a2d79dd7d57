/*
 * Connects native host callbacks to the managed side. Most methods either forward to the shared
 * Container.Manager, ignoring the native object pointer they receive, or hand a native pointer
 * straight back. Exchange helpers store a new pointer in a slot and return the old one. The
 * GCHandle helpers treat the first eight bytes of a native slot as a managed handle. An Alloc
 * method stores an empty handle there, Set and Get methods retarget or read it, and Free releases
 * it and writes zero back. The Destroy methods run a native destructor and free the memory only
 * when bit 0 of their flags is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using SelroLia;
using SelroLia.Command;
using SelroLia.Model;
using SelroLia.Model.PropertyManagement;
using SelroLia.Regeneration;
using Container = SelroLia.Container;

internal partial class Module1
{
	/// <summary>
	/// Stores the link, the fragment and the move flag on the shared Container.Manager, where later
	/// manager code reads them while the fragment is being edited.
	/// </summary>
	internal static unsafe void SetFragmentEditState(Manager* a, FileLinkRef* rFileLinkRef, FRAGMENT* pEditedFragment, [MarshalAs(UnmanagedType.U1)] bool bMove)
	{
		Container.Manager.FragmentFileLink = rFileLinkRef;
		Container.Manager.EditedFragment = pEditedFragment;
		Container.Manager.MoveFragment = bMove;
	}

	/// <summary>
	/// Clears only the link and the fragment. MoveFragment keeps whatever SetFragmentEditState last
	/// stored, so code that reads it after a reset sees the old flag.
	/// </summary>
	internal static unsafe void ResetFragmentEditState(Manager* a)
	{
		Container.Manager.FragmentFileLink = null;
		Container.Manager.EditedFragment = null;
	}

	/// <summary>
	/// The manager pointer is ignored, and the call goes through Container_SendSystemCommand, which
	/// forwards the key, id and document unchanged.
	/// </summary>
	internal static unsafe void ForwardSendSystemCommand(Manager* a, _GUID* key, int id, CTfw32Doc* pDoc)
	{
		Container_SendSystemCommand(key, id, pDoc);
	}

	internal static unsafe void ForwardUpdateSystemCommand(Manager* a, _GUID* key, int id, CCmdUI* pCmdUI, CTfw32Doc* pDoc)
	{
		Container_UpdateSystemCommand(key, id, pCmdUI, pDoc);
	}

	internal static unsafe void ReleaseAdaHandle(NativeCpp.ada* a)
	{
		oag((NativeCpp.ade*)a);
	}

	/// <summary>
	/// Rewrites some command ids before notifying the manager. 1053 and 1634 return without any
	/// notification. 1636 is reported as 1634 with result forced to true. 1628 is reported as 1634
	/// with result forced to false. Every other id passes through with its own result. Example:
	/// (1636, false) reaches OnSystemCommandFinished as (1634, true), and (1628, true) arrives as
	/// (1634, false).
	/// </summary>
	internal static unsafe void NotifySystemCommandFinished(Manager* a, int commandId, [MarshalAs(UnmanagedType.U1)] bool result)
	{
		switch (commandId)
		{
		case 1053:
		case 1634:
			return;
		case 1636:
			result = true;
			commandId = 1634;
			break;
		default:
			if (commandId == 1628)
			{
				result = false;
				commandId = 1634;
			}
			break;
		}
		Container.Manager.OnSystemCommandFinished(commandId, result);
	}

	internal static unsafe void ClearWaitingSystemCommands(Manager* a)
	{
		Container.Manager.ClearWaitingSystemCommandStack();
	}

	internal static unsafe void ApplyCultureFromSettings(Manager* a)
	{
		// The culture name comes from the native buffer that oam returns. Passing false to
		// CultureInfo makes it ignore the user's overrides of that culture's formats.
		Application.Culture = new CultureInfo(new string(oam()), false);
	}

	internal static unsafe void ForwardShowFullRegenWindow(Manager* a, AppOnShowFullRegenWindowArgs* A_0)
	{
		Container.Manager.OnShowingFullRegenerationWindow(A_0);
	}

	internal static unsafe void ForwardFullRegeneration(Manager* a, AppFullRegenerationArgs* A_0)
	{
		Container.Manager.OnFullRegeneration(A_0);
	}

	internal static unsafe void ForwardParamDescriptorEnums(Manager* a, tfeval.ParamDescriptorEnumArgs* A_0)
	{
		Container.Manager.OnGetParamDescriptorEnums(A_0);
	}

	/// <summary>
	/// The copy work happens in oaj, with the destination cast to the type it expects. Returning a
	/// lets callers chain assignments in the C++ assignment style.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part49* CopyAssignPointer(NativeCpp.FixedBlock8Part49* a, NativeCpp.FixedBlock48Part78* A_0, NativeCpp.NativeBlock16Cell28* A_1)
	{
		oaj((NativeCpp.FixedBlock8Part131*)a, A_0, A_1);
		return a;
	}

	/// <summary>
	/// Identity accessor: the pointer comes back unchanged, as in the other Get...Pointer and
	/// Get...Ref helpers below.
	/// </summary>
	internal static unsafe NativeCpp.NativeBlock16Cell28* GetAdmPointer(NativeCpp.NativeBlock16Cell28* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseAdsHandle(NativeCpp.FixedBlock16Part105* a)
	{
		oak((NativeCpp.adr*)a);
	}

	internal static unsafe NativeCpp.adt* GetAdtPointer(NativeCpp.adt* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part78** GetAdlPointerRef(NativeCpp.FixedBlock48Part78** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the 64-bit value in the slot for the one behind _New_val and returns the previous one.
	/// If *_Val holds P and *_New_val holds Q, then afterwards *_Val holds Q, *_New_val still holds
	/// Q, and P is returned. The caller becomes responsible for P.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part78* ExchangeAdlPointer(NativeCpp.FixedBlock48Part78** _Val, NativeCpp.FixedBlock48Part78** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part78*)result;
	}

	/// <summary>
	/// Same swap as ExchangeAdlPointer, except that the new value is read through an untyped
	/// pointer.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part78* ExchangeAdlPointerVoid(NativeCpp.FixedBlock48Part78** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part78*)result;
	}

	internal static unsafe NativeCpp.FixedBlock48Part78** GetAdlPointerRefValue(NativeCpp.FixedBlock48Part78** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell28* GetAdmPointerValue(NativeCpp.NativeBlock16Cell28* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs oal as the destructor. When bit 0 of A_0 is set, it also frees the 16-byte block. With
	/// A_0 = 0 only destruction happens, and the memory stays with the caller. The returned pointer
	/// is just a's value, so it must not be dereferenced after a freeing call.
	/// </summary>
	internal static unsafe void* DestroyAdtObject(NativeCpp.adt* a, uint A_0)
	{
		oal(a);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock48Part78** GetAdlPointerRefArg(NativeCpp.FixedBlock48Part78** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Checks the severity first, so neither string formatting nor e.ToString runs when that level
	/// is off. The written text is the formatted message, then ": ", then the exception text.
	/// Example: format "Load {0}" with arg "a.txt" writes "Load a.txt: " followed by the
	/// exception's ToString output. e must be non-null whenever the severity is enabled, because
	/// e.ToString is called on it.
	/// </summary>
	internal static void TFLogF(TFLogSeverity severity, Exception e, string format, object arg)
	{
		if (TFLog_IsSeverityEnabled(severity))
		{
			string text = e.ToString();
			string text2 = String.Format(format, arg);
			string text3 = ": ";
			TFLog_ForceWrite(severity, text2 + text3 + text);
		}
	}

	/// <summary>
	/// Same severity gate as the exception overload, but it writes only the formatted message.
	/// </summary>
	internal static void TFLogF(TFLogSeverity severity, string format, object arg)
	{
		if (TFLog_IsSeverityEnabled(severity))
		{
			TFLog_ForceWrite(severity, String.Format(format, arg));
		}
	}

	internal static unsafe void ReleaseModuleStateGuard(MfcModuleStateGuard* a)
	{
		onm(a);
	}

	internal static unsafe void ReleaseAppFilter(u.AppFilter* a)
	{
		oby((CManFilter*)a);
	}

	/// <summary>
	/// Returns null when ohn reports the native list from obo as absent. Otherwise it sizes the
	/// array from nzc, cast to int, and converts each element fetched by index through ohm with
	/// ReadAtlString, keeping the original order. A count of zero gives an empty array, not null,
	/// because the 0 &lt; num guard skips the do-while loop.
	/// </summary>
	internal static unsafe string[] GetAppStringList(CTFBaseApplication* app)
	{
		NativeCpp.NativeValueBlock* ptr = obo(app);
		if (ohn(ptr))
		{
			return null;
		}
		int num = (int)nzc(ptr);
		string[] array = new string[num];
		int num2 = 0;
		if (0 < num)
		{
			ulong num3 = 0uL;
			do
			{
				string value = ReadAtlString(ohm(ptr, num3));
				array[num2] = value;
				num2++;
				num3++;
			}
			while (num2 < num);
		}
		return array;
	}

	/// <summary>
	/// Writes a native variant into a proxy object through the managed ProxyDescriptor held by the
	/// handle behind a. It fails when jmo finds no proxy or lip returns null, and when the variant
	/// cannot be converted using the context from lsn. Otherwise the result is whatever the
	/// descriptor's SetTo reports.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetProxyDescriptorValue(u.ProxyDescriptorSetToFunction* a, CTFObject* @object, tfeval.VariantParameter* variantParameter)
	{
		ProxyObject proxyObject = jmo(@object);
		if (proxyObject != null && lip(@object) != null)
		{
			PropertyValue propertyValue = new PropertyValue();
			if (!propertyValue.GetFrom(variantParameter, lsn(@object)))
			{
				return false;
			}
			return GetProxyDescriptor((agf*)a).SetTo(proxyObject, propertyValue);
		}
		return false;
	}

	/// <summary>
	/// Mirrors SetProxyDescriptorValue in the other direction: the descriptor fills a PropertyValue
	/// from the proxy, and that value is then written into the variant. It has no lip check; only a
	/// missing proxy, a failed read or a failed write gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetProxyDescriptorValue(u.ProxyDescriptorGetFromFunction* a, CTFObject* @object, tfeval.VariantParameter* variantParameter)
	{
		ProxyObject proxyObject = jmo(@object);
		if (proxyObject == null)
		{
			return false;
		}
		PropertyValue propertyValue = new PropertyValue();
		if (!GetProxyDescriptor((agf*)a).GetFrom(proxyObject, propertyValue))
		{
			return false;
		}
		return propertyValue.SetTo(variantParameter) ? true : false;
	}

	/// <summary>
	/// Each of the six ReleaseStd...Block methods here casts to agb and calls the same oel, so
	/// these pointer types share one cleanup routine.
	/// </summary>
	internal static unsafe void ReleaseStdAelBlock(NativeCpp.ael* a)
	{
		oel((NativeCpp.agb*)a);
	}

	internal static unsafe void ReleaseStdAemBlock(NativeCpp.aem* a)
	{
		oel((NativeCpp.agb*)a);
	}

	internal static unsafe void ReleaseStdAenBlock(NativeCpp.aen* a)
	{
		oel((NativeCpp.agb*)a);
	}

	internal static unsafe void ReleaseStdAeoBlock(NativeCpp.aeo* a)
	{
		oel((NativeCpp.agb*)a);
	}

	internal static unsafe void ReleaseStdAepBlock(NativeCpp.aep* a)
	{
		oel((NativeCpp.agb*)a);
	}

	internal static unsafe void ReleaseStdAeqBlock(NativeCpp.aeq* a)
	{
		oel((NativeCpp.agb*)a);
	}

	/// <summary>
	/// True only when the current view reports the report filter type. With no current view,
	/// GetCurrentFilterType returns the default enum value, so this is false unless the report type
	/// is that default value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFilterTypeOne(u.AppFilter* a)
	{
		return GetCurrentFilterType(a) == CTFFilterType.CTF_FILTERTYPE_REPORT;
	}

	/// <summary>
	/// Returns false without touching geom when no native view is current. Otherwise it returns
	/// what the manager's GetMarkGeom reports for that view.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetMarkGeom(u.AppFilter* a, MarkGeomDataHolder* geom)
	{
		CTFView* currentNativeView = Container.Manager.GetCurrentNativeView();
		int result = ((currentNativeView != null && Container.Manager.GetMarkGeom(currentNativeView, geom)) ? 1 : 0);
		return (byte)result != 0;
	}

	/// <summary>
	/// Falls back to default(CTFFilterType), the enum's zero value, when no native view is current,
	/// rather than asking the manager about a null view.
	/// </summary>
	internal static unsafe CTFFilterType GetCurrentFilterType(u.AppFilter* a)
	{
		CTFView* currentNativeView = Container.Manager.GetCurrentNativeView();
		CTFFilterType result;
		if (currentNativeView != null)
		{
			result = Container.Manager.GetFilterType(currentNativeView);
		}
		else
		{
			result = default(CTFFilterType);
		}
		return result;
	}

	/// <summary>
	/// The Aeu through Aez release methods all reach odx through the same cast. The Aer and Aes
	/// methods use ogh and oga instead.
	/// </summary>
	internal static unsafe void ReleaseStdAerHandle(NativeCpp.NativeBlob40Slot064* a)
	{
		ogh((NativeCpp.agm*)a);
	}

	internal static unsafe void ReleaseStdAesHandle(NativeCpp.aes* a)
	{
		oga((NativeCpp.afr*)a);
	}

	internal static unsafe void ReleaseStdAeuHandle(NativeCpp.aeu* a)
	{
		odx((NativeCpp.afy*)a);
	}

	internal static unsafe void ReleaseStdAevHandle(NativeCpp.aev* a)
	{
		odx((NativeCpp.afy*)a);
	}

	internal static unsafe void ReleaseStdAewHandle(NativeCpp.aew* a)
	{
		odx((NativeCpp.afy*)a);
	}

	internal static unsafe void ReleaseStdAexHandle(NativeCpp.aex* a)
	{
		odx((NativeCpp.afy*)a);
	}

	internal static unsafe void ReleaseStdAeyHandle(NativeCpp.aey* a)
	{
		odx((NativeCpp.afy*)a);
	}

	internal static unsafe void ReleaseStdAezHandle(NativeCpp.aez* a)
	{
		odx((NativeCpp.afy*)a);
	}

	/// <summary>
	/// The three proxy function release methods all free the GCHandle slot at the start of the
	/// native object through FreeProxyDescriptorHandle.
	/// </summary>
	internal static unsafe void ReleaseProxyIsAvailableFunction(u.ProxyDescriptorIsAvailableFunction* a)
	{
		FreeProxyDescriptorHandle((agf*)a);
	}

	internal static unsafe void ReleaseStdAfaHandle(NativeCpp.afa* a)
	{
		odu((NativeCpp.afv*)a);
	}

	internal static unsafe void ReleaseProxyGetFromFunction(u.ProxyDescriptorGetFromFunction* a)
	{
		FreeProxyDescriptorHandle((agf*)a);
	}

	internal static unsafe void ReleaseStdAfbHandle(NativeCpp.afb* a)
	{
		odv((NativeCpp.afw*)a);
	}

	internal static unsafe void ReleaseProxySetToFunction(u.ProxyDescriptorSetToFunction* a)
	{
		FreeProxyDescriptorHandle((agf*)a);
	}

	internal static unsafe void ReleaseStdAfcHandle(NativeCpp.afc* a)
	{
		odw((NativeCpp.afx*)a);
	}

	internal static unsafe void ReleaseStdAfdHandle(NativeCpp.afd* a)
	{
		odt((NativeCpp.afu*)a);
	}

	/// <summary>
	/// Message 1 locks macro running before the manager handles it, and message 3 unlocks it after
	/// the manager returns. Every other message goes straight through. The lock therefore spans
	/// from the message-1 call until a later message-3 call completes.
	/// </summary>
	internal static unsafe long GlobalCommandProc(uint message, ulong mainparam, long param, CTFView* window)
	{
		if (message == 1)
		{
			LockRunningMacro(true);
		}
		long result = Container.Manager.CommandProc(message, mainparam, param, window);
		if (message == 3)
		{
			LockRunningMacro(false);
		}
		return result;
	}

	internal static void ReportPluginCommandError(ICustomCommand repCurrentCommand, Exception e)
	{
		// When the command is not a PluginCommand, the owner is null and the error is reported
		// with no plugin attached.
		PluginException.ReportError((repCurrentCommand as PluginCommand)?.Owner, e);
	}

	/// <summary>
	/// With a known owning plugin, the plugin-specific unknown-error report is used. Without one,
	/// the generic report is called with a null plugin and the fixed text "Unknown error".
	/// </summary>
	internal static void ReportPluginUnknownError(ICustomCommand repCurrentCommand)
	{
		Plugin plugin = (repCurrentCommand as PluginCommand)?.Owner;
		if (plugin != null)
		{
			PluginException.ReportUnknownError(plugin);
		}
		else
		{
			PluginException.ReportError(plugin, "Unknown error");
		}
	}

	/// <summary>
	/// Destructor wrapper for the managed application object: iut runs first, then the 80-byte
	/// block is freed only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DestroyManagedApplication(CTFManagedApplication* a, uint A_0)
	{
		iut(a);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)a, 80uL);
		}
		return a;
	}

	internal static unsafe void ReleaseFullRegenerationArgs(FullRegenerationArgs* a)
	{
		lrx((NativeCpp.ic*)a);
	}

	internal static unsafe void Container_SendSystemCommand(_GUID* key, int id, CTfw32Doc* pDoc)
	{
		Container.Manager.SendSystemCommand(key, id, pDoc);
	}

	internal static unsafe void Container_UpdateSystemCommand(_GUID* key, int id, CCmdUI* pCmdUI, CTfw32Doc* pDoc)
	{
		Container.Manager.UpdateSystemCommand(key, id, pCmdUI, pDoc);
	}

	/// <summary>
	/// Always false in an auto-test process. Any exception that is not a Win32Exception counts as
	/// unexpected. A Win32Exception is expected only when its code equals one of the two listed
	/// values. ErrorCode is an int, so codes with the high bit set are negative. Casting to uint
	/// lets them match the unsigned literals.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsUnexpectedException(Exception e, [MarshalAs(UnmanagedType.U1)] bool isAutoTestProcess)
	{
		if (isAutoTestProcess)
		{
			return false;
		}
		if (!(e is Win32Exception ex))
		{
			return true;
		}
		uint errorCode = (uint)ex.ErrorCode;
		if (errorCode != 2147500037u && errorCode != 2147944216u)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reinterprets the same address as a UniqueIdentifier pointer without reading or copying
	/// anything.
	/// </summary>
	internal static unsafe UniqueIdentifier* GetUniqueIdentifierPointer(NativeCpp.afi* _Pr)
	{
		return (UniqueIdentifier*)_Pr;
	}

	[SecuritySafeCritical]
	internal static unsafe StringSelectEditor GetStringSelectEditor(agc* a)
	{
		// The slot's first eight bytes hold a GCHandle as a raw pointer. Converting it back gives
		// the handle, and its target is cast to the editor type. A null target yields null, and a
		// target of another type makes the cast throw.
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (StringSelectEditor)val.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeStringSelectEditorHandle(agc* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe IntSelectDocumentEditor GetIntSelectDocumentEditor(agd* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (IntSelectDocumentEditor)val.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeIntSelectDocumentEditorHandle(agd* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe IntSelectEditor GetIntSelectEditor(age* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (IntSelectEditor)val.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeIntSelectEditorHandle(age* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe ProxyDescriptor GetProxyDescriptor(agf* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (ProxyDescriptor)val.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeProxyDescriptorHandle(agf* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe FileLink GetFileLink(afk* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (FileLink)val.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe FileLink GetFileLinkFromHandle(afk* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (FileLink)val.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe afk* SetFileLinkTarget(afk* a, FileLink t)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Target = t;
		return a;
	}

	[SecuritySafeCritical]
	internal static unsafe HashSet<Document> GetDocumentSet(agn* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (HashSet<Document>)val.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe agn* SetDocumentSetTarget(agn* a, HashSet<Document> t)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Target = t;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDocumentSetHandle(agn* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe agn* AllocDocumentSetHandle(agn* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)value.ToPointer();
		return a;
	}

	[SecuritySafeCritical]
	internal static unsafe Document GetDocument(ago* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		return (Document)val.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ago* SetDocumentTarget(ago* a, Document t)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Target = t;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDocumentHandle(ago* a)
	{
		IntPtr pointer = new IntPtr((void*)(*(long*)a));
		GCHandle val = (GCHandle)pointer;
		val.Free();
		*(long*)a = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ago* AllocDocumentHandle(ago* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)value.ToPointer();
		return a;
	}

	/// <summary>
	/// Copy-assignment through ohv. CopyAssignStdAfeBlock uses the same routine for another
	/// destination type, and the same applies to ohw and ohx for the Ady/Ahk and Aea/Aet pairs.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part47* CopyAssignStdAgtBlock(NativeCpp.FixedBlock8Part47* a, NativeCpp.FixedBlock48Part73* A_0, NativeCpp.NativeBlock16Cell22* A_1)
	{
		ohv((NativeCpp.FixedBlock8Part127*)a, A_0, A_1);
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock8Part45* CopyAssignStdAdyBlock(NativeCpp.FixedBlock8Part45* a, NativeCpp.FixedBlock112Part71* A_0, NativeCpp.NativeBlock16Cell20* A_1)
	{
		ohw((NativeCpp.FixedBlock8Part125*)a, A_0, A_1);
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock8Part46* CopyAssignStdAeaBlock(NativeCpp.FixedBlock8Part46* a, NativeCpp.FixedBlock48Part72* A_0, NativeCpp.NativeBlock16Cell21* A_1)
	{
		ohx((NativeCpp.FixedBlock8Part126*)a, A_0, A_1);
		return a;
	}

	internal static unsafe NativeCpp.NativeBlock8Cell09* CopyAssignStdAfeBlock(NativeCpp.NativeBlock8Cell09* a, NativeCpp.FixedBlock48Part73* A_0, NativeCpp.NativeBlock16Cell22* A_1)
	{
		ohv((NativeCpp.FixedBlock8Part127*)a, A_0, A_1);
		return a;
	}

	/// <summary>
	/// Destroys the IniFile with ody and frees its 24 bytes only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DestroyIniFile(tfio.IniFile* a, uint A_0)
	{
		ody(a);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)a, 24uL);
		}
		return a;
	}

	/// <summary>
	/// Destroys the Editor with ong and frees its 152 bytes only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DestroyEditor(tfeval.Editor* a, uint A_0)
	{
		ong(a);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)a, 152uL);
		}
		return a;
	}

	internal static unsafe NativeCpp.NativeBlock8Cell08* CopyAssignStdAetBlock(NativeCpp.NativeBlock8Cell08* a, NativeCpp.FixedBlock48Part72* A_0, NativeCpp.NativeBlock16Cell21* A_1)
	{
		ohx((NativeCpp.FixedBlock8Part126*)a, A_0, A_1);
		return a;
	}

	internal static unsafe NativeCpp.aaa* AssignStdAaaFromMg(NativeCpp.aaa* a, NativeCpp.mg __param0)
	{
		// mg arrives by value and is passed by value again to oim, which performs the assignment
		// into a.
		NativeCpp.mg val = __param0;
		oim((NativeCpp.NativeBlock40Cell01*)a, val);
		return a;
	}

	internal static unsafe CTfw32Doc** GetCTfw32DocPointerRef(CTfw32Doc** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HICON__** GetHIconPointerRef(HICON__** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeHandleBox8* GetAtlEcPointer(NativeHandleBox8* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot038* GetStdAeiPointer(NativeCpp.NativeBlob24Slot038* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot037* GetStdAekPointer(NativeCpp.NativeBlob24Slot037* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorIntListGetter* GetIntListGetterPointer(u.ProxyDescriptorIntListGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorDocumentIntGetter* GetDocumentIntGetterPointer(u.ProxyDescriptorDocumentIntGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorStrListGetter* GetStrListGetterPointer(u.ProxyDescriptorStrListGetter* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfeval.Editor* GetEditorPointer(tfeval.Editor* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Constructs the object in place at a through oin, passing the editor pointer on. It returns
	/// a, like a constructor result.
	/// </summary>
	internal static unsafe NativeCpp.aem* ConstructStdAemInPlace(NativeCpp.aem* a, NativeCpp.in_place_t __param0, tfeval.Editor* __param1)
	{
		NativeCpp.in_place_t val = __param0;
		oin((NativeCpp.agb*)a, val, __param1);
		return a;
	}

	internal static unsafe UniqueIdentifier* GetUniqueIdentifierPointerArg(UniqueIdentifier* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorSetToFunction* GetProxySetToFunctionPointer(u.ProxyDescriptorSetToFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorGetFromFunction* GetProxyGetFromFunctionPointer(u.ProxyDescriptorGetFromFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe u.ProxyDescriptorIsAvailableFunction* GetProxyIsAvailablePointer(u.ProxyDescriptorIsAvailableFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CTfw32Doc** GetCTfw32DocPointerRefL(CTfw32Doc** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// In-place construction through ohy with the document pointer-to-pointer. It returns a.
	/// </summary>
	internal static unsafe NativeCpp.agj* ConstructStdAgjInPlace(NativeCpp.agj* a, NativeCpp.in_place_t __param0, CTfw32Doc** __param1)
	{
		ohy((NativeCpp.ahh*)a, __param0, __param1);
		return a;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot084* GetStdAfqPointer(NativeCpp.NativeBlob8Slot084* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the filter pointer stored in the slot for the one behind _New_val and returns the
	/// previous filter, which the caller must then dispose of or keep.
	/// </summary>
	internal static unsafe CManFilter* ExchangeCManFilterPointer(CManFilter** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (CManFilter*)result;
	}

	internal static unsafe NativeCpp.ahc* GetStdAhcPointer(NativeCpp.ahc* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same swap for the managed application pointer, returning the one that was stored before.
	/// </summary>
	internal static unsafe CTFManagedApplication* ExchangeAppPointer(CTFManagedApplication** _Val, CTFManagedApplication** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (CTFManagedApplication*)result;
	}

	internal static unsafe NativeCpp._Container_proxy* ExchangeContainerProxyPointer(NativeCpp._Container_proxy** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp._Container_proxy*)result;
	}

	internal static unsafe NativeCpp.acf* GetStdAcfPointer(NativeCpp.acf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ach* GetStdAchPointer(NativeCpp.ach* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.acg* GetStdAcgPointer(NativeCpp.acg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeHandleBox8* GetAtlEcPointerArg(NativeHandleBox8* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock8Cell07* CopyAssignStdAhkBlock(NativeCpp.NativeBlock8Cell07* a, NativeCpp.FixedBlock112Part71* A_0, NativeCpp.NativeBlock16Cell20* A_1)
	{
		ohw((NativeCpp.FixedBlock8Part125*)a, A_0, A_1);
		return a;
	}

	internal static unsafe NativeCpp.afh* GetStdAfhPointer(NativeCpp.afh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SharedPathName* GetSharedPathNamePointer(SharedPathName* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.kw* GetStdKwPointer(NativeCpp.kw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CTFManagedApplication** GetAppPointerRef(CTFManagedApplication** _Arg)
	{
		return _Arg;
	}

	internal static unsafe TAutomenuButton** GetAutomenuButtonRef(TAutomenuButton** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CTfw32Doc** GetCTfw32DocRefG(CTfw32Doc** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot084* GetStdAfqPointerJ(NativeCpp.NativeBlob8Slot084* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.agi* GetStdAgiPointer(NativeCpp.agi* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Typed swap for this block pointer. ExchangeStdAgyPointerVoid below performs the same swap
	/// with an untyped source.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part72* ExchangeStdAgyPointer(NativeCpp.FixedBlock48Part72** _Val, NativeCpp.FixedBlock48Part72** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part72*)result;
	}

	internal static unsafe FileLinkRef** GetFileLinkRefPointer(FileLinkRef** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.PluginResult* GetPluginResultPointer(MeasureResultsUpdatingArgs.PluginResult* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup* GetResultGroupPointer(MeasureResultsUpdatingArgs.ResultGroup* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.afj* GetStdAfjPointer(NativeCpp.afj* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.afz* GetStdAfzPointer(NativeCpp.afz* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell22* GetStdAgvPointer(NativeCpp.NativeBlock16Cell22* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell20* GetStdAgxPointer(NativeCpp.NativeBlock16Cell20* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell21* GetStdAgzPointer(NativeCpp.NativeBlock16Cell21* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseStdAinBlock(NativeCpp.FixedBlock16Part101* a)
	{
		oid((NativeCpp.aih*)a);
	}

	internal static unsafe void ReleaseStdAioBlock(NativeCpp.FixedBlock16Part99* a)
	{
		oic((NativeCpp.aig*)a);
	}

	/// <summary>
	/// Destroys the 8-byte object with ofo and frees it only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DestroyStdAfqObject(NativeCpp.NativeBlob8Slot084* a, uint A_0)
	{
		ofo(a);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)a, 8uL);
		}
		return a;
	}

	internal static unsafe void ReleaseStdAiqBlock(NativeCpp.FixedBlock16Part100* a)
	{
		oib((NativeCpp.aif*)a);
	}

	internal static unsafe void ReleaseStdAiuBlock(NativeCpp.FixedBlock16Part103* a)
	{
		oia((NativeCpp.aie*)a);
	}

	internal static unsafe void ReleaseStdAixBlock(NativeCpp.FixedBlock16Part94* a)
	{
		ohz((NativeCpp.aid*)a);
	}

	internal static unsafe NativeCpp.ahg* GetStdAhgPointer(NativeCpp.ahg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tfio.IniFile* GetIniFilePointer(tfio.IniFile* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.afn* GetStdAfnPointer(NativeCpp.afn* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot073* GetStdAhtPointer(NativeCpp.NativeBlob8Slot073* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part73** GetStdAguRef(NativeCpp.FixedBlock48Part73** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swap helper for this slot type. The Agw variant and the void-source variants further down
	/// follow the same read, overwrite and return pattern.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part73* ExchangeStdAguPointer(NativeCpp.FixedBlock48Part73** _Val, NativeCpp.FixedBlock48Part73** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part73*)result;
	}

	internal static unsafe NativeCpp.FixedBlock112Part71* ExchangeStdAgwPointer(NativeCpp.FixedBlock112Part71** _Val, NativeCpp.FixedBlock112Part71** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock112Part71*)result;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot071* GetStdAhuPointer(NativeCpp.NativeBlob8Slot071* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock112Part71** GetStdAgwRef(NativeCpp.FixedBlock112Part71** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot070* GetStdAhvPointer(NativeCpp.NativeBlob8Slot070* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot072* GetStdAhwPointer(NativeCpp.NativeBlob8Slot072* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part72** GetStdAgyRef(NativeCpp.FixedBlock48Part72** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.PluginResult** GetPluginResultRef(MeasureResultsUpdatingArgs.PluginResult** _Arg)
	{
		return _Arg;
	}

	internal static unsafe MeasureResultsUpdatingArgs.ResultGroup** GetResultGroupRef(MeasureResultsUpdatingArgs.ResultGroup** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ProductStructureUpdatingArgs.Item** GetProductItemRef(ProductStructureUpdatingArgs.Item** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.aiy* GetStdAiyPointer(NativeCpp.aiy* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot074* GetStdAiaPointer(NativeCpp.NativeBlob8Slot074* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock72Part75** GetStdAhzRef(NativeCpp.FixedBlock72Part75** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot037** GetStdAekRef(NativeCpp.NativeBlob24Slot037** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob24Slot038* GetStdAeiPointerM(NativeCpp.NativeBlob24Slot038* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot065* GetStdAicPointer(NativeCpp.NativeBlob8Slot065* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part65** GetStdVvRef(NativeCpp.FixedBlock48Part65** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ahi* GetStdAhiPointer(NativeCpp.ahi* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ahl* GetStdAhlPointer(NativeCpp.ahl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ahm* GetStdAhmPointer(NativeCpp.ahm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps in a value read through an untyped pointer. If the slot held P and *_New_val holds Q,
	/// the slot now holds Q and P is returned.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part65* ExchangeStdVvPointer(NativeCpp.FixedBlock48Part65** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part65*)result;
	}

	internal static unsafe NativeCpp.FixedBlock72Part75* ExchangeStdAhzPointer(NativeCpp.FixedBlock72Part75** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock72Part75*)result;
	}

	internal static unsafe NativeCpp.FixedBlock48Part72* ExchangeStdAgyPointerVoid(NativeCpp.FixedBlock48Part72** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part72*)result;
	}

	internal static unsafe NativeCpp.FixedBlock112Part71* ExchangeStdAgwPointerVoid(NativeCpp.FixedBlock112Part71** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock112Part71*)result;
	}

	internal static unsafe NativeCpp.FixedBlock48Part73* ExchangeStdAguPointerVoid(NativeCpp.FixedBlock48Part73** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeCpp.FixedBlock48Part73*)result;
	}

	internal static unsafe u.ProxyDescriptorIsAvailableFunction* GetProxyIsAvailablePointerVal(u.ProxyDescriptorIsAvailableFunction* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Identity accessor: the pointer-to-pointer comes back unchanged.
	/// </summary>
	internal static unsafe CTFObject** GetCTFObjectRef(CTFObject** _Arg)
	{
		return _Arg;
	}
}
