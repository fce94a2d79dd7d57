/*
 * Bridges native object pointers and the managed model: it turns native handles into ModelObject
 * instances, tests whether a link instance is linked, finds a public static method by reflection,
 * and releases or destroys native blocks by forwarding them to native routines such as lem, ldu or
 * lvz. Many members are one-step helpers. Some return their argument unchanged, some exchange or
 * swap values through pointer-to-pointer slots, and some cast a pointer to another pointer type
 * before forwarding it. The Destroy helpers always run a teardown routine first and free memory
 * only afterwards, and only when bit 0 of their flags argument is set. No state is kept between
 * calls: the class has no fields, and every member is static and works only on what the caller
 * passes in.
 */
#define DEBUG
#pragma warning disable 436

unsafe static partial class Module1 {
	/// <summary>
	/// A null pointer yields null without calling FromHandle; any other address is wrapped in an
	/// IntPtr, and FromHandle decides which ModelObject comes back.
	/// </summary>
	internal static SelroLia.Model.ModelObject ModelObjectFromPointer(CTFObject* ptr)
	{
		if (ptr == (void*)0) return null; else return SelroLia.Model.ModelObject.FromHandle(new System.IntPtr(ptr));
	}

	/// <summary>
	/// Same mapping as the non-generic overload, followed by a cast through object to T. When ptr
	/// is null the result is null, so T must be a reference type or a nullable type, because
	/// unboxing null into a plain value type throws. A FromHandle result that is not a T throws
	/// InvalidCastException.
	/// </summary>
	internal static T ModelObjectFromPointer<T>(CTFObject* ptr)
	{
		return (T)(object)(ptr == (void*)0 ? null : SelroLia.Model.ModelObject.FromHandle(new System.IntPtr(ptr)));
	}

	/// <summary>
	/// The bool result is marshalled as a single byte (U1) rather than the default four-byte form.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLinkInstanceLinked(tftypes.LinkInstance *pLinkInst)
	{
		// A null link instance counts as not linked, so lnm is never handed null.
		if (pLinkInst == (void*)0) return false;
		tftypes.Link *link = lnm(pLinkInst);
		// The && short-circuits: when lnm yields no link, lcj is not called and the result is
		// false. Only a non-null link that passes the lcj check gives true.
		return link != (void*)0 && lcj(link);
	}

	/// <summary>
	/// Casts the derived pointer to the ek type and hands it to lem; the five siblings below (ct,
	/// cu, cv, cw, cz) release through the same routine.
	/// </summary>
	internal static void ReleaseCsBase(NativeCpp.cs *a)
	{
		lem((NativeCpp.ek*)a);
	}

	internal static void ReleaseCtBase(NativeCpp.ct *a)
	{
		lem((NativeCpp.ek*)a);
	}

	internal static void ReleaseCuBase(NativeCpp.cu *a)
	{
		lem((NativeCpp.ek*)a);
	}

	internal static void ReleaseCvBase(NativeCpp.cv *a)
	{
		lem((NativeCpp.ek*)a);
	}

	internal static void ReleaseCwBase(NativeCpp.cw *a)
	{
		lem((NativeCpp.ek*)a);
	}

	internal static void ReleaseCzBase(NativeCpp.cz *a)
	{
		lem((NativeCpp.ek*)a);
	}

	/// <summary>
	/// Unlike the ek group above, co objects are released through lfg after a cast to el.
	/// </summary>
	internal static void ReleaseCoBase(tftypes.co *a)
	{
		lfg((NativeCpp.el*)a);
	}

	/// <summary>
	/// Looks up a public static method by assembly, full type name and method name. It returns the
	/// method only if it takes no parameters or exactly one MethodCallContext, and bNeedContext
	/// then tells the caller whether to pass a context. Every failure, including an exception,
	/// returns null.
	/// </summary>
	internal static System.Reflection.MethodInfo TryLoadStaticMethod(string assemName, string typeName, string methodName, ref bool bNeedContext)
	{
		System.Reflection.MethodInfo method;
		// Reset first so that every null-returning path also leaves the flag false, whatever the
		// caller passed in.
		bNeedContext = false;
		try
		{
			System.Reflection.Assembly assem = null;
			// A name with no directory part is treated as an assembly name for Assembly.Load; for
			// example, "Tools" gives an empty directory. A name with a directory, for example
			// lib\Tools.dll (directory "lib"), must exist on disk and is loaded by path. A path
			// that does not exist returns null without throwing.
			if (string.IsNullOrWhiteSpace(System.IO.Path.GetDirectoryName(assemName)))
				assem = System.Reflection.Assembly.Load(assemName);
			else if (System.IO.File.Exists(assemName))
				assem = System.Reflection.Assembly.LoadFrom(assemName);
			else
				return null;
			// Only public exported types are scanned, and the match is on the exact FullName, so a
			// nested type must be named with its '+' separator.
			foreach (System.Type type in assem.GetExportedTypes())
			{
				if (type.FullName == typeName)
				{
					// GetMethod with only a name finds a public method. If that name is overloaded
					// it throws AmbiguousMatchException, which the catch below turns into a null
					// result.
					method = type.GetMethod(methodName);
					if (method != null && method.IsStatic)
					{
						System.Reflection.ParameterInfo[] parameters = method.GetParameters();
						int length = parameters.Length;
						// A parameterless method needs no context, so the flag stays false.
						if (length == 0)
						{
							bNeedContext = false;
							return method;
						}
						// The parameter type must be MethodCallContext itself: a derived or base
						// type fails this equality test, and the method is rejected.
						if (length == 1 && parameters[0].ParameterType == typeof(SelroLia.Model.Structure.MethodCallContext))
						{
							bNeedContext = true;
							return method;
						}
					}
					// The search stops at the first type whose name matches, even when its method
					// was missing, was not static or had the wrong signature.
					break;
				}
			}
		}
		catch (System.Exception exc)
		{
			// Any exception from loading or reflection is reported through Debug.Fail, which stays
			// compiled because DEBUG is defined at the top. Control then reaches the null return.
			System.Diagnostics.Debug.Fail(exc.Message);
		}
		return null;
	}

	/// <summary>
	/// The dq to dv group, six types, releases through ldu after a cast to eh.
	/// </summary>
	internal static void ReleaseDqBase(NativeCpp.dq *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	internal static void ReleaseDrBase(NativeCpp.dr *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	internal static void ReleaseDsBase(NativeCpp.ds *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	internal static void ReleaseDtBase(NativeCpp.dt *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	internal static void ReleaseDuBase(NativeCpp.du *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	internal static void ReleaseDvBase(NativeCpp.dv *a)
	{
		ldu((NativeCpp.eh*)a);
	}

	/// <summary>
	/// Forwards both arguments to lhe with the target cast to NativeBlock8Cell03, then returns the
	/// target pointer so the caller can use the result as the initialized object.
	/// </summary>
	internal static NativeCpp.FixedBlock8Part39 *AssignEnToEa(NativeCpp.FixedBlock8Part39 *a, NativeCpp.FixedBlock56Part83 *_Arg0, NativeCpp.NativeBlock16Cell33 *_Arg1)
	{
		lhe((NativeCpp.NativeBlock8Cell03*)a, _Arg0, _Arg1);
		return a;
	}

	/// <summary>
	/// Runs lhi on the context, then frees its 64-byte block only if bit 0 of _Op_flags is set.
	/// Flags 1 tears down and frees; flags 0 tears down and leaves the memory to its owner. The
	/// same address is returned in both cases, and it must not be dereferenced after a free.
	/// </summary>
	internal static void *DestroyRegenContext(TFDocRegenContext *a, uint _Op_flags)
	{
		lhi(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 64UL);
		return a;
	}

	/// <summary>
	/// Identity helper: returns its argument unchanged, with no null check or dereference. Every
	/// PassThrough member below follows the same pattern for another pointer type.
	/// </summary>
	internal static NativeCpp.eu *PassThroughEu(NativeCpp.eu *_Arg)
	{
		return _Arg;
	}

	internal static CTfw32Doc *PassThroughTfw32Doc(CTfw32Doc *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.ew *PassThroughEw(NativeCpp.ew *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.ex *PassThroughEx(NativeCpp.ex *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.ey *PassThroughEy(NativeCpp.ey *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.UniqueID *PassThroughUniqueId(tftypes.UniqueID *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.DocInstance **PassThroughDocInstancePointer(tftypes.DocInstance **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.DocLink **PassThroughDocLinkPointer(tftypes.DocLink **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.DocLinkInstance **PassThroughDocLinkInstancePointer(tftypes.DocLinkInstance **_Arg)
	{
		return _Arg;
	}

	internal static SelroLia.Model.Structure.af.__l2.eb *PassThroughStructureEb(SelroLia.Model.Structure.af.__l2.eb *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the value read from _New_val into *_Val and returns the previous *_Val, cast to
	/// EnumValue*. If *_Val holds A and *_New_val holds B, afterwards *_Val holds B, the result is
	/// A, and *_New_val still holds B. Both slots are dereferenced directly, so neither may be
	/// null.
	/// </summary>
	internal static tftypes.EnumValue *ExchangeEnumValuePointer(tftypes.EnumValue **_Val, void **_New_val)
	{
		tftypes.EnumValue *ret_val = *_Val; *_Val = (tftypes.EnumValue *)*_New_val; return ret_val;
	}

	internal static tftypes.UnitValue *ExchangeUnitValuePointer(tftypes.UnitValue **_Val, void **_New_val)
	{
		tftypes.UnitValue *ret_val = *_Val; *_Val = (tftypes.UnitValue *)*_New_val; return ret_val;
	}

	internal static tftypes.Domain *ExchangeDomainPointer(tftypes.Domain **_Val, void **_New_val)
	{
		tftypes.Domain *ret_val = *_Val; *_Val = (tftypes.Domain *)*_New_val; return ret_val;
	}

	internal static tftypes.Parameter *ExchangeParameterPointer(tftypes.Parameter **_Val, void **_New_val)
	{
		tftypes.Parameter *ret_val = *_Val; *_Val = (tftypes.Parameter *)*_New_val; return ret_val;
	}

	internal static tftypes.IconValue *ExchangeIconValuePointer(tftypes.IconValue **_Val, void **_New_val)
	{
		tftypes.IconValue *ret_val = *_Val; *_Val = (tftypes.IconValue *)*_New_val; return ret_val;
	}

	/// <summary>
	/// Typed form: the new-value slot already has the Value* type, so no cast is needed.
	/// ExchangeValuePointerUntyped below takes a void** slot instead.
	/// </summary>
	internal static tftypes.Value *ExchangeValuePointer(tftypes.Value **_Val, tftypes.Value **_New_val)
	{
		tftypes.Value *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static tftypes.Value *ExchangeValuePointerUntyped(tftypes.Value **_Val, void **_New_val)
	{
		tftypes.Value *ret_val = *_Val; *_Val = (tftypes.Value *)*_New_val; return ret_val;
	}

	internal static NativeCpp.NativeBlob16Slot053 *PassThroughCl(NativeCpp.NativeBlob16Slot053 *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.BaseObject *ExchangeBaseObjectPointer(tftypes.BaseObject **_Val, void **_New_val)
	{
		tftypes.BaseObject *ret_val = *_Val; *_Val = (tftypes.BaseObject *)*_New_val; return ret_val;
	}

	internal static tftypes.UniqueID *PassThroughUniqueIdAlt(tftypes.UniqueID *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.IConstEnumerator **PassThroughConstEnumeratorPointer(tftypes.IConstEnumerator **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.IconValue **PassThroughIconValuePointer(tftypes.IconValue **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Value **PassThroughValuePointer(tftypes.Value **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Value **PassThroughValuePointerAlt(tftypes.Value **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.UnitValue **PassThroughUnitValuePointer(tftypes.UnitValue **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.EnumValue **PassThroughEnumValuePointer(tftypes.EnumValue **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Parameter **PassThroughParameterPointer(tftypes.Parameter **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.UniqueID *PassThroughUniqueIdThird(tftypes.UniqueID *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.ez *PassThroughEz(NativeCpp.ez *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.LinkInfo *PassThroughLinkInfo(tftypes.LinkInfo *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeBlock16Cell33 *PassThroughEs(NativeCpp.NativeBlock16Cell33 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell33 *PassThroughEsAlt(NativeCpp.NativeBlock16Cell33 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.ez *PassThroughEzAlt(NativeCpp.ez *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.IConstEnumerator *ExchangeConstEnumeratorPointer(tftypes.IConstEnumerator **_Val, void **_New_val)
	{
		tftypes.IConstEnumerator *ret_val = *_Val; *_Val = (tftypes.IConstEnumerator *)*_New_val; return ret_val;
	}

	/// <summary>
	/// Releases the fixed block by casting it to ff and calling lhg.
	/// </summary>
	internal static void ReleaseFiBase(NativeCpp.FixedBlock16Part109 *a)
	{
		lhg((NativeCpp.ff*)a);
	}

	internal static tftypes.UniqueID *PassThroughUniqueIdValue(tftypes.UniqueID *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.FixedBlock56Part83 **PassThroughErPointer(NativeCpp.FixedBlock56Part83 **_Arg)
	{
		return _Arg;
	}

	internal static TFDocRegenContext *PassThroughRegenContext(TFDocRegenContext *_Val)
	{
		return _Val;
	}

	internal static tftypes.IconValue **PassThroughIconValuePointerAlt(tftypes.IconValue **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Parameter **PassThroughParameterPointerAlt(tftypes.Parameter **_Arg)
	{
		return _Arg;
	}

	internal static SelroLia.Model.Structure.LinkAggregateTempDisabler *PassThroughLinkAggregateTempDisabler(SelroLia.Model.Structure.LinkAggregateTempDisabler *_Val)
	{
		return _Val;
	}

	internal static SelroLia.Model.Structure.NativeLinkedObjectInfo *PassThroughNativeLinkedObjectInfo(SelroLia.Model.Structure.NativeLinkedObjectInfo *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same old-for-new exchange as the Exchange helpers above, here for two slots of the same
	/// FixedBlock56Part83 type.
	/// </summary>
	internal static NativeCpp.FixedBlock56Part83 *ExchangeErPointers(NativeCpp.FixedBlock56Part83 **_Val, NativeCpp.FixedBlock56Part83 **_New_val)
	{
		NativeCpp.FixedBlock56Part83 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.fb *PassThroughFb(NativeCpp.fb *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp._One_then_variadic_args_t *PassThroughOneThenVariadicArgs(NativeCpp._One_then_variadic_args_t *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.fb *PassThroughFbAlt(NativeCpp.fb *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.fe *PassThroughFe(NativeCpp.fe *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock56Part83 *ExchangeErPointerUntyped(NativeCpp.FixedBlock56Part83 **_Val, void **_New_val)
	{
		NativeCpp.FixedBlock56Part83 *ret_val = *_Val; *_Val = (NativeCpp.FixedBlock56Part83 *)*_New_val; return ret_val;
	}

	internal static NativeCpp.NativeBlock8Cell38 *ExchangeFcPointers(NativeCpp.NativeBlock8Cell38 **_Val, NativeCpp.NativeBlock8Cell38 **_New_val)
	{
		NativeCpp.NativeBlock8Cell38 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.fg *PassThroughFg(NativeCpp.fg *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.em *PassThroughEm(NativeCpp.em *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the two slots through a temporary. When both arguments point to the same slot, the
	/// value is read and written back unchanged.
	/// </summary>
	internal static void SwapErPointers(NativeCpp.FixedBlock56Part83 **_Left, NativeCpp.FixedBlock56Part83 **_Right)
	{
		NativeCpp.FixedBlock56Part83 *tmp = *_Left; *_Left = *_Right; *_Right = tmp;
	}

	/// <summary>
	/// The pred argument is never read; equality comes only from lhh on the two IDs, and the bool
	/// is returned as one byte.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool UniqueIdsEqual(NativeCpp.fb *pred, tftypes.UniqueID *_Left, tftypes.UniqueID *_Right)
	{
		return lhh(_Left, _Right);
	}

	internal static void *ExchangeVoidPointer(void **_Val, void **_New_val)
	{
		void *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.FixedBlock56Part83 **PassThroughErPointerAlt(NativeCpp.FixedBlock56Part83 **_Val)
	{
		return _Val;
	}

	internal static SelroLia.Model.Structure.NativeLinkedObjectInfo **PassThroughNativeLinkedObjectInfoPointer(SelroLia.Model.Structure.NativeLinkedObjectInfo **_Arg)
	{
		return _Arg;
	}

	internal static SelroLia.Model.Structure.NativeLinkedObjectInfo *PassThroughNativeLinkedObjectInfoAlt(SelroLia.Model.Structure.NativeLinkedObjectInfo *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.LinkInfo *PassThroughLinkInfoValue(tftypes.LinkInfo *_Val)
	{
		return _Val;
	}

	internal static tftypes.LinkInfo *PassThroughLinkInfoAlt(tftypes.LinkInfo *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Parameter **PassThroughParameterPointerThird(tftypes.Parameter **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.IConstEnumerator **PassThroughConstEnumeratorPointerAlt(tftypes.IConstEnumerator **_Arg)
	{
		return _Arg;
	}

	internal static SelroLia.Model.Structure.af.__l2.eb *PassThroughStructureEbValue(SelroLia.Model.Structure.af.__l2.eb *_Val)
	{
		return _Val;
	}

	internal static tftypes.Instance **PassThroughInstancePointer(tftypes.Instance **_Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Dereferences both instance slots and passes the two instance pointers, not the slots, to ied
	/// together with _Obj. The slots themselves are left untouched.
	/// </summary>
	internal static void ConnectInstances(SelroLia.Model.Structure.af.__l2.eb *_Obj, tftypes.Instance **_Arg1, tftypes.Instance **_Arg2)
	{
		ied(_Obj, *_Arg1, *_Arg2);
	}

	internal static NativeCpp.fh *PassThroughFh(NativeCpp.fh *_Pval)
	{
		return _Pval;
	}

	/// <summary>
	/// Same teardown-then-optional-free pattern as DestroyRegenContext, with lfo as the teardown
	/// and an 8-byte block.
	/// </summary>
	internal static void *DestroyDb(NativeCpp.NativeBlob8Slot127 *a, uint _Op_flags)
	{
		lfo(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 8UL);
		return a;
	}

	internal static tftypes.Parameter **PassThroughParameterPointerFourth(tftypes.Parameter **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlob8Slot127 *PassThroughDb(NativeCpp.NativeBlob8Slot127 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlob8Slot127 *PassThroughDbAlt(NativeCpp.NativeBlob8Slot127 *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.LinkInfo **PassThroughLinkInfoPointer(tftypes.LinkInfo **_Arg)
	{
		return _Arg;
	}

	internal static tftypes.LinkInfo *PassThroughLinkInfoThird(tftypes.LinkInfo *_Arg)
	{
		return _Arg;
	}

	internal static sbyte *PassThroughSbytePointer(sbyte *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.Parameter ***PassThroughParameterPointerPointer(tftypes.Parameter ***_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock56Part83 **PassThroughErPointerThird(NativeCpp.FixedBlock56Part83 **_Arg)
	{
		return _Arg;
	}

	internal static SelroLia.Model.Structure.af.__l2.eb *PassThroughStructureEbArg(SelroLia.Model.Structure.af.__l2.eb *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeBlob8Slot127 *PassThroughDbArg(NativeCpp.NativeBlob8Slot127 *_Arg)
	{
		return _Arg;
	}

	internal static tftypes.UniqueID *PassThroughUniqueIdFourth(tftypes.UniqueID *_Arg)
	{
		return _Arg;
	}

	internal static sbyte *PassThroughSbyteArg(sbyte *_Arg)
	{
		return _Arg;
	}

	internal static bool *PassThroughBool(bool *_Arg)
	{
		return _Arg;
	}

	internal static bool *PassThroughBoolAlt(bool *_Arg)
	{
		return _Arg;
	}

	internal static CTFObject **PassThroughCtfObjectPointer(CTFObject **_Arg)
	{
		return _Arg;
	}

	internal static CTFObject **PassThroughCtfObjectPointerAlt(CTFObject **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp._Zero_then_variadic_args_t *PassThroughZeroThenVariadicArgs(NativeCpp._Zero_then_variadic_args_t *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeValueBlock32 *PassThroughCn(NativeCpp.NativeValueBlock32 *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// The References object is cast to iv and released through lpg.
	/// </summary>
	internal static void ReleaseReferences(TFReference.References *a)
	{
		lpg((NativeCpp.iv*)a);
	}

	/// <summary>
	/// The NativeHandleBlock is cast to FixedBlock16Part12 and released through low.
	/// </summary>
	internal static void ReleaseIh(NativeCpp.NativeHandleBlock *a)
	{
		low((NativeCpp.FixedBlock16Part12*)a);
	}

	/// <summary>
	/// The hash is whatever iiv computes from the key slot; nothing is added or combined here.
	/// </summary>
	internal static ulong HashWeakReferenceKey(WeakTFObjectReference **_Keyval)
	{
		return iiv(_Keyval);
	}

	/// <summary>
	/// Initializes a through lpi, with a reinterpreted as FixedBlock8Part119, and returns a. The
	/// Construct helpers further down follow this shape with other routines.
	/// </summary>
	internal static NativeCpp.FixedBlock8Part23 *ConstructIy(NativeCpp.FixedBlock8Part23 *a, NativeCpp.FixedBlock32Part64 *_Arg0, NativeCpp.NativeBlock16Cell13 *_Arg1)
	{
		lpi((NativeCpp.FixedBlock8Part119*)a, _Arg0, _Arg1);
		return a;
	}

	/// <summary>
	/// Teardown via lqu, and the 16-byte block is freed when bit 0 of the flags is set.
	/// </summary>
	internal static void *DestroyCompoundString(CCompoundString *a, uint _Op_flags)
	{
		lqu(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 16UL);
		return a;
	}

	internal static NativeCpp.je *PassThroughJe(NativeCpp.je *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell13 *PassThroughJa(NativeCpp.NativeBlock16Cell13 *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// The FixedBlock16Part93 is cast to jp and passed to lpk.
	/// </summary>
	internal static void ReleaseJr(NativeCpp.FixedBlock16Part93 *a)
	{
		lpk((NativeCpp.jp*)a);
	}

	/// <summary>
	/// Pairs with ConstructJn below: each casts the target to its own type (jk here, jl there) and
	/// calls a different routine, lpj or lpl.
	/// </summary>
	internal static NativeCpp.jm *ConstructJm(NativeCpp.jm *a, NativeCpp.jd *_Arg0, NativeCpp.jj *_Arg1)
	{
		lpj((NativeCpp.jk*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.jn *ConstructJn(NativeCpp.jn *a, NativeCpp.jo *_Arg0, NativeCpp.js *_Arg1)
	{
		lpl((NativeCpp.jl*)a, _Arg0, _Arg1);
		return a;
	}

	internal static int *PassThroughIntPointer(int *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.FixedBlock32Part64 **PassThroughIzPointer(NativeCpp.FixedBlock32Part64 **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock32Part64 *ExchangeIzPointers(NativeCpp.FixedBlock32Part64 **_Val, NativeCpp.FixedBlock32Part64 **_New_val)
	{
		NativeCpp.FixedBlock32Part64 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.jf *PassThroughJf(NativeCpp.jf *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jg *PassThroughJg(NativeCpp.jg *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jh *PassThroughJh(NativeCpp.jh *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Untyped counterpart of ExchangeIzPointers: the new value is read from a void** slot and cast
	/// before it is stored.
	/// </summary>
	internal static NativeCpp.FixedBlock32Part64 *ExchangeIzPointerUntyped(NativeCpp.FixedBlock32Part64 **_Val, void **_New_val)
	{
		NativeCpp.FixedBlock32Part64 *ret_val = *_Val; *_Val = (NativeCpp.FixedBlock32Part64 *)*_New_val; return ret_val;
	}

	/// <summary>
	/// The _Arg0 argument is not read; only the two pointed-to ints are compared.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLessThanInt(NativeCpp.jf *_Arg0, int *_Left, int *_Right)
	{
		// Strict comparison routed through a byte. For example, 3 and 5 give 1, so the result is
		// true; 5 and 5 give 0, so the result is false, and equal values never compare as less.
		return (byte)(*_Left < *_Right ? 1 : 0) != (byte)0;
	}

	internal static NativeCpp.FixedBlock32Part64 **PassThroughIzPointerAlt(NativeCpp.FixedBlock32Part64 **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.it *PassThroughIt(NativeCpp.it *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.jt *PassThroughJt(NativeCpp.jt *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell13 *PassThroughJaAlt(NativeCpp.NativeBlock16Cell13 *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// Teardown via lpm, then a 40-byte free when bit 0 of _Op_flags is set.
	/// </summary>
	internal static void *DestroyReferenceInfo(TFReference.ReferenceInfo *a, uint _Op_flags)
	{
		lpm(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 40UL);
		return a;
	}

	internal static NativeCpp.FixedBlock32Part64 **PassThroughIzPointerThird(NativeCpp.FixedBlock32Part64 **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jm *PassThroughJm(NativeCpp.jm *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jn *PassThroughJn(NativeCpp.jn *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jd **PassThroughJdPointer(NativeCpp.jd **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.jd **PassThroughJdPointerAlt(NativeCpp.jd **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jo **PassThroughJoPointer(NativeCpp.jo **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.jo **PassThroughJoPointerAlt(NativeCpp.jo **_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// DestroyIt and DestroyJt differ only in their teardown routine (lpn or lpo) and in the size
	/// they free (32 or 16 bytes).
	/// </summary>
	internal static void *DestroyIt(NativeCpp.it *a, uint _Op_flags)
	{
		lpn(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 32UL);
		return a;
	}

	internal static void *DestroyJt(NativeCpp.jt *a, uint _Op_flags)
	{
		lpo(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 16UL);
		return a;
	}

	internal static NativeCpp.jm *PassThroughJmAlt(NativeCpp.jm *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.jn *PassThroughJnAlt(NativeCpp.jn *_Val)
	{
		return _Val;
	}

	internal static int *PassThroughIntPointerAlt(int *_Arg)
	{
		return _Arg;
	}

	internal static int *PassThroughIntPointerThird(int *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Teardown via lqv, and a 32-byte free when bit 0 is set.
	/// </summary>
	internal static void *DestroyParentInfo(ParentInfo *a, uint _Op_flags)
	{
		lqv(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 32UL);
		return a;
	}

	internal static int *PassThroughIntPointerFourth(int *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange for a SketchConstraint slot; the value read from _New_val is reinterpreted as a
	/// SketchConstraint pointer.
	/// </summary>
	internal static SketchConstraint *ExchangeSketchConstraintPointer(SketchConstraint **_Val, void **_New_val)
	{
		SketchConstraint *ret_val = *_Val; *_Val = (SketchConstraint *)*_New_val; return ret_val;
	}

	/// <summary>
	/// Uses a second flag bit: after lsm runs, bit 0 decides whether memory is released at all, and
	/// bit 2 (value 4) picks how it is released.
	/// </summary>
	internal static void *DestroySketchConstraint(SketchConstraint *a, uint _Op_flags)
	{
		lsm(a);
		if ((_Op_flags & 1U) != 0U)
		{
			// With bit 2 clear the memory goes to lqp; with it set, delete frees a single 384-byte
			// block. Flags 1 calls lqp, flags 5 calls delete, and flags 0 or 4 free nothing
			// because bit 0 is clear.
			if ((_Op_flags & 4U) == 0U)
				lqp(a);
			else
				delete(a, 384UL);
		}
		return a;
	}

	internal static ParentInfo **PassThroughParentInfoPointer(ParentInfo **_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// TFPoints is cast to kr and released through mmh.
	/// </summary>
	internal static void ReleaseTfPoints(TFPoints *a)
	{
		mmh((NativeCpp.kr*)a);
	}

	internal static void ReleaseMt(NativeCpp.NativeBlob16Slot046 *a)
	{
		lxh((NativeCpp.FixedBlock16Part07*)a);
	}

	internal static void ReleaseNp(NativeCpp.np *a)
	{
		lxb((NativeCpp.pq*)a);
	}

	internal static void ReleaseNu(NativeCpp.NativeBlob16Slot042 *a)
	{
		mal((NativeCpp.FixedBlock16Part03*)a);
	}

	/// <summary>
	/// Shares mal and the FixedBlock16Part03 cast with ReleaseNu above, so both types are released
	/// by the same routine.
	/// </summary>
	internal static void ReleaseBeforeReplaceParentsParam(BeforeReplaceParentsParam *a)
	{
		mal((NativeCpp.FixedBlock16Part03*)a);
	}

	internal static void ReleaseNv(NativeCpp.nv *a)
	{
		lwl((NativeCpp.pp*)a);
	}

	internal static void ReleaseNx(NativeCpp.NativeBlob16Slot044 *a)
	{
		lyf((NativeCpp.FixedBlock16Part05*)a);
	}

	internal static void ReleaseOe(NativeCpp.oe *a)
	{
		lwe((NativeCpp.pm*)a);
	}

	/// <summary>
	/// Of through Ok, six types, all release through lvz after a cast to pl.
	/// </summary>
	internal static void ReleaseOf(NativeCpp.of *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOg(NativeCpp.og *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOh(NativeCpp.oh *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOi(NativeCpp.oi *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOj(NativeCpp.oj *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOk(NativeCpp.ok *a)
	{
		lvz((NativeCpp.pl*)a);
	}

	internal static void ReleaseOl(NativeCpp.NativeBlob16Slot045 *a)
	{
		lxv((NativeCpp.FixedBlock16Part06*)a);
	}

	internal static void ReleaseOp(NativeCpp.op *a)
	{
		lvw((NativeCpp.pk*)a);
	}

	internal static NativeCpp.FixedBlock8Part19 *ConstructQd(NativeCpp.FixedBlock8Part19 *a, NativeCpp.FixedBlock40Part57 *_Arg0, NativeCpp.NativeBlock16Cell06 *_Arg1)
	{
		mbn((NativeCpp.FixedBlock8Part115*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.FixedBlock8Part18 *ConstructPw(NativeCpp.FixedBlock8Part18 *a, NativeCpp.FixedBlock40Part55 *_Arg0, NativeCpp.NativeBlock16Cell04 *_Arg1)
	{
		mbp((NativeCpp.FixedBlock8Part113*)a, _Arg0, _Arg1);
		return a;
	}

	/// <summary>
	/// ConstructOq and ConstructOs take the same argument types and both call mbk on the target
	/// cast to FixedBlock8Part134; only the declared target type differs.
	/// </summary>
	internal static NativeCpp.FixedBlock8Part50 *ConstructOq(NativeCpp.FixedBlock8Part50 *a, NativeCpp.FixedBlock56Part80 *_Arg0, NativeCpp.NativeBlock16Cell30 *_Arg1)
	{
		mbk((NativeCpp.FixedBlock8Part134*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.NativeBlock8Cell12 *ConstructOs(NativeCpp.NativeBlock8Cell12 *a, NativeCpp.FixedBlock56Part80 *_Arg0, NativeCpp.NativeBlock16Cell30 *_Arg1)
	{
		mbk((NativeCpp.FixedBlock8Part134*)a, _Arg0, _Arg1);
		return a;
	}

	/// <summary>
	/// Same two-bit scheme as DestroySketchConstraint: loj tears down, then, with bit 0 set, bit 2
	/// chooses between mdb and a 344-byte delete.
	/// </summary>
	internal static void *DestroyTextStyle(TEXT_STYLE *a, uint _Op_flags)
	{
		loj(a);
		if ((_Op_flags & 1U) != 0U)
		{
			if ((_Op_flags & 4U) == 0U)
				mdb(a);
			else
				delete(a, 344UL);
		}
		return a;
	}

	/// <summary>
	/// Same construct shape with mbl, the target reinterpreted as NativeBlock8Cell01.
	/// </summary>
	internal static NativeCpp.FixedBlock8Part51 *ConstructNw(NativeCpp.FixedBlock8Part51 *a, NativeCpp.FixedBlock64Part81 *_Arg0, NativeCpp.NativeBlock16Cell31 *_Arg1)
	{
		mbl((NativeCpp.NativeBlock8Cell01*)a, _Arg0, _Arg1);
		return a;
	}

	/// <summary>
	/// ConstructMx, ConstructMz and ConstructNt all call mbm with FixedBlock48Part70 and
	/// NativeBlock16Cell19 arguments, differing only in the declared target type.
	/// </summary>
	internal static NativeCpp.FixedBlock8Part29 *ConstructMx(NativeCpp.FixedBlock8Part29 *a, NativeCpp.FixedBlock48Part70 *_Arg0, NativeCpp.NativeBlock16Cell19 *_Arg1)
	{
		mbm((NativeCpp.FixedBlock8Part124*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.FixedBlock8Part43 *ConstructMz(NativeCpp.FixedBlock8Part43 *a, NativeCpp.FixedBlock48Part70 *_Arg0, NativeCpp.NativeBlock16Cell19 *_Arg1)
	{
		mbm((NativeCpp.FixedBlock8Part124*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.NativeBlock8Cell06 *ConstructNt(NativeCpp.NativeBlock8Cell06 *a, NativeCpp.FixedBlock48Part70 *_Arg0, NativeCpp.NativeBlock16Cell19 *_Arg1)
	{
		mbm((NativeCpp.FixedBlock8Part124*)a, _Arg0, _Arg1);
		return a;
	}

	internal static NativeCpp.FixedBlock8Part35 *ConstructNs(NativeCpp.FixedBlock8Part35 *a, NativeCpp.FixedBlock40Part79 *_Arg0, NativeCpp.NativeBlock16Cell29 *_Arg1)
	{
		mbo((NativeCpp.FixedBlock8Part133*)a, _Arg0, _Arg1);
		return a;
	}

	internal static uint *PassThroughUintPointer(uint *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.Link **PassThroughCircuitLinkPointer(Circuit.Link **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.mu *PassThroughMu(NativeCpp.mu *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.Point *PassThroughCircuitPoint(Circuit.Point *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.mu *PassThroughMuAlt(NativeCpp.mu *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.LinksGroup **PassThroughLinksGroupPointer(Circuit.LinksGroup **_Arg)
	{
		return _Arg;
	}

	internal static TEXT_STYLE *PassThroughTextStyle(TEXT_STYLE *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.pc *PassThroughPc(NativeCpp.pc *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.Link **PassThroughCircuitLinkPointerAlt(Circuit.Link **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeBlob16Slot044 *PassThroughNx(NativeCpp.NativeBlob16Slot044 *_Arg)
	{
		return _Arg;
	}

	internal static TFReference.ReferenceInfo *PassThroughReferenceInfo(TFReference.ReferenceInfo *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.ra *PassThroughRa(NativeCpp.ra *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.rb *PassThroughRb(NativeCpp.rb *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlob16Slot057 *PassThroughNz(NativeCpp.NativeBlob16Slot057 *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.kq *PassThroughKq(NativeCpp.kq *_Val)
	{
		return _Val;
	}

	internal static TFPoint *PassThroughTfPoint(TFPoint *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Unlike the pass-through helpers, this reads memory: the first pointer-sized field of the na
	/// block is taken as a double pointer and returned. _Pval must point to a block that stores
	/// such a pointer.
	/// </summary>
	internal static double *ReadNaAsDoublePointer(NativeCpp.na *_Pval)
	{
		return *(double **)_Pval;
	}

	internal static Circuit.LinksGroup **PassThroughLinksGroupPointerAlt(Circuit.LinksGroup **_Arg)
	{
		return _Arg;
	}

	internal static Circuit.LinksGroup **PassThroughLinksGroupPointerThird(Circuit.LinksGroup **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock8Part124 *PassThroughPa(NativeCpp.FixedBlock8Part124 *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeBlock8Cell06 *PassThroughNtAlt(NativeCpp.NativeBlock8Cell06 *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.Link **PassThroughCircuitLinkPointerThird(Circuit.Link **_Arg)
	{
		return _Arg;
	}

	internal static TFMultilineText **PassThroughMultilineTextPointer(TFMultilineText **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.mu **PassThroughMuPointer(NativeCpp.mu **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.pc *PassThroughPcAlt(NativeCpp.pc *_Arg)
	{
		return _Arg;
	}

	internal static Circuit.WireConnectionInfo *PassThroughWireConnectionInfo(Circuit.WireConnectionInfo *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.NativeBlob16Slot057 *PassThroughNzAlt(NativeCpp.NativeBlob16Slot057 *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.mu *PassThroughMuThird(NativeCpp.mu *_Arg)
	{
		return _Arg;
	}

	internal static TFPoint *PassThroughTfPointAlt(TFPoint *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.jq *PassThroughJq(NativeCpp.jq *_Arg)
	{
		return _Arg;
	}

	internal static double **PassThroughDoublePointer(double **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.qa *PassThroughQa(NativeCpp.qa *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.pr *PassThroughPr(NativeCpp.pr *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.pb *PassThroughPb(NativeCpp.pb *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlob32Slot039 *PassThroughPn(NativeCpp.NativeBlob32Slot039 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.ph *PassThroughPh(NativeCpp.ph *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell30 *PassThroughQj(NativeCpp.NativeBlock16Cell30 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell31 *PassThroughQl(NativeCpp.NativeBlock16Cell31 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell19 *PassThroughQo(NativeCpp.NativeBlock16Cell19 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell19 *PassThroughQoAlt(NativeCpp.NativeBlock16Cell19 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell06 *PassThroughQf(NativeCpp.NativeBlock16Cell06 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell29 *PassThroughQq(NativeCpp.NativeBlock16Cell29 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell29 *PassThroughQqAlt(NativeCpp.NativeBlock16Cell29 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell05 *PassThroughQy(NativeCpp.NativeBlock16Cell05 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell04 *PassThroughQh(NativeCpp.NativeBlock16Cell04 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell04 *PassThroughQhAlt(NativeCpp.NativeBlock16Cell04 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.FixedBlock16Part05 *PassThroughPe(NativeCpp.FixedBlock16Part05 *_Val)
	{
		return _Val;
	}

	internal static NativeCpp.NativeBlock16Cell02 *PassThroughRd(NativeCpp.NativeBlock16Cell02 *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads the first pointer-sized field of the nb block and returns it as a Link slot pointer,
	/// the same way ReadNaAsDoublePointer reads a double pointer.
	/// </summary>
	internal static Circuit.Link **ReadNbAsLinkPointer(NativeCpp.nb *_Pval)
	{
		return *(Circuit.Link ***)_Pval;
	}

	/// <summary>
	/// Sb through Sh each have their own release routine, from mbv down to mbq, called after a cast
	/// to the matching type.
	/// </summary>
	internal static void ReleaseSb(NativeCpp.FixedBlock16Part88 *a)
	{
		mbv((NativeCpp.rx*)a);
	}

	internal static void ReleaseSc(NativeCpp.FixedBlock16Part87 *a)
	{
		mbu((NativeCpp.rw*)a);
	}

	internal static void ReleaseSd(NativeCpp.FixedBlock16Part107 *a)
	{
		mbt((NativeCpp.rv*)a);
	}

	internal static void ReleaseSe(NativeCpp.FixedBlock16Part108 *a)
	{
		mbs((NativeCpp.ru*)a);
	}

	internal static void ReleaseSf(NativeCpp.FixedBlock16Part106 *a)
	{
		mbr((NativeCpp.rt*)a);
	}

	/// <summary>
	/// Teardown via mda, and a 40-byte free when bit 0 is set.
	/// </summary>
	internal static void *DestroyWireConnectionInfo(Circuit.WireConnectionInfo *a, uint _Op_flags)
	{
		mda(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 40UL);
		return a;
	}

	/// <summary>
	/// Teardown via maf, and a 16-byte free when bit 0 is set.
	/// </summary>
	internal static void *DestroyMu(NativeCpp.mu *a, uint _Op_flags)
	{
		maf(a);
		if ((_Op_flags & 1U) != 0U)
			delete(a, 16UL);
		return a;
	}

	internal static void ReleaseSh(NativeCpp.FixedBlock16Part98 *a)
	{
		mbq((NativeCpp.rs*)a);
	}

	internal static Circuit.LinksGroup **PassThroughLinksGroupPointerFourth(Circuit.LinksGroup **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.FixedBlock40Part57 **PassThroughQePointer(NativeCpp.FixedBlock40Part57 **_Arg)
	{
		return _Arg;
	}

	internal static Circuit.Link **PassThroughCircuitLinkPointerFourth(Circuit.Link **_Val)
	{
		return _Val;
	}

	internal static NativeCpp.FixedBlock40Part55 **PassThroughQgPointer(NativeCpp.FixedBlock40Part55 **_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Each Exchange helper from here to the end takes both slots with the same block type, so the
	/// new value is copied without a cast and the old value is returned.
	/// </summary>
	internal static NativeCpp.FixedBlock56Part80 *ExchangeQiPointers(NativeCpp.FixedBlock56Part80 **_Val, NativeCpp.FixedBlock56Part80 **_New_val)
	{
		NativeCpp.FixedBlock56Part80 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.NativeBlob8Slot076 *PassThroughRn(NativeCpp.NativeBlob8Slot076 *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock56Part80 **PassThroughQiPointer(NativeCpp.FixedBlock56Part80 **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock64Part81 *ExchangeQkPointers(NativeCpp.FixedBlock64Part81 **_Val, NativeCpp.FixedBlock64Part81 **_New_val)
	{
		NativeCpp.FixedBlock64Part81 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.NativeBlob8Slot077 *PassThroughRo(NativeCpp.NativeBlob8Slot077 *_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock64Part81 **PassThroughQkPointer(NativeCpp.FixedBlock64Part81 **_Arg)
	{
		return _Arg;
	}

	internal static NativeCpp.FixedBlock48Part70 *ExchangeQnPointers(NativeCpp.FixedBlock48Part70 **_Val, NativeCpp.FixedBlock48Part70 **_New_val)
	{
		NativeCpp.FixedBlock48Part70 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.FixedBlock40Part57 *ExchangeQePointers(NativeCpp.FixedBlock40Part57 **_Val, NativeCpp.FixedBlock40Part57 **_New_val)
	{
		NativeCpp.FixedBlock40Part57 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

	internal static NativeCpp.FixedBlock40Part79 *ExchangeQpPointers(NativeCpp.FixedBlock40Part79 **_Val, NativeCpp.FixedBlock40Part79 **_New_val)
	{
		NativeCpp.FixedBlock40Part79 *ret_val = *_Val; *_Val = *_New_val; return ret_val;
	}

}
