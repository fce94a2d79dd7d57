// Stand-in for the host CAD program's native kernel (absent here): the global and nested native types that Module1's
// helpers pass around by pointer. Nothing on the managed side reads into them.

internal struct ApplicationCommand { }
internal struct BeforeReplaceParentsParam { internal struct PagePagePair { } }
internal struct Box { }
internal struct Bucket { }
internal struct CFileName { }
internal struct CFragmentVariable { }
internal struct CInternalFragmentKey { }
internal struct CLawNode { internal struct Tangent { } }
internal struct CLawNodeVect { }
internal struct CManFilter { }
internal struct CTFBaseApplication { }
internal struct CViewControlBase { }
internal struct CWinBMP { }
internal struct CancellableTask { }
internal struct Cookie { }
internal struct DocumentProjectionRegenerateMode { }
internal struct HICON__ { }
internal struct ITextCoreMetafile { }
internal struct IconHandle { }
internal struct ImportExportItem { }
internal struct METAFILE { }
/// <summary>The host's side of the managed manager (Container.Manager).</summary>
internal struct Manager { }
internal struct MarkGeomDataHolder { }
internal struct Marker2 { }
internal struct MessageBar { }
internal struct MessageBarButton { }
internal struct MfcModuleStateGuard { }
internal struct ObjPropertyID { }
internal struct PageViewExclusionObject { }
internal struct ProjectionRegenerateMode { }
internal struct PropertyListItem { }
internal struct Ref { }
internal struct Slot { }
internal struct Stamp { }
internal struct TAutomenuButton { }
internal struct TEXT_STYLE { }
internal struct TFApplicationBaseType { }
internal struct TFApplicationFlag { }
internal struct TFObjectIDVector { }
internal struct TFPDMCertificateProxy { }
internal struct TFPoint { }
internal struct TFPoints { }
internal struct TFRect { }
internal struct TFTextPlacementRect { }
internal struct TFVersionInfo { }
internal struct Tag { }
internal struct Ticket { }
internal struct Token { }
internal struct UniqueIdentifier { }
internal struct UniqueIdentifierList { }
internal struct WeakTFObjectReference { }
internal struct afk { }
internal struct agc { }
internal struct agd { }
internal struct age { }
internal struct agf { }
internal struct agn { }
internal struct ago { }
internal struct avx { }
internal struct avy { }
internal struct us { }
internal struct ut { }
internal struct uu { }
internal struct yf { }

internal struct MeasureResultsUpdatingArgs
{
	internal struct PluginResult { }
	internal struct ResultGroup { }
}

internal struct ProductStructureUpdatingArgs { internal struct Item { } }


internal struct UIModuleProxy { internal struct CommandStrings { } }

internal unsafe partial struct INSCR { internal struct LinkedCCompString { } }

/// <summary>The kind of the host's current selection filter.</summary>
internal enum CTFFilterType
{
	CTF_FILTERTYPE_DEFAULT,
	CTF_FILTERTYPE_REPORT
}

/// <summary>The API version a managed application was built against.</summary>
internal enum TFApplicationApi
{
	Api1_0,
	Api2_0
}

namespace DocumentsMenu
{
	internal struct IApiWrappable { }
	internal struct ILibrary { }
}

namespace Hyperlink.DataZoomObjects
{
	internal struct Object { }
}

namespace u
{
	internal struct AppFilter { }
	internal struct ProxyDescriptorDocumentIntGetter { }
	internal struct ProxyDescriptorGetFromFunction { }
	internal struct ProxyDescriptorIntListGetter { }
	internal struct ProxyDescriptorIsAvailableFunction { }
	internal struct ProxyDescriptorSetToFunction { }
	internal struct ProxyDescriptorStrListGetter { }
}

namespace l
{
	internal struct CancellationTokenWrapper { }
}

namespace ab.__l5
{
	internal struct avw { }
}

namespace tfio
{
	internal struct IniFile { }
}

namespace tfrt
{
	internal struct mc { }
}

namespace SelroLia.UI
{
	/// <summary>A button in the header of the host's properties window (the order of PropertiesWindowHeaderButton).</summary>
	internal enum FormHeaderButton
	{
		Ok,
		Refresh,
		Preview,
		Apply,
		Cancel
	}
}
