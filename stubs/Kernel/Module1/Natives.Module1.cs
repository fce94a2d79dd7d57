// Stand-in for the host CAD program's native kernel (absent here): the natives that only Module1's helpers call.
// Most of them tear down, build or compare native blocks for helpers that nothing on the managed side calls; they
// get the plainest body. The ones a job reaches keep what they are handed and give it back: Host.Module1.cs.
using System;
using System.Collections.Generic;
using SelroLia;
using SelroLia.Model;

internal static unsafe partial class Module1
{
	internal static void ied(SelroLia.Model.Structure.af.__l2.eb* p0, tftypes.Instance* p1, tftypes.Instance* p2) { }
	internal static void iut(CTFManagedApplication* p0) { }
	internal static CFragmentVariable* jck(FragmentParameterOwner* p0, NativeHandleBox8* p1, bool p2) { return null; }
	internal static void kwe(ab.__l5.avw* p0, MessageBar* p1, int p2, void* p3) { }
	internal static bool lcj(tftypes.Link* p0) { return false; }
	internal static void ldu(NativeCpp.eh* p0) { }
	internal static void lem(NativeCpp.ek* p0) { }
	internal static void lfg(NativeCpp.el* p0) { }
	internal static void lfo(NativeCpp.NativeBlob8Slot127* p0) { }
	internal static void lhe(NativeCpp.NativeBlock8Cell03* p0, NativeCpp.FixedBlock56Part83* p1, NativeCpp.NativeBlock16Cell33* p2) { }
	internal static void lhg(NativeCpp.ff* p0) { }
	internal static bool lhh(tftypes.UniqueID* p0, tftypes.UniqueID* p1) { return false; }
	internal static void lhi(TFDocRegenContext* p0) { }
	internal static tftypes.Link* lnm(tftypes.LinkInstance* p0) { return null; }
	internal static void lnx(tftypes.IEnumeratorBase* p0) { }
	internal static void lof(NativeHandleBox8* p0) { }
	internal static void loj(TEXT_STYLE* p0) { }
	internal static void low(NativeCpp.FixedBlock16Part12* p0) { }
	internal static void lpg(NativeCpp.iv* p0) { }
	internal static void lpi(NativeCpp.FixedBlock8Part119* p0, NativeCpp.FixedBlock32Part64* p1, NativeCpp.NativeBlock16Cell13* p2) { }
	internal static void lpj(NativeCpp.jk* p0, NativeCpp.jd* p1, NativeCpp.jj* p2) { }
	internal static void lpk(NativeCpp.jp* p0) { }
	internal static void lpl(NativeCpp.jl* p0, NativeCpp.jo* p1, NativeCpp.js* p2) { }
	internal static void lpm(TFReference.ReferenceInfo* p0) { }
	internal static void lpn(NativeCpp.it* p0) { }
	internal static void lpo(NativeCpp.jt* p0) { }
	internal static void lqp(METAFILE* p0) { }
	internal static void lqp(ROUGHNESS* p0) { }
	internal static void lqp(SketchConstraint* p0) { }
	internal static void lqp(TOLER* p0) { }
	internal static void lqu(CCompoundString* p0) { }
	internal static void lqv(ParentInfo* p0) { }
	internal static void lrx(NativeCpp.ic* p0) { }
	internal static void lsm(SketchConstraint* p0) { }
	internal static void lvw(NativeCpp.pk* p0) { }
	internal static void lvz(NativeCpp.pl* p0) { }
	internal static void lwe(NativeCpp.pm* p0) { }
	internal static void lwl(NativeCpp.pp* p0) { }
	internal static void lxb(NativeCpp.pq* p0) { }
	internal static void lxh(NativeCpp.FixedBlock16Part07* p0) { }
	internal static void lxv(NativeCpp.FixedBlock16Part06* p0) { }
	internal static void lyf(NativeCpp.FixedBlock16Part05* p0) { }
	internal static void lzs(NativeCpp.NativeBlob16Slot056* p0) { }
	internal static void lzu(NativeCpp.NativeBlob16Slot057* p0) { }
	internal static void maf(NativeCpp.mu* p0) { }
	internal static void mal(NativeCpp.FixedBlock16Part03* p0) { }
	internal static void mbk(NativeCpp.FixedBlock8Part134* p0, NativeCpp.FixedBlock56Part80* p1, NativeCpp.NativeBlock16Cell30* p2) { }
	internal static void mbl(NativeCpp.NativeBlock8Cell01* p0, NativeCpp.FixedBlock64Part81* p1, NativeCpp.NativeBlock16Cell31* p2) { }
	internal static void mbm(NativeCpp.FixedBlock8Part124* p0, NativeCpp.FixedBlock48Part70* p1, NativeCpp.NativeBlock16Cell19* p2) { }
	internal static void mbn(NativeCpp.FixedBlock8Part115* p0, NativeCpp.FixedBlock40Part57* p1, NativeCpp.NativeBlock16Cell06* p2) { }
	internal static void mbo(NativeCpp.FixedBlock8Part133* p0, NativeCpp.FixedBlock40Part79* p1, NativeCpp.NativeBlock16Cell29* p2) { }
	internal static void mbp(NativeCpp.FixedBlock8Part113* p0, NativeCpp.FixedBlock40Part55* p1, NativeCpp.NativeBlock16Cell04* p2) { }
	internal static void mbq(NativeCpp.rs* p0) { }
	internal static void mbr(NativeCpp.rt* p0) { }
	internal static void mbs(NativeCpp.ru* p0) { }
	internal static void mbt(NativeCpp.rv* p0) { }
	internal static void mbu(NativeCpp.rw* p0) { }
	internal static void mbv(NativeCpp.rx* p0) { }
	internal static void mbw(Circuit.LinkBreak* p0) { }
	internal static void mbx(NativeCpp.ph* p0) { }
	internal static void mda(Circuit.WireConnectionInfo* p0) { }
	internal static void mdb(TEXT_STYLE* p0) { }
	internal static void mmh(NativeCpp.kr* p0) { }
	internal static void mum(TFObjectIDVector* p0) { }
	internal static void mxu(qm.RunResultEntry* p0) { }
	internal static void myd(NativeCpp.uz* p0) { }
	internal static void mzl(qm.RunScriptResult* p0) { }
	internal static void mzu(qm.Script* p0) { }
	internal static void ncn(NativeCpp.vp* p0, NativeCpp.vt* p1, NativeCpp.vu* p2) { }
	internal static void nco(NativeCpp.FixedBlock8Part120* p0, NativeCpp.FixedBlock48Part65* p1, NativeCpp.NativeBlock16Cell14* p2) { }
	internal static void ncp(NativeCpp.vm* p0) { }
	internal static void ncq(NativeCpp.vo* p0) { }
	internal static void nex(NativeCpp.ss* p0) { }
	internal static void nfe(ulong p0) { }
	internal static void nfj(NativeCpp.vs* p0) { }
	internal static void nfk(NativeCpp.vr* p0) { }
	internal static void ngu(NativeCpp.ws* p0) { }
	internal static void nhd(NativeCpp.FixedBlock8Part130* p0, NativeCpp.FixedBlock64Part76* p1, NativeCpp.NativeBlock16Cell26* p2) { }
	internal static void nhe(NativeCpp.wq* p0) { }
	internal static void nih(NativeCpp.xt* p0) { }
	internal static void nij(NativeCpp._Ref_count_base* p0) { }
	internal static void njp(SharedPathName* p0) { }
	internal static void nkr(NativeCpp.FixedBlock8Part123* p0, NativeCpp.FixedBlock88Part69* p1, NativeCpp.NativeBlock16Cell18* p2) { }
	internal static void nks(NativeCpp.yv* p0) { }
	internal static void nkt(NativeCpp.yz* p0) { }
	internal static bool nkw(CInternalFragmentKey* p0, CInternalFragmentKey* p1) { return false; }
	internal static bool nmq(CFragmentVariable* p0) { return false; }
	internal static bool nmr(CFragmentVariable* p0) { return false; }
	internal static void nms(CFragmentVariable* p0) { }
	internal static void nog(NativeCpp.zf* p0) { }
	internal static void oag(NativeCpp.ade* p0) { }
	internal static void oaj(NativeCpp.FixedBlock8Part131* p0, NativeCpp.FixedBlock48Part78* p1, NativeCpp.NativeBlock16Cell28* p2) { }
	internal static void oak(NativeCpp.adr* p0) { }
	internal static void oal(NativeCpp.adt* p0) { }
	internal static void oby(CManFilter* p0) { }
	internal static void odt(NativeCpp.afu* p0) { }
	internal static void odu(NativeCpp.afv* p0) { }
	internal static void odv(NativeCpp.afw* p0) { }
	internal static void odw(NativeCpp.afx* p0) { }
	internal static void odx(NativeCpp.afy* p0) { }
	internal static void ody(tfio.IniFile* p0) { }
	internal static void oel(NativeCpp.agb* p0) { }
	internal static void ofo(NativeCpp.NativeBlob8Slot084* p0) { }
	internal static void oga(NativeCpp.afr* p0) { }
	internal static void ogh(NativeCpp.agm* p0) { }
	internal static void ohv(NativeCpp.FixedBlock8Part127* p0, NativeCpp.FixedBlock48Part73* p1, NativeCpp.NativeBlock16Cell22* p2) { }
	internal static void ohw(NativeCpp.FixedBlock8Part125* p0, NativeCpp.FixedBlock112Part71* p1, NativeCpp.NativeBlock16Cell20* p2) { }
	internal static void ohx(NativeCpp.FixedBlock8Part126* p0, NativeCpp.FixedBlock48Part72* p1, NativeCpp.NativeBlock16Cell21* p2) { }
	internal static void ohy(NativeCpp.ahh* p0, NativeCpp.in_place_t p1, CTfw32Doc** p2) { }
	internal static void ohz(NativeCpp.aid* p0) { }
	internal static void oia(NativeCpp.aie* p0) { }
	internal static void oib(NativeCpp.aif* p0) { }
	internal static void oic(NativeCpp.aig* p0) { }
	internal static void oid(NativeCpp.aih* p0) { }
	internal static void oie(NativeCpp.afj* p0) { }
	internal static void oif(NativeCpp.afz* p0) { }
	internal static void oig(NativeCpp.aiy* p0) { }
	internal static void oih(NativeCpp.afn* p0) { }
	internal static void oii(ProductStructureUpdatingArgs.Item* p0) { }
	internal static void oij(NativeCpp.ahy* p0) { }
	internal static void oim(NativeCpp.NativeBlock40Cell01* p0, NativeCpp.mg p1) { }
	internal static void oin(NativeCpp.agb* p0, NativeCpp.in_place_t p1, tfeval.Editor* p2) { }
	internal static bool oiv(SharedPathName* p0, SharedPathName* p1) { return false; }
	internal static bool oiw(UniqueIdentifier* p0, UniqueIdentifier* p1) { return false; }
	internal static void ong(tfeval.Editor* p0) { }
	internal static void onm(MfcModuleStateGuard* p0) { }
	internal static void owa(NativeCpp.alg* p0) { }
	internal static void owc(NativeCpp.alh* p0) { }
	internal static void owr(NativeCpp.FixedBlock16Part08* p0) { }
	internal static void owu(Marker2* p0) { }
	internal static void oww(Ticket* p0) { }
	internal static void owx(Cookie* p0) { }
	internal static void owy(Stamp* p0) { }
	internal static void oxa(NativeCpp.NativeBlock16Cell35* p0) { }
	internal static void oxp(NativeCpp.FixedBlock8Part116* p0, NativeCpp.FixedBlock40Part59* p1, NativeCpp.NativeBlock16Cell08* p2) { }
	internal static void oxq(NativeCpp.FixedBlock8Part121* p0, NativeCpp.FixedBlock72Part66* p1, NativeCpp.NativeBlock16Cell15* p2) { }
	internal static void oxr(NativeCpp.ji* p0, NativeCpp.in_place_t p1, bool* p2) { }
	internal static void oxs(NativeCpp.alx* p0) { }
	internal static void oxw(DocumentProjectionRegenerateMode* p0) { }
	internal static void qos(NativeCpp.NativeBlock8Cell02* p0, NativeCpp.FixedBlock56Part82* p1, NativeCpp.NativeBlock16Cell32* p2) { }
	internal static void qss(NativeCpp.FixedBlock8Part128* p0, NativeCpp.FixedBlock56Part74* p1, NativeCpp.NativeBlock16Cell23* p2) { }
	internal static void qta(NativeCpp.aab* p0) { }
	internal static void qyu(NativeCpp.wy* p0) { }
	internal static void qyv(NativeCpp.wy* p0) { }
	internal static void qyw(NativeCpp.arm* p0, NativeCpp.ari* p1, NativeCpp.arj* p2) { }
	internal static void qzc(INSCR.LinkedCCompString* p0) { }
	internal static void rga(PropertyListItem* p0) { }
	internal static void rgj(NativeCpp.FixedBlock8Part122* p0, NativeCpp.FixedBlock48Part67* p1, NativeCpp.NativeBlock16Cell16* p2) { }
	internal static void rgk(NativeCpp.ase* p0) { }
	internal static void rgl(NativeCpp.asf* p0) { }
	internal static void rgm(NativeCpp.ars* p0) { }
	internal static void rgn(NativeCpp.asj* p0) { }
	internal static void rjl(Rich.ParaFormat* p0) { }
	internal static void rjn(TFTextPlacementRect* p0) { }
	internal static void rkj(NativeCpp.FixedBlock16Part02* p0) { }
	internal static void rkp(NativeCpp.NativeBlob8Slot090* p0) { }
	internal static void rlv(NativeCpp.FixedBlock8Part110* p0, NativeCpp.FixedBlock40Part52* p1, NativeCpp.NativeBlock16Cell01* p2) { }
	internal static void rlw(NativeCpp.atl* p0) { }
	internal static void rlx(Hyperlink.DataZoomObjects.Object* p0) { }
	internal static void rly(Rich.TextParagraphItem* p0) { }
	internal static void rma(METAFILE* p0) { }
	internal static void rpg(TOLER* p0) { }
	internal static void rpj(ROUGHNESS* p0) { }
	internal static void rvw(NativeCpp.FixedBlock16Part10* p0) { }
	internal static void rwc(Token* p0) { }
	internal static void rwj(NativeCpp.FixedBlock8Part118* p0, NativeCpp.FixedBlock40Part61* p1, NativeCpp.NativeBlock16Cell10* p2) { }
	internal static void rwk(NativeCpp.ji* p0, NativeCpp.in_place_t p1, bool* p2) { }
	internal static void rwl(NativeCpp.ado* p0, NativeCpp.in_place_t p1, TFApplicationBaseType* p2) { }
	internal static void rwm(NativeCpp.adp* p0, NativeCpp.in_place_t p1, TFApplicationFlag* p2) { }
	internal static void rwn(NativeCpp.aup* p0) { }
	internal static void rwo(ATL.abt* p0) { }
	internal static void rxw(CancellableTask* p0) { }
	internal static void sbw(NativeCpp.avn* p0) { }
	internal static void scj(CFilePreview* p0) { }
	internal static void sdh(MessageBarButton* p0) { }
	internal static void sdl(NativeCpp.awe* p0) { }
	internal static void sdm(UIModuleProxy.CommandStrings* p0) { }
	internal static void seg(ApplicationCommand* p0) { }
}
