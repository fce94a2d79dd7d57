// Stand-in for the host CAD program's native kernel (absent here): the native types that Module1's helpers pass
// around. Nothing on the managed side reads into them, so they stay opaque blocks of the size their names give.
using System.Runtime.InteropServices;

namespace ATL
{
	internal struct abt { }
}

namespace NativeCpp
{
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	internal struct FixedBlock112Part71 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part02 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part03 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part05 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part06 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part07 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part08 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part10 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part100 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part101 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part102 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part103 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part104 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part105 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part106 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part107 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part108 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part109 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part12 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part84 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part87 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part88 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part89 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part91 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part93 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part94 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part95 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part96 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part97 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part98 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct FixedBlock16Part99 { }
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct FixedBlock32Part64 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part52 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part53 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part55 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part56 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part57 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part59 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part61 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part62 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct FixedBlock40Part79 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part65 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part67 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part70 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part72 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part73 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part77 { }
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct FixedBlock48Part78 { }
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct FixedBlock56Part74 { }
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct FixedBlock56Part80 { }
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct FixedBlock56Part82 { }
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct FixedBlock56Part83 { }
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct FixedBlock64Part76 { }
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct FixedBlock64Part81 { }
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct FixedBlock72Part66 { }
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct FixedBlock72Part75 { }
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct FixedBlock88Part69 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part110 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part113 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part115 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part116 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part118 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part119 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part120 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part121 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part122 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part123 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part124 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part125 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part126 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part127 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part128 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part130 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part131 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part133 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part134 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part14 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part18 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part19 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part20 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part22 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part23 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part24 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part29 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part35 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part38 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part39 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part40 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part41 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part42 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part43 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part45 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part46 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part47 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part48 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part49 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part50 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct FixedBlock8Part51 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot041 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot042 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot044 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot045 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot046 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot048 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot050 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot053 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot055 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot056 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot057 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot062 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlob16Slot130 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeBlob24Slot037 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeBlob24Slot038 { }
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NativeBlob32Slot039 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct NativeBlob40Slot064 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot065 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot066 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot067 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot068 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot069 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot070 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot071 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot072 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot073 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot074 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot075 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot076 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot077 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot084 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot090 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlob8Slot127 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell01 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell02 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell04 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell05 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell06 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell08 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell10 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell11 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell13 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell14 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell15 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell16 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell17 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell18 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell19 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell20 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell21 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell22 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell23 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell24 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell26 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell27 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell28 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell29 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell30 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell31 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell32 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell33 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16Cell35 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct NativeBlock40Cell01 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell01 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell02 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell03 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell04 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell05 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell06 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell07 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell08 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell09 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell10 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell11 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell14 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeBlock8Cell38 { }
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NativeValueBlock32 { }
	/// <summary>
	/// Declared with no fields or size, so it marshals as a one-byte struct; the Microsoft C++
	/// standard library's _Container_base12 holds a pointer to its _Container_proxy, so it is
	/// pointer-sized.
	/// </summary>
	internal struct _Container_base12 { }
	/// <summary>
	/// Empty in this stub, unlike the Microsoft C++ standard library's _Container_proxy, which
	/// holds two pointers: one to its owning container and one to the first registered iterator.
	/// </summary>
	internal struct _Container_proxy { }
	internal struct _One_then_variadic_args_t { }
	/// <summary>
	/// Empty in this stub, unlike the Microsoft C++ standard library's _Ref_count_base, which has
	/// virtual functions plus two atomic counters for use and weak references, both starting at
	/// one.
	/// </summary>
	internal struct _Ref_count_base { }
	internal struct _Zero_then_variadic_args_t { }
	internal struct aaa { }
	internal struct aab { }
	internal struct abm { }
	internal struct abo { }
	internal struct abq { }
	internal struct acf { }
	internal struct acg { }
	internal struct ach { }
	internal struct aci { }
	internal struct acj { }
	internal struct ack { }
	internal struct ada { }
	internal struct ade { }
	internal struct adh { }
	internal struct adi { }
	internal struct ado { }
	internal struct adp { }
	internal struct adr { }
	internal struct adt { }
	internal struct ael { }
	internal struct aem { }
	internal struct aen { }
	internal struct aeo { }
	internal struct aep { }
	internal struct aeq { }
	internal struct aes { }
	internal struct aeu { }
	internal struct aev { }
	internal struct aew { }
	internal struct aex { }
	internal struct aey { }
	internal struct aez { }
	internal struct afa { }
	internal struct afb { }
	internal struct afc { }
	internal struct afd { }
	internal struct afh { }
	internal struct afi { }
	internal struct afj { }
	internal struct afn { }
	internal struct afr { }
	internal struct afu { }
	internal struct afv { }
	internal struct afw { }
	internal struct afx { }
	internal struct afy { }
	internal struct afz { }
	internal struct agb { }
	internal struct agi { }
	internal struct agj { }
	internal struct agm { }
	internal struct agr { }
	internal struct ahc { }
	internal struct ahg { }
	internal struct ahh { }
	internal struct ahi { }
	internal struct ahl { }
	internal struct ahm { }
	internal struct ahx { }
	internal struct ahy { }
	internal struct aib { }
	internal struct aid { }
	internal struct aie { }
	internal struct aif { }
	internal struct aig { }
	internal struct aih { }
	internal struct aii { }
	internal struct aij { }
	internal struct aik { }
	internal struct aiy { }
	internal struct akn { }
	internal struct ako { }
	internal struct akp { }
	internal struct akq { }
	internal struct akr { }
	internal struct aks { }
	internal struct akv { }
	internal struct akw { }
	internal struct akx { }
	internal struct aky { }
	internal struct akz { }
	internal struct ala { }
	internal struct alf { }
	internal struct alg { }
	internal struct alh { }
	internal struct alx { }
	internal struct aph { }
	internal struct ar { }
	internal struct arc { }
	internal struct ari { }
	internal struct arj { }
	internal struct arl { }
	internal struct arm { }
	internal struct ars { }
	internal struct ase { }
	internal struct asf { }
	internal struct asj { }
	internal struct ask { }
	internal struct atg { }
	internal struct ath { }
	internal struct ati { }
	internal struct atl { }
	internal struct aup { }
	internal struct avf { }
	internal struct avn { }
	internal struct avu { }
	internal struct awd { }
	internal struct awe { }
	internal struct awh { }
	internal struct cs { }
	internal struct ct { }
	internal struct cu { }
	internal struct cv { }
	internal struct cw { }
	internal struct cz { }
	internal struct dq { }
	internal struct dr { }
	internal struct ds { }
	internal struct dt { }
	internal struct du { }
	internal struct dv { }
	internal struct eh { }
	internal struct ek { }
	internal struct el { }
	internal struct em { }
	internal struct eu { }
	internal struct ew { }
	internal struct ex { }
	internal struct ey { }
	internal struct ez { }
	internal struct fa { }
	internal struct fb { }
	internal struct fe { }
	internal struct ff { }
	internal struct fg { }
	internal struct fh { }
	internal struct hd { }
	internal struct ic { }
	internal struct in_place_t { }
	internal struct it { }
	internal struct iv { }
	internal struct iw { }
	internal struct jc { }
	internal struct jd { }
	internal struct je { }
	internal struct jf { }
	internal struct jg { }
	internal struct jh { }
	internal struct ji { }
	internal struct jj { }
	internal struct jk { }
	internal struct jl { }
	internal struct jm { }
	internal struct jn { }
	internal struct jo { }
	internal struct jp { }
	internal struct jq { }
	internal struct js { }
	internal struct jt { }
	internal struct ju { }
	internal struct jv { }
	internal struct kp { }
	internal struct kq { }
	internal struct kr { }
	internal struct kt { }
	internal struct kw { }
	internal struct li { }
	internal struct lj { }
	internal struct lp { }
	internal struct lq { }
	internal struct mg { }
	internal struct mk { }
	internal struct mu { }
	internal struct na { }
	internal struct nb { }
	internal struct np { }
	internal struct nv { }
	internal struct oe { }
	internal struct of { }
	internal struct og { }
	internal struct oh { }
	internal struct oi { }
	internal struct oj { }
	internal struct ok { }
	internal struct op { }
	internal struct pb { }
	internal struct pc { }
	internal struct ph { }
	internal struct piecewise_construct_t { }
	internal struct pk { }
	internal struct pl { }
	internal struct pm { }
	internal struct pp { }
	internal struct pq { }
	internal struct pr { }
	internal struct qa { }
	internal struct qz { }
	internal struct ra { }
	internal struct rb { }
	internal struct rf { }
	internal struct rg { }
	internal struct rj { }
	internal struct rk { }
	internal struct rl { }
	internal struct rs { }
	internal struct rt { }
	internal struct ru { }
	internal struct rv { }
	internal struct rw { }
	internal struct rx { }
	internal struct ss { }
	internal struct tf { }
	internal struct tv { }
	internal struct uv { }
	internal struct ux { }
	internal struct uy { }
	internal struct uz { }
	internal struct vj { }
	internal struct vm { }
	internal struct vo { }
	internal struct vp { }
	internal struct vr { }
	internal struct vs { }
	internal struct vt { }
	internal struct vu { }
	internal struct wf { }
	internal struct wg { }
	internal struct wh { }
	internal struct wo { }
	internal struct wq { }
	internal struct ws { }
	internal struct wy { }
	internal struct xc { }
	internal struct xt { }
	internal struct xv { }
	internal struct yt { }
	internal struct yv { }
	internal struct yz { }
	internal struct za { }
	internal struct zf { }
	internal struct zg { }
	internal struct zy { }
}

namespace SelroLia.Images
{
	internal struct Icon { }
}

namespace SelroLia.Model.Structure
{
	internal struct LinkAggregateTempDisabler { }
}

namespace SelroLia.Model.Structure.af.__l2
{
	internal struct eb { }
}

namespace SelroLia.Regeneration
{
	internal struct Item { }
}

namespace TFReference
{
	internal struct ReferenceInfo { }
	internal struct References { }
}

namespace o
{
	internal struct __clr_placement_new_t { }
}

namespace tfaux
{
	internal struct ui { }
}

namespace tfeval
{
	internal struct Editor { }
	internal struct ProxyParameterDescriptorEnumerator { }
	internal struct VariantParameter { }
}

namespace tftypes
{
	internal struct BaseObject { }
	internal struct DocInstance { }
	internal struct DocLink { }
	internal struct DocLinkInstance { }
	internal struct Domain { }
	internal struct EnumValue { }
	internal struct IConstEnumerator { }
	internal struct IEnumeratorBase { }
	internal struct IconValue { }
	internal struct Instance { }
	internal struct Link { }
	internal struct LinkInfo { }
	internal struct LinkInstance { }
	internal struct Parameter { }
	internal struct UniqueID { }
	internal struct UnitValue { }
	internal partial struct Value { }
	internal struct co { }
}
