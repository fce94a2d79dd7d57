/*
 * Static helpers that connect managed code with native blocks reached through raw pointers. Most
 * methods return their argument unchanged. Init methods run a native routine on a block and return
 * that same pointer. Delete methods run a cleanup routine and then free the block, depending on
 * flag bits. Exchange and Swap methods move pointer values between two slots. A group of methods
 * keeps GCHandles in 8-byte slots so native blocks can reach managed objects such as MessagesBar
 * and PropertiesWindow. Two fully managed routines unescape XML entities and turn anchor tags in a
 * string into rich-text hyperlinks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using SelroLia;
using SelroLia.Command;
using SelroLia.Model.Model2D;
using SelroLia.UI;

internal partial class Module1
{
	/// <summary>
	/// Runs qos on block a, viewed as a NativeBlock8Cell02, together with A_0 and A_1, then returns
	/// a itself so the call can be chained; every Init method below has this shape, each with its
	/// own routine and pointer types.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part38* InitQosBlock(NativeCpp.FixedBlock8Part38* a, NativeCpp.FixedBlock56Part82* A_0, NativeCpp.NativeBlock16Cell32* A_1)
	{
		NativeCpp.FixedBlock8Part38* a2 = a;
		qos((NativeCpp.NativeBlock8Cell02*)a2, (NativeCpp.FixedBlock56Part82*)A_0, (NativeCpp.NativeBlock16Cell32*)A_1);
		return a;
	}

	/// <summary>
	/// Returns _Val without dereferencing it, so a null pointer passes straight through; every
	/// PassThrough method in this class follows the same rule.
	/// </summary>
	internal static unsafe NativeCpp.NativeBlock16Cell32* PassThroughAqv(NativeCpp.NativeBlock16Cell32* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same shape as InitQosBlock but routed through qss; InitQssBlockZz further down sends a
	/// differently typed block to the same qss routine.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part48* InitQssBlock(NativeCpp.FixedBlock8Part48* a, NativeCpp.FixedBlock56Part74* A_0, NativeCpp.NativeBlock16Cell23* A_1)
	{
		NativeCpp.FixedBlock8Part48* a2 = a;
		qss((NativeCpp.FixedBlock8Part128*)a2, (NativeCpp.FixedBlock56Part74*)A_0, (NativeCpp.NativeBlock16Cell23*)A_1);
		return a;
	}

	internal static unsafe CPageviewEspecElement* PassThroughPageviewEspec(CPageviewEspecElement* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PageViewExclusionObject* PassThroughExclusionObjectG(PageViewExclusionObject* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.zy* PassThroughZy(NativeCpp.zy* _Val)
	{
		return _Val;
	}


	/// <summary>
	/// Passes a NativeBlock8Cell10 into qss under the FixedBlock8Part128 view, so both Qss init
	/// helpers reach the same routine with the same A_0 and A_1 types.
	/// </summary>
	internal static unsafe NativeCpp.NativeBlock8Cell10* InitQssBlockZz(NativeCpp.NativeBlock8Cell10* a, NativeCpp.FixedBlock56Part74* A_0, NativeCpp.NativeBlock16Cell23* A_1)
	{
		NativeCpp.NativeBlock8Cell10* a2 = a;
		qss((NativeCpp.FixedBlock8Part128*)a2, (NativeCpp.FixedBlock56Part74*)A_0, (NativeCpp.NativeBlock16Cell23*)A_1);
		return a;
	}

	internal static unsafe PageViewExclusionObject** PassThroughExclusionPtrPtrA(PageViewExclusionObject** _Arg)
	{
		return _Arg;
	}

	internal static unsafe PageViewExclusionObject* PassThroughExclusionObjectN(PageViewExclusionObject* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands a to qta under the aab view and returns nothing; the Release methods below all make a
	/// single call of this kind to their own routine.
	/// </summary>
	internal static unsafe void ReleaseAabBlock(NativeCpp.FixedBlock16Part102* a)
	{
		qta((NativeCpp.aab*)a);
	}

	internal static unsafe PageViewExclusionObject** PassThroughExclusionPtrPtrB(PageViewExclusionObject** _Arg)
	{
		return _Arg;
	}

	internal static unsafe PageViewExclusionObject* PassThroughExclusionObjectR(PageViewExclusionObject* _Val)
	{
		return _Val;
	}

	internal static unsafe PageViewExclusionObject* PassThroughExclusionObjectT(PageViewExclusionObject* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Runs qyv on the list under the wy view and returns the same pointer;
	/// ReleaseUniqueIdentifierList below runs qyu on that same view.
	/// </summary>
	internal static unsafe UniqueIdentifierList* InitUniqueIdentifierList(UniqueIdentifierList* a)
	{
		UniqueIdentifierList* a2 = a;
		qyv((NativeCpp.wy*)a2);
		return a;
	}

	internal static unsafe void ReleaseUniqueIdentifierList(UniqueIdentifierList* a)
	{
		UniqueIdentifierList* a2 = a;
		qyu((NativeCpp.wy*)a2);
	}

	/// <summary>
	/// Forwards to qyw with the block viewed as arm; A_0 and A_1 pass through with their own types
	/// unchanged.
	/// </summary>
	internal static unsafe NativeCpp.arc* InitArcBlock(NativeCpp.arc* a, NativeCpp.ari* A_0, NativeCpp.arj* A_1)
	{
		NativeCpp.arc* a2 = a;
		qyw((NativeCpp.arm*)a2, (NativeCpp.ari*)A_0, (NativeCpp.arj*)A_1);
		return a;
	}

	internal static unsafe NativeCpp.arl* PassThroughArl(NativeCpp.arl* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.arj* PassThroughArj(NativeCpp.arj* _Val)
	{
		return _Val;
	}

	internal static unsafe INSCR.LinkedCCompString* PassThroughLinkedCCompStringA(INSCR.LinkedCCompString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe INSCR.LinkedCCompString* PassThroughLinkedCCompStringB(INSCR.LinkedCCompString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls qzc first and then frees the memory only when bit 0 of A_0 is set, passing 96 to
	/// delete. With A_0 = 0 the cleanup runs but the memory stays allocated; with A_0 = 1 both
	/// happen. The pointer is returned either way, so after a freeing call it must not be
	/// dereferenced.
	/// </summary>
	internal static unsafe void* DeleteLinkedCCompString(INSCR.LinkedCCompString* a, uint A_0)
	{
		qzc(a);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 96uL);
		}

		return a;
	}

	internal static unsafe INSCR.LinkedCCompString** PassThroughLinkedCCompStringPtrPtr(INSCR.LinkedCCompString** _Arg)
	{
		return _Arg;
	}

	internal static unsafe INSCR.LinkedCCompString* PassThroughLinkedCCompStringC(INSCR.LinkedCCompString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe INSCR.LinkedCCompString* PassThroughLinkedCCompStringD(INSCR.LinkedCCompString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The body is empty, so a call to this overload has no effect on either pointer.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, o.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Uses the same flag rule as DeleteLinkedCCompString, with rga as the cleanup step and 48
	/// passed to delete when bit 0 is set.
	/// </summary>
	internal static unsafe void* DeletePropertyListItem(PropertyListItem* a, uint A_0)
	{
		rga((PropertyListItem*)a);
		if (0 != (A_0 & 1U))
		{
			delete(a, 48uL);
		}

		return a;
	}

	/// <summary>
	/// Forwards to rgj with the block viewed as FixedBlock8Part122 and returns the original pointer
	/// for chaining.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part41* InitArpBlock(NativeCpp.FixedBlock8Part41* a, NativeCpp.FixedBlock48Part67* A_0, NativeCpp.NativeBlock16Cell16* A_1)
	{
		NativeCpp.FixedBlock8Part41* a2 = a;
		rgj((NativeCpp.FixedBlock8Part122*)a2, (NativeCpp.FixedBlock48Part67*)A_0, (NativeCpp.NativeBlock16Cell16*)A_1);
		return a;
	}

	internal static unsafe ObjPropertyID* PassThroughObjPropertyId(ObjPropertyID* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ars* PassThroughArs(NativeCpp.ars* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell16* PassThroughArx(NativeCpp.NativeBlock16Cell16* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseAshBlock(NativeCpp.FixedBlock16Part104* a)
	{
		rgl((NativeCpp.asf*)a);
	}

	internal static unsafe void ReleaseAsiBlock(NativeCpp.FixedBlock16Part96* a)
	{
		rgk((NativeCpp.ase*)a);
	}

	internal static unsafe NativeCpp.asj* PassThroughAsj(NativeCpp.asj* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot075* PassThroughAsc(NativeCpp.NativeBlob8Slot075* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob8Slot066* PassThroughAsd(NativeCpp.NativeBlob8Slot066* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the old pointer from *_Val, overwrites the slot with the pointer stored at *_New_val,
	/// and returns the old one. _New_val arrives as void** and is reinterpreted, so it must point
	/// at a slot holding a FixedBlock48Part67 pointer; that slot itself is left as it was.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock48Part67* ExchangeArwPointer(NativeCpp.FixedBlock48Part67** _Val, void** _New_val)
	{
		// The old value is captured before the write, because reading it afterwards would return
		// the new pointer.
		NativeCpp.FixedBlock48Part67* a = *_Val;
		*_Val = *(NativeCpp.FixedBlock48Part67**)_New_val;
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock48Part77* ExchangeAsbPointer(NativeCpp.FixedBlock48Part77** _Val, void** _New_val)
	{
		NativeCpp.FixedBlock48Part77* a = *_Val;
		*_Val = *(NativeCpp.FixedBlock48Part77**)_New_val;
		return a;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell27* PassThroughAsg(NativeCpp.NativeBlock16Cell27* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell16* PassThroughArxAlt(NativeCpp.NativeBlock16Cell16* _Val)
	{
		return _Val;
	}

    /// <summary>
    /// Orders two ObjPropertyIDs by the signed 32-bit integer at the start of each and returns true
    /// only when the left one is strictly smaller. Equal ids therefore give false in both
    /// directions, which keeps the ordering strict. The result is marshaled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsObjPropertyIdLess(NativeCpp.ask* a, ObjPropertyID* _Left, ObjPropertyID* _Right)
	{
		return *(int*)_Left < *(int*)_Right;
	}

	internal static unsafe NativeCpp.FixedBlock48Part77** PassThroughAsbPtrPtrA(NativeCpp.FixedBlock48Part77** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part77** PassThroughAsbPtrPtrB(NativeCpp.FixedBlock48Part77** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock48Part67** PassThroughArwPtrPtrA(NativeCpp.FixedBlock48Part67** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock48Part67** PassThroughArwPtrPtrB(NativeCpp.FixedBlock48Part67** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell27* PassThroughAsgAlt(NativeCpp.NativeBlock16Cell27* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs rgm, then passes 16 to delete only when bit 0 of A_0 is set; DeleteAsjBlock below does
	/// the same with rgn.
	/// </summary>
	internal static unsafe void* DeleteArsBlock(NativeCpp.ars* a, uint A_0)
	{
		NativeCpp.ars* a2 = a;
		rgm(a2);
		if (0 != (A_0 & 1U))
		{
			delete(a, 16uL);
		}

		return a;
	}

	internal static unsafe void* DeleteAsjBlock(NativeCpp.asj* a, uint A_0)
	{
		NativeCpp.asj* a2 = a;
		rgn(a2);
		if (0 != (A_0 & 1U))
		{
			delete(a, 16uL);
		}

		return a;
	}

	/// <summary>
	/// xml must not be null, since Replace is called on it directly; an empty string comes back
	/// empty.
	/// </summary>
	internal static string UnescapeXmlEntities(string xml)
	{
		// The order of the replacements matters: "&amp;" is decoded last, so an escaped entity
		// such as "&amp;lt;" becomes the literal text "&lt;" rather than "<". If "&amp;" were
		// decoded first, the string would be unescaped twice. Entities not in this list, such as
		// numeric ones, pass through unchanged.
		return xml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
	}

	internal static unsafe void ReleaseAsnBlock(NativeCpp.NativeBlob16Slot041* a)
	{
		rkj((NativeCpp.FixedBlock16Part02*)a);
	}

    /// <summary>
    /// Appends str to text, turning each anchor matched by the pattern into a hyperlink and
    /// everything around it into plain text. Returns true only when at least one match passed
    /// HyperLinkInfo.IsValid. If str has no "&lt;a" or no valid match, nothing is inserted, false
    /// is returned and text is left as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
	internal static bool InsertHtmlAnchorsIntoRichText(RichText text, string str)
	{
		bool bRes = false;
		// This substring test skips the regex entirely for strings without an anchor opening.
		if (str.Contains("<a"))
		{
			List<HyperLinkInfo> hyperLinks = new List<HyperLinkInfo>();
			// Regex.Matches yields non-overlapping matches from left to right, so the list stays
			// in position order, which the gap arithmetic below depends on. Anchors rejected by
			// IsValid are left out, so their raw markup ends up inside the plain-text gap inserted
			// before the next kept link.
			foreach (Match match in Regex.Matches(str, "<a[^><]*>[^<]{0,}</aW{0,}>", RegexOptions.IgnoreCase))
			{
				HyperLinkInfo linkInfo = new HyperLinkInfo(match.Index, match.Value);
				if (linkInfo.IsValid)
				{
					hyperLinks.Add(linkInfo);
				}
			}

			int i = 0;
			if (0 < hyperLinks.Count)
			{
				bRes = true;
				// A do-while is safe here because the count was checked to be above zero just
				// before.
				do
				{
					HyperLinkInfo nLink = hyperLinks[i];
					HyperLinkInfo pLink;
					if (i > 0)
					{
						pLink = hyperLinks[i - 1];
					}
					else
					{
						pLink = null;
					}
					HyperLinkInfo nextLink;
					if ((i + 1) < hyperLinks.Count)
					{
						nextLink = hyperLinks[i + 1];
					}
					else
					{
						nextLink = null;
					}
					int st;
					int st1;
					// The text before this link runs from the end of the previous kept link, or
					// from 0 for the first, up to this link's Start. Example: for a link with
					// Start 4 and Length 19 in a 27-character string, this inserts Substring(0,
					// 4). A link at Start 0 has no leading text.
					if (nLink.Start > 0)
					{
						int Loc = 0;
						if (pLink != null)
						{
							int pLength = pLink.Length;
							Loc = pLink.Start + pLength;
						}
						int st2 = nLink.Start - Loc;
						text.InsertText(str.Substring(Loc, st2));
					}
					// Init builds hyperlink properties against the target document. When it
					// returns null, the link text is inserted as plain text so the visible words
					// are still kept.
					HyperlinkProperties hyperlinkProperties = nLink.Init(text.Document);
					if (hyperlinkProperties != null)
					{
						text.InsertHyperlink(hyperlinkProperties);
					}
					else
					{
						text.InsertText(nLink.LinkText);
					}
					// The tail is inserted only after the last link. Continuing the example, 4 +
					// 19 = 23 is below 27, so Substring(23) adds the final four characters. A link
					// that ends exactly at the end of the string adds nothing more.
					if (nextLink == null)
					{
						st1 = nLink.Length;
						int num2 = nLink.Start + st1;
						if (num2 < str.Length)
						{
							st = nLink.Start;
							st1 = nLink.Length + st;
							text.InsertText(str.Substring(st1));
						}
					}

					i = i + 1;
				}
				while (i < hyperLinks.Count);
			}
		}

		return bRes;
	}

	/// <summary>
	/// Runs rpj, then frees the block only when bit 0 of A_0 is set; bit 2 (value 4) chooses how.
	/// With that bit clear the pointer goes to lqp; with it set the pointer goes to delete with
	/// 648. For example, A_0 = 1 goes to lqp, A_0 = 5 goes to delete, and A_0 = 4 frees nothing
	/// because bit 0 is clear.
	/// </summary>
	internal static unsafe void* DeleteRoughnessBlock(ROUGHNESS* a, uint A_0)
	{
		ROUGHNESS* a2 = a;
		rpj(a2);
		if (0 != (A_0 & 1U))
		{
			if (0 == (A_0 & 4U))
			{
				lqp(a);
			}
			else
			{
				delete((void*)a, 648uL);
			}
		}

		return a;
	}

	internal static unsafe void ReleaseMetafileProperties(Rich.MetafileProperties* a)
	{
		Rich.MetafileProperties* a2 = a;
		rkp((NativeCpp.NativeBlob8Slot090*)a2);
	}

	/// <summary>
	/// Uses the same two-bit rule as DeleteRoughnessBlock, with rpg as the cleanup step and 640
	/// passed to delete.
	/// </summary>
	internal static unsafe void* DeleteTolerBlock(TOLER* a, uint A_0)
	{
		TOLER* a2 = a;
		rpg(a2);
		if (0 != (A_0 & 1U))
		{
			if (0 == (A_0 & 4U))
			{
				lqp(a);
			}
			else
			{
				delete((void*)a, 640uL);
			}
		}

		return a;
	}

	internal static unsafe NativeCpp.FixedBlock8Part14* InitAtdBlock(NativeCpp.FixedBlock8Part14* a, NativeCpp.FixedBlock40Part52* A_0, NativeCpp.NativeBlock16Cell01* A_1)
	{
		NativeCpp.FixedBlock8Part14* a2 = a;
		rlv((NativeCpp.FixedBlock8Part110*)a2, (NativeCpp.FixedBlock40Part52*)A_0, (NativeCpp.NativeBlock16Cell01*)A_1);
		return a;
	}

	/// <summary>
	/// Uses the same two-bit rule again, with rma as the cleanup step and 408 passed to delete on
	/// the bit-4 path.
	/// </summary>
	internal static unsafe void* DeleteMetafileBlock(METAFILE* a, uint A_0)
	{
		METAFILE* a2 = a;
		rma(a2);
		if (0 != (A_0 & 1U))
		{
			if (0 == (A_0 & 4U))
			{
				lqp(a);
			}
			else
			{
				delete((void*)a, 408uL);
			}
		}

		return a;
	}

	/// <summary>
	/// Only bit 0 of A_0 matters here: rjn always runs, and delete with 104 follows when that bit
	/// is set.
	/// </summary>
	internal static unsafe void* DeleteTextPlacementRect(TFTextPlacementRect* a, uint A_0)
	{
		TFTextPlacementRect* a2 = a;
		rjn(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 104uL);
		}

		return a;
	}

	internal static unsafe TFRect* PassThroughTfRectA(TFRect* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.atg* PassThroughAtg(NativeCpp.atg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ath* PassThroughAth(NativeCpp.ath* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.aph* PassThroughAph(NativeCpp.aph* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.ati* PassThroughAti(NativeCpp.ati* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the pointer previously held in *_Val after replacing it with the one stored at
	/// *_New_val; the source slot keeps its value.
	/// </summary>
	internal static unsafe ITextCoreMetafile* ExchangeMetafilePointer(ITextCoreMetafile** _Val, void** _New_val)
	{
		ITextCoreMetafile* a = *_Val;
		*_Val = *(ITextCoreMetafile**)_New_val;
		return a;
	}

	internal static unsafe NativeCpp.abq* PassThroughAbq(NativeCpp.abq* _Val)
	{
		return _Val;
	}

	internal static unsafe ROUGHNESS** PassThroughRoughnessPtrPtr(ROUGHNESS** _Arg)
	{
		return _Arg;
	}

	internal static unsafe TOLER** PassThroughTolerPtrPtr(TOLER** _Arg)
	{
		return _Arg;
	}

	internal static unsafe METAFILE* ExchangeMetafilePtrPtr(METAFILE** _Val, void** _New_val)
	{
		METAFILE* a = *_Val;
		*_Val = *(METAFILE**)_New_val;
		return a;
	}

	internal static unsafe TOLER* ExchangeTolerPointer(TOLER** _Val, void** _New_val)
	{
		TOLER* a2 = *_Val;
		*_Val = *(TOLER**)_New_val;
		return a2;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell01* PassThroughAtf(NativeCpp.NativeBlock16Cell01* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Despite the name, only *_Val changes: it takes the value of *_New_val and its previous value
	/// is returned. *_New_val keeps its value, so both slots end up holding the same pointer.
	/// SwapAtePointers and SwapAumPointers behave the same way.
	/// </summary>
	internal static unsafe ITextCoreMetafile* SwapTextCoreMetafilePointers(ITextCoreMetafile** _Val, ITextCoreMetafile** _New_val)
	{
		ITextCoreMetafile* fragment = *_Val;
		*_Val = *(ITextCoreMetafile**)_New_val;
		return fragment;
	}

	internal static unsafe ROUGHNESS* ExchangeRoughnessPointer(ROUGHNESS** _Val, void** _New_val)
	{
		ROUGHNESS* a = *_Val;
		*_Val = *(ROUGHNESS**)_New_val;
		return a;
	}

	internal static unsafe void ReleaseAtmBlock(NativeCpp.FixedBlock16Part84* a)
	{
		NativeCpp.FixedBlock16Part84* a2 = a;
		rlw((NativeCpp.atl*)a2);
	}

	internal static unsafe NativeHandleBox8* PassThroughAtlEc(NativeHandleBox8* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock40Part52** PassThroughAtePtrPtrA(NativeCpp.FixedBlock40Part52** _Arg)
	{
		return _Arg;
	}

	internal static unsafe FRAGMENT** PassThroughFragmentPtrPtr(FRAGMENT** _Arg)
	{
		return _Arg;
	}

    internal static unsafe METAFILE** PassThroughMetafilePtrPtr(METAFILE** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeCpp.FixedBlock40Part52* SwapAtePointers(NativeCpp.FixedBlock40Part52** _Val, NativeCpp.FixedBlock40Part52** _New_val)
	{
		NativeCpp.FixedBlock40Part52* a = *_Val;
		*_Val = *_New_val;
		return a;
	}

	internal static unsafe Hyperlink.DataZoomObjects.Object* PassThroughZoomObjectA(Hyperlink.DataZoomObjects.Object* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Rich.ip.DataItem* PassThroughIpDataItem(Rich.ip.DataItem* _Val)
	{
		return _Val;
	}

	internal static unsafe Rich.io.DataItem* PassThroughIoDataItem(Rich.io.DataItem* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads *_New_val as an untyped pointer and casts it; the result matches the other Exchange
	/// helpers, which reinterpret the slot instead.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock40Part52* ExchangeAtePointer(NativeCpp.FixedBlock40Part52** _Val, void** _New_val)
	{
		NativeCpp.FixedBlock40Part52* fragment = *_Val;
		*_Val = (NativeCpp.FixedBlock40Part52*)(*_New_val);
		return fragment;
	}

	internal static unsafe Hyperlink.DataZoomObjects.Object* PassThroughZoomObjectB(Hyperlink.DataZoomObjects.Object*  _Val)
	{
		return _Val;
	}

	internal static unsafe TFRect* PassThroughTfRectB(TFRect* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock40Part52** PassThroughAtePtrPtrB(NativeCpp.FixedBlock40Part52** _Val)
	{
		return _Val;
	}

	internal static unsafe Hyperlink.DataZoomObjects.Object* PassThroughZoomObjectC(Hyperlink.DataZoomObjects.Object* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell01* PassThroughAtfAlt(NativeCpp.NativeBlock16Cell01* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs rlx, then passes 24 to delete when bit 0 of A_0 is set. DeleteTextParagraphItem (rly,
	/// 56) and DeleteParaFormat (rjl, 112) follow the same rule.
	/// </summary>
	internal static unsafe void* DeleteZoomObjectBlock(Hyperlink.DataZoomObjects.Object* a, uint A_0)
	{
		Hyperlink.DataZoomObjects.Object* a2 = a;
		rlx(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 24uL);
		}

		return a;
	}

	internal static unsafe void* DeleteTextParagraphItem(Rich.TextParagraphItem* a, uint A_0)
	{
		Rich.TextParagraphItem* a2 = a;
		rly(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 56uL);
		}

		return a;
	}

	internal static unsafe void* DeleteParaFormat(Rich.ParaFormat* a, uint A_0)
	{
		Rich.ParaFormat* a2 = a;
		rjl(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 112uL);
		}

		return a;
	}

	internal static unsafe NativeCpp.FixedBlock40Part52** PassThroughAtePtrPtrC(NativeCpp.FixedBlock40Part52** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlob16Slot062* PassThroughAto(NativeCpp.NativeBlob16Slot062* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Compares the two addresses held in the slots as unsigned 64-bit numbers and returns the
	/// slot, not the stored pointer, that holds the higher one. On a tie _Left wins because the
	/// test is &gt;=. Example: if *_Left holds 0x2000 and *_Right holds 0x3000, _Right is returned.
	/// </summary>
	internal static unsafe sbyte** MaxSbytePointer(sbyte** _Left, sbyte** _Right)
	{
		sbyte** return_value;
		if (*(ulong *)_Left >= *(ulong *)_Right)
		{
			return_value = _Left;
		}
		else
		{
			return_value = _Right;
		}

		return return_value;
	}

	internal static unsafe sbyte* PassThroughSbyte(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Builds the text only when the severity is enabled, so a disabled level costs just one check.
	/// The written line is the message, a colon and a space, then e.ToString(). For the message
	/// "Load failed" that gives "Load failed: " followed by the exception's type, message and stack
	/// trace. e must be non-null whenever the severity is enabled.
	/// </summary>
	internal static void TFLog(TFLogSeverity severity, System.Exception e, string message)
	{
		if (TFLog_IsSeverityEnabled(severity))
		{
			string a = e.ToString();
			string  st1, st;
			st1 = message + ": ";
			st = st1 + a;
			TFLog_ForceWrite(severity, st);
		}
	}

	internal static unsafe NativeCpp.NativeBlock8Cell14* PassThroughMd(NativeCpp.NativeBlock8Cell14* _Val)
	{
		return _Val;
	}

	internal static unsafe tfrt.mc* PassThroughTfrtMc(tfrt.mc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The body is empty, so the wrapper is left untouched.
	/// </summary>
	internal static unsafe void NoOpCancellationTokenWrapper(l.CancellationTokenWrapper* a)
	{
	}

	/// <summary>
	/// Passes the wrapper to rxw under the CancellableTask view.
	/// </summary>
	internal static unsafe void ReleaseCancellationTokenWrapper(l.CancellationTokenWrapper* a)
	{
		l.CancellationTokenWrapper* a2 = a;
		rxw((CancellableTask*)a2);
	}

	internal static unsafe void ReleaseAueBlock(Slot* a)
	{
		Slot* a2 = a;
		rwc((Token*)a2);
	}

	internal static unsafe void ReleaseAubBlock(NativeCpp.NativeBlob16Slot050* a)
	{
		NativeCpp.NativeBlob16Slot050* a2 = a;
		rvw((NativeCpp.FixedBlock16Part10*)a2);
	}

	/// <summary>
	/// Returns the old CTfw32Doc pointer and stores the one read from *_New_val in its place.
	/// </summary>
	internal static unsafe CTfw32Doc* ExchangeCTfw32DocPointer(CTfw32Doc** _Val, void** _New_val)
	{
		CTfw32Doc* a = *_Val;
		*_Val = *(CTfw32Doc**)_New_val;
		return a;
	}

	/// <summary>
	/// Stores *_New_val into *_Val and returns the previous value. With *_Val = 3 and *_New_val = 7
	/// it returns 3, leaving 7 in both slots.
	/// </summary>
	internal static unsafe uint ExchangeUintValue(uint* _Val, uint* _New_val)
	{
		uint a = *_Val;
		*_Val = *_New_val;
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock8Part22* InitAulBlock(NativeCpp.FixedBlock8Part22* a, NativeCpp.FixedBlock40Part61* A_0, NativeCpp.NativeBlock16Cell10* A_1)
	{
		NativeCpp.FixedBlock8Part22* a2 = a;
		rwj((NativeCpp.FixedBlock8Part118*)a2, (NativeCpp.FixedBlock40Part61*)A_0, (NativeCpp.NativeBlock16Cell10*)A_1);
		return a;
	}

	/// <summary>
	/// Runs rwo, then passes 8 to delete only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DeleteAbtBlock(ATL.abt* a, uint A_0)
	{
		ATL.abt* a2 = a;
		rwo(a2);
		if (0 != (A_0 & 1U))
		{
			delete(a, 8uL);
		}

		return a;
	}

	internal static unsafe SharedPathName* PassThroughSharedPathNameA(SharedPathName* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// InitIwBlock, InitAdiBlock and InitAdhBlock each pass an in_place_t tag and a pointer to the
	/// value straight through to their routine, then return a.
	/// </summary>
	internal static unsafe NativeCpp.iw* InitIwBlock(NativeCpp.iw* a, NativeCpp.in_place_t __param0, bool* __param1)
	{
		NativeCpp.iw* a2 = a;
		rwk((NativeCpp.ji*)a2, (NativeCpp.in_place_t)__param0, (bool*)__param1);
		return a;
	}

	internal static unsafe TFApplicationBaseType* PassThroughApplicationBaseType(TFApplicationBaseType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.adi* InitAdiBlock(NativeCpp.adi* a, NativeCpp.in_place_t __param0, TFApplicationBaseType* __param1)
	{
		NativeCpp.adi* a2 = a;
		rwl((NativeCpp.ado*)a2, (NativeCpp.in_place_t)__param0, (TFApplicationBaseType*)__param1);
		return a;
	}

	internal static unsafe TFApplicationFlag* PassThroughApplicationFlag(TFApplicationFlag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.adh* InitAdhBlock(NativeCpp.adh* a, NativeCpp.in_place_t __param0, TFApplicationFlag* __param1)
	{
		NativeCpp.adh* a2 = a;
		rwm((NativeCpp.adp*)a2, (NativeCpp.in_place_t)__param0, (TFApplicationFlag*)__param1);
		return a;
	}

	/// <summary>
	/// A full swap through a temporary: after the call each slot holds the other's former pointer.
	/// If both arguments name the same slot, it ends unchanged.
	/// </summary>
	internal static unsafe void SwapCertificateProxyPointers(TFPDMCertificateProxy** _Left, TFPDMCertificateProxy** _Right)
	{
		TFPDMCertificateProxy* a = *_Left;
		*_Left = *_Right;
		*_Right = a;
	}

	/// <summary>
	/// Writes *_New_val into *_Val and returns the previous proxy pointer; the source slot is not
	/// cleared.
	/// </summary>
	internal static unsafe o.APIServerAppProxy* ExchangeApiServerAppProxy(o.APIServerAppProxy** _Val, o.APIServerAppProxy** _New_val)
	{
		o.APIServerAppProxy* a = *_Val;
		*_Val = *_New_val;
		return a;
	}

	internal static unsafe Stamp* PassThroughAli(Stamp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SharedPathName* PassThroughSharedPathNameB(SharedPathName* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell10* PassThroughAunA(NativeCpp.NativeBlock16Cell10* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell10* PassThroughAunB(NativeCpp.NativeBlock16Cell10* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseAuqBlock(NativeCpp.FixedBlock16Part91* a)
	{
		NativeCpp.FixedBlock16Part91* a2 = a;
		rwn((NativeCpp.aup*)a2);
	}

	internal static unsafe SharedPathName* PassThroughSharedPathNameC(SharedPathName* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.FixedBlock40Part61** PassThroughAumPtrPtrA(NativeCpp.FixedBlock40Part61** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock40Part61* SwapAumPointers(NativeCpp.FixedBlock40Part61** _Val, NativeCpp.FixedBlock40Part61** _New_val)
	{
		NativeCpp.FixedBlock40Part61* a = *_Val;
		*_Val = *_New_val;
		return a;
	}

	internal static unsafe float* PassThroughFloat(float* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock40Part61* ExchangeAumPointer(NativeCpp.FixedBlock40Part61** _Val, void** _New_val)
	{
		NativeCpp.FixedBlock40Part61* a = *_Val;
		*_Val = *(NativeCpp.FixedBlock40Part61**)_New_val;
		return a;
	}

	internal static unsafe NativeCpp.FixedBlock40Part61** PassThroughAumPtrPtrB(NativeCpp.FixedBlock40Part61** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs njp, then passes 8 to delete only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* DeleteSharedPathName(SharedPathName* a, uint A_0)
	{
		SharedPathName* a2 = a;
		njp(a2);
		if (0 != (A_0 & 1U))
		{
			delete(a, 8uL);
		}

		return a;
	}

	internal static unsafe NativeCpp.FixedBlock40Part61** PassThroughAumPtrPtrC(NativeCpp.FixedBlock40Part61** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the two CManFilter pointers through a temporary, the same way
	/// SwapCertificateProxyPointers does.
	/// </summary>
	internal static unsafe void SwapCManFilterPointers(CManFilter** _Left, CManFilter** _Right)
	{
		CManFilter* filter = *_Left;
		*_Left = *_Right;
		*_Right = filter;
	}

	/// <summary>
	/// Swaps the two document pointers completely, unlike ExchangeCTfw32DocPointer, which leaves
	/// the source slot as it was.
	/// </summary>
	internal static unsafe void SwapCTfw32DocPointers(CTfw32Doc** _Left, CTfw32Doc** _Right)
	{
		CTfw32Doc* a = *_Left;
		*_Left = *_Right;
		*_Right = a;
	}

	internal static unsafe NativeCpp.NativeBlock16* PassThroughAvc(NativeCpp.NativeBlock16* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CWinBMP* PassThroughWinBmp(CWinBMP* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeCpp.avf* PassThroughAvf(NativeCpp.avf* _Val)
	{
		return _Val;
	}

	internal static unsafe CViewControlBase** PassThroughViewControlPtrPtrA(CViewControlBase** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CViewControlBase** PassThroughViewControlPtrPtrB(CViewControlBase** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CViewControlBase** PassThroughViewControlPtrPtrC(CViewControlBase** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CViewControlBase*** PassThroughViewControlPtrPtrPtr(CViewControlBase*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CViewControlBase** PassThroughViewControlPtrPtrD(CViewControlBase** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Forwards to oxq with the block viewed as FixedBlock8Part121 and returns the original
	/// pointer.
	/// </summary>
	internal static unsafe NativeCpp.FixedBlock8Part40* InitAvjBlock(NativeCpp.FixedBlock8Part40* a, NativeCpp.FixedBlock72Part66* A_0, NativeCpp.NativeBlock16Cell15* A_1)
	{
		NativeCpp.FixedBlock8Part40* a2 = a;
		oxq((NativeCpp.FixedBlock8Part121*)a2, (NativeCpp.FixedBlock72Part66*)A_0, (NativeCpp.NativeBlock16Cell15*)A_1);
		return a;
	}

	internal static unsafe ImportExportItem* PassThroughImportExportItemA(ImportExportItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ReleaseAvoBlock(NativeCpp.FixedBlock16Part95* a)
	{
		NativeCpp.FixedBlock16Part95* a2 = a;
		sbw((NativeCpp.avn*)a2);
	}

	internal static unsafe NativeCpp.FixedBlock72Part66* ExchangeAlqPointer(NativeCpp.FixedBlock72Part66** _Val, void** _New_val)
	{
		NativeCpp.FixedBlock72Part66* a = *_Val;
		*_Val = *(NativeCpp.FixedBlock72Part66**)_New_val;
		return a;
	}

	internal static unsafe NativeCpp.NativeBlock16Cell15* PassThroughAlr(NativeCpp.NativeBlock16Cell15* _Val)
	{
		return _Val;
	}

	internal static unsafe SelroLia.Regeneration.Item** PassThroughRegenItemPtrPtrA(SelroLia.Regeneration.Item** _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelroLia.Regeneration.Item* PassThroughRegenItemA(SelroLia.Regeneration.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.FixedBlock72Part66** PassThroughAlqPtrPtr(NativeCpp.FixedBlock72Part66** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ImportExportItem** PassThroughImportExportItemPtrPtr(ImportExportItem** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ImportExportItem* PassThroughImportExportItemB(ImportExportItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelroLia.Regeneration.Item* PassThroughRegenItemB(SelroLia.Regeneration.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelroLia.Regeneration.Item* PassThroughRegenItemC(SelroLia.Regeneration.Item* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ImportExportItem* PassThroughImportExportItemC(ImportExportItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ImportExportItem* PassThroughImportExportItemD(ImportExportItem* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands the preview to scj under its CFilePreview view.
	/// </summary>
	internal static unsafe void ReleaseFilePreviewEx(CFilePreviewEx* a)
	{
		CFilePreviewEx* a2 = a;
		scj((CFilePreview*)a2);
	}

	/// <summary>
	/// Gets the managed object that kvo returns for the wrapper and disposes it only if it
	/// implements IDisposable; a null result or a non-disposable object is skipped without error.
	/// </summary>
	internal static unsafe void DisposeApiWrappable(DocumentsMenu.IApiWrappable* pWrappable)
	{
		IDisposable a = kvo(pWrappable, true) as IDisposable;
		if (a != null)
		{
			a.Dispose();
		}
	}

	internal static unsafe NativeCpp.avu* PassThroughAvu(NativeCpp.avu* _Val)
	{
		return _Val;
	}

	internal static unsafe DocumentsMenu.ILibrary*** PassThroughLibraryPtrPtrPtr(DocumentsMenu.ILibrary*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentsMenu.ILibrary** PassThroughLibraryPtrPtrA(DocumentsMenu.ILibrary** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentsMenu.ILibrary** PassThroughLibraryPtrPtrB(DocumentsMenu.ILibrary** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentsMenu.ILibrary** PassThroughLibraryPtrPtrC(DocumentsMenu.ILibrary** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentsMenu.ILibrary** PassThroughLibraryPtrPtrD(DocumentsMenu.ILibrary** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DocumentsMenu.ILibrary** PassThroughLibraryPtrPtrE(DocumentsMenu.ILibrary** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The first 8 bytes of the block hold a GCHandle stored as a 64-bit integer; the handle is
	/// rebuilt from it and its Target is cast back to the handler type. A zeroed slot makes the
	/// GCHandle conversion throw InvalidOperationException, so this must not run after
	/// FreeMessagesBarClickHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EventHandler<MessagesBarClickEventArgs> GetMessagesBarClickHandler(avy* a)
	{
		IntPtr intPtr = new IntPtr(*(long *) a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (EventHandler<MessagesBarClickEventArgs>)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle so the target can be collected, then writes zero into the slot so later
	/// reads find an empty slot rather than a freed handle. A second call throws, because a zero
	/// slot cannot be turned back into a GCHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMessagesBarClickHandle(avy* a)
	{
		IntPtr intPtr = new IntPtr(*(long *) a);
		GCHandle value = (GCHandle)intPtr;
		value.Free();
		*(long *) a = 0L;
	}

	/// <summary>
	/// Allocates a new GCHandle to the same target as r's handle and writes it into a's slot.
	/// Afterwards a and r each own a separate handle, each must be freed on its own, and freeing
	/// one leaves the other valid. Returns a.
	/// </summary>
	[SpecialName]
	internal static unsafe avy* CopyMessagesBarClickHandle(avy* a, avy* r)
	{
		IntPtr intPtr = new IntPtr(*(long *) r);
		IntPtr value = (IntPtr)(GCHandle.Alloc(((GCHandle)intPtr).Target));
		*(IntPtr *)a = value;
		return a;
	}

	/// <summary>
	/// Uses the same 8-byte handle scheme as the click-handler helpers above, here for a
	/// MessagesBar target; Free and Copy below follow the same rules.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe MessagesBar GetMessagesBar(avx* a)
	{
		IntPtr intPtr = new IntPtr(*(long*) a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (MessagesBar)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMessagesBarHandle(avx* a)
	{
		IntPtr intPtr = new IntPtr(*(long *) a);
		GCHandle value = (GCHandle)intPtr;
		value.Free();
		*(long *)a = 0L;
	}

	[SpecialName]
	internal static unsafe avx* CopyMessagesBarHandle(avx* a, avx* r)
	{
		IntPtr intPtr = new IntPtr(*(long *) r);
		IntPtr value = (IntPtr)(GCHandle.Alloc(((GCHandle)intPtr).Target));
		*(IntPtr*)a = value;
		return a;
	}

	internal static unsafe ab.__l5.avw* PassThroughAvwA(ab.__l5.avw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MessageBarButton** PassThroughMessageBarButtonPtrPtrA(MessageBarButton** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.wf* PassThroughWf(NativeCpp.wf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MessageBarButton* PassThroughMessageBarButtonA(MessageBarButton* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MessageBarButton* PassThroughMessageBarButtonB(MessageBarButton* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ab.__l5.avw* PassThroughAvwB(ab.__l5.avw* _Val)
	{
		return _Val;
	}

	internal static unsafe MessageBar** PassThroughMessageBarPtrPtr(MessageBar** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void** PassThroughVoidPtrPtr(void** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the values behind _Arg1, a and b and passes them to kwe along with _Obj; all three
	/// slots must point at readable memory.
	/// </summary>
	internal static unsafe void ForwardToKwe(ab.__l5.avw* _Obj, MessageBar** _Arg1, int* a, void** b)
	{
		kwe(_Obj, *_Arg1, *a, *(void **)b);
	}

	internal static unsafe NativeCpp.wh *PassThroughWh(NativeCpp.wh* a)
	{
		return a;
	}

	/// <summary>
	/// Runs sdh, then passes 24 to delete when bit 0 of A_0 is set. DeleteCommandStrings (sdm, 56)
	/// and DeleteApplicationCommand (seg, 48) below follow the same rule.
	/// </summary>
	internal static unsafe void* DeleteMessageBarButton(MessageBarButton* a, uint A_0)
	{
		MessageBarButton* a2 = a;
		sdh(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 24uL);
		}

		return a;
	}

	internal static unsafe MessageBarButton* PassThroughMessageBarButtonC(MessageBarButton* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ab.__l5.avw* PassThroughAvwC(ab.__l5.avw* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes the block to sdl under the awe view.
	/// </summary>
	internal static unsafe void ReleaseAwdBlock(NativeCpp.awd* a)
	{
		NativeCpp.awd* a2 = a;
		sdl((NativeCpp.awe*)a2);
	}

	internal static unsafe void* DeleteCommandStrings(UIModuleProxy.CommandStrings* a, uint A_0)
	{
		UIModuleProxy.CommandStrings* a2 = a;
		sdm(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 56uL);
		}

		return a;
	}

	internal static unsafe UIModuleProxy.CommandStrings* PassThroughCommandStrings(UIModuleProxy.CommandStrings* _Val)
	{
		return _Val;
	}

	internal static unsafe void* DeleteApplicationCommand(ApplicationCommand* a, uint A_0)
	{
		ApplicationCommand* a2 = a;
		seg(a2);
		if (0 != (A_0 & 1U))
		{
			delete((void*)a, 48uL);
		}

		return a;
	}

	internal static unsafe _GUID* PassThroughGuid(_GUID* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeCpp.awh* PassThroughAwh(NativeCpp.awh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ApplicationCommand** PassThroughApplicationCommandPtrPtrA(ApplicationCommand** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old command pointer and stores the one read from *_New_val in its place.
	/// </summary>
	internal static unsafe ApplicationCommand* ExchangeApplicationCommandPointer(ApplicationCommand** _Val, void** _New_val)
	{
		ApplicationCommand* a = *_Val;
		*_Val = *(ApplicationCommand**)_New_val;
		return a;
	}

	internal static unsafe ApplicationCommand** PassThroughApplicationCommandPtrPtrB(ApplicationCommand** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Sends ExpandedFormHeaderButtons with the view manager and a zero argument through
	/// UserCommandProc; any nonzero reply counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool QueryExpandedFormHeaderButtons(CExpandedFormViewManager* a)
	{
		return Container.Manager.UserCommandProc(Container.UserCommand.ExpandedFormHeaderButtons, a, 0L) != 0L;
	}

	/// <summary>
	/// Passes the pressed button as its integer value in the third argument; as above, any nonzero
	/// reply means true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotifyExpandedFormButtonPressed(CExpandedFormViewManager* a, FormHeaderButton button)
	{
		return Container.Manager.UserCommandProc(Container.UserCommand.ExpandedFormButtonPressed, a, (int)button) != 0L;
	}

	/// <summary>
	/// Reads a GCHandle from the first 8 bytes and casts its Target to PropertiesWindow; a zeroed
	/// slot throws, the same as in GetMessagesBar.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe PropertiesWindow GetPropertiesWindow(NativeBlock8* a)
	{
		IntPtr intPtr = new IntPtr(*(long *) a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (PropertiesWindow)gCHandle.Target;
	}

	/// <summary>
	/// Frees the window's handle and zeroes the slot, so the getter above can no longer be used on
	/// this block.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePropertiesWindowHandle(NativeBlock8* a)
	{
		IntPtr intPtr = new IntPtr(*(long *) a);
		GCHandle value = (GCHandle)intPtr;
		value.Free();
		*(long *)a = 0L;
	}
}
