/*
 * Managed wrappers that connect native PDM and CAD objects to the managed framework. A lazily
 * accessed singleton holds a native API pointer. A reflection-based listener records whether a
 * static login-gateway event fired. Other classes forward assembly-tree changes through a native
 * helper window, host a mail notification control in a top-level form that defers updates until
 * idle, and wrap native pointers behind IDisposable. The rest are fixed-size opaque structs that
 * only reserve each native object's byte size, so pointers to them can pass through managed code.
 */
using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace PdmApi
{

    /// <summary>
    /// Process-wide holder created once by the static initializer; deriving from MarshalByRefObject
    /// lets other application domains reach this one instance by reference instead of by copy.
    /// </summary>
    internal sealed class TFPDMAPIContainer : MarshalByRefObject
    {
        /// <summary>
        /// The static field initializer runs before the first access to Instance, so Instance
        /// cannot return null.
        /// </summary>
        private static TFPDMAPIContainer repInstance = new TFPDMAPIContainer();
        public static TFPDMAPIContainer Instance
        {
            get
            {
                return repInstance;
            }
        }
        /// <summary>
        /// Returns the raw pointer as stored; the field defaults to null, so callers must check it
        /// before dereferencing.
        /// </summary>
        public unsafe TFPdmApi* API
        {
            get
            {
                return repAPI;
            }
        }
        private unsafe TFPdmApi* repAPI;
    }


    /// <summary>
    /// Watches one static event on LoginGateway by name and remembers whether it fired; Triggered
    /// stays true once set, because nothing resets m_triggered.
    /// </summary>
    internal sealed class LoginGatewayEventHandler : IDisposable
    {
        public LoginGatewayEventHandler(string eventName)
        {
            m_triggered = false;
            m_eventInfo = null;
            m_eventDelegate = null;
            try
            {
                // GetEvent returns null when no public event has this name; then nothing is
                // attached and Triggered can never become true.
                System.Reflection.EventInfo eventInfo = typeof(SelroLia.PdmFramework.Login.LoginGateway).GetEvent(eventName);
                m_eventInfo = eventInfo;
                if (eventInfo != null)
                {
                    string methodName = "Handler";
                    // Binds the instance method named Handler on this object to the event's own
                    // delegate type; a signature mismatch throws and is caught below.
                    Delegate @delegate = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodName);
                    m_eventDelegate = @delegate;
                    // The target is null because the event is static.
                    m_eventInfo.AddEventHandler(null, @delegate);
                }
            }
            catch (Exception)
            {
                // Any failure leaves both fields null, so Detach later does nothing.
                m_eventInfo = null;
                m_eventDelegate = null;
            }
        }

        private void Destroy()
        {
            Detach();
        }

        /// <summary>
        /// Safe to call repeatedly: after the first call the delegate is null and the block is
        /// skipped. Errors from RemoveEventHandler are swallowed, but the fields are still cleared.
        /// </summary>
        public void Detach()
        {
            if (m_eventDelegate != null)
            {
                try
                {
                    m_eventInfo.RemoveEventHandler(null, m_eventDelegate);
                }
                catch (Exception)
                {
                }
                m_eventInfo = null;
                m_eventDelegate = null;
            }
        }

        public bool Triggered
        {
            // U1 marshals the bool as a single byte for native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_triggered;
            }
        }

        /// <summary>
        /// The (object, EventArgs) signature must be compatible with the event's handler type, or
        /// CreateDelegate in the constructor throws.
        /// </summary>
        private void Handler(object sender, EventArgs args)
        {
            m_triggered = true;
        }

        /// <summary>
        /// Drops the references without unsubscribing, so the event would still hold this object
        /// and keep calling Handler.
        /// </summary>
        private void Reset()
        {
            m_eventInfo = null;
            m_eventDelegate = null;
        }

        /// <summary>
        /// Only the disposing path detaches; no finalizer is declared, so false does nothing.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Detach();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private System.Reflection.EventInfo m_eventInfo;
        private Delegate m_eventDelegate;
        private bool m_triggered;
    }
}
namespace AssemblyTree
{

    /// <summary>
    /// Owns a native helper window for its whole life and forwards assembly-tree change
    /// notifications to it; Dispose destroys the window. GC.KeepAlive keeps this object reachable
    /// until each native call returns.
    /// </summary>
    internal sealed class EventHandler : IDisposable
    {
        internal unsafe EventHandler(TFPDMCadControlPresenter* presenter, SelroLia.AddAssemblyItemDelegate addItem)
        {
            this.m_presenter = presenter;
            this.m_helperWindow = NativeHelpers.CreateHelperWindow();
            this.m_addItem = addItem;
            // The presenter pointer and delegate are stored but not released by this class; their
            // owners must keep them valid.
            GC.KeepAlive(this);
        }

        private unsafe void Destroy()
        {
            NativeHelpers.DestroyHelperWindow(this.m_helperWindow);
            // Nulling the handle after destruction stops a later Handle call from reaching a
            // destroyed window through a stale value.
            this.m_helperWindow = null;
            GC.KeepAlive(this);
        }

        internal unsafe void Handle(SelroLia.EventHandling.AssemblyTreeChangedArgs* args)
        {
            // The args pointer is passed straight through; the caller keeps ownership of that
            // memory.
            NativeHelpers.NotifyAssemblyTreeChanged(this.m_helperWindow, args);
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe TFPDMCadControlPresenter* m_presenter;
        private unsafe HWND__* m_helperWindow;
        private SelroLia.AddAssemblyItemDelegate m_addItem;
    }
}
namespace FileRepository
{

    internal sealed class AbsolutePathEx : SelroLia.PdmFramework.Repository.AbsolutePath
    {
        public AbsolutePathEx(string path, [MarshalAs(UnmanagedType.U1)] bool checkLinkedFileExistence) : base(path)
        {
            _checkLinkedFileExistence = checkLinkedFileExistence;
        }

        public bool CheckLinkedFileExistence
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _checkLinkedFileExistence;
            }
        }

        private readonly bool _checkLinkedFileExistence;
    }
}
namespace MailNotification
{

    internal sealed partial class EventHandler : System.Windows.Forms.UserControl
    {
        private SelroLia.PdmFramework.Mail.IMailNotificationControl m_control;
        /// <summary>
        /// The delegate is kept in a field so that Destroy removes the same instance it added; a
        /// new delegate would not match the subscription.
        /// </summary>
        private System.EventHandler<SelroLia.PdmFramework.Mail.VisibleNotificationControlArgs> m_visibilityChangedDelegate;
        private unsafe HWND__* m_mainFrame;
        /// <summary>
        /// Set when a non-null main frame is assigned; OnIdle runs UpdateState only while this flag
        /// is true.
        /// </summary>
        private bool m_dirtyState;
        private bool m_show;

        internal unsafe EventHandler(SelroLia.PdmFramework.Mail.IMailNotificationControl control)
        {
            this.m_control = control;
            this.m_visibilityChangedDelegate = new EventHandler<SelroLia.PdmFramework.Mail.VisibleNotificationControlArgs>(this.OnVisibleStateChanged);
            this.m_mainFrame = null;
            this.m_dirtyState = false;
            this.m_show = false;
            // The flag records whether construction finished. If InitializeComponent or the
            // subscription throws, the finally block calls base.Dispose directly and skips
            // Destroy, so it never tries to unsubscribe a handler that may not have been added.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.m_control.VisibleStateChanged += this.m_visibilityChangedDelegate;
                flag = true;
            }
            finally
            {
                if (!flag)
                    base.Dispose(true);
            }
        }

        private unsafe void Destroy()
        {
            // Destroy dereferences m_control, so it must run at most once; afterwards m_control is
            // null.
            this.m_control.VisibleStateChanged -= this.m_visibilityChangedDelegate;
            this.m_control = null;
            this.m_visibilityChangedDelegate = null;
            this.m_mainFrame = null;
            this.m_dirtyState = false;
            this.m_show = false;
        }

        /// <summary>
        /// Deferred update point: SetMainFrame only marks the state dirty, and the actual
        /// UpdateState call happens here on idle.
        /// </summary>
        internal void OnIdle()
        {
            if (this.m_dirtyState)
            {
                this.UpdateState();
            }
        }

        /// <summary>
        /// Ignored after disposal. A non-null window only sets the dirty flag, so the update waits
        /// for the next OnIdle. Passing null clears the frame and updates at once.
        /// </summary>
        internal unsafe void SetMainFrame(HWND__* window)
        {
            if (this.IsDisposed)
                return;
            this.m_mainFrame = window;
            if (window != null)
            {
                this.m_dirtyState = true;
                return;
            }
            this.UpdateState();
        }

        internal unsafe void MainFrameStateChanged(HWND__* window)
        {
            // Compares pointer identity, so notifications for any window other than the stored
            // main frame are ignored.
            if ((IntPtr)(void*)window == (IntPtr)(void*)this.m_mainFrame)
            {
                this.UpdateState();
            }
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                // Style is replaced outright rather than merged with the base value, while ExStyle
                // keeps the base bits and ORs in one extra bit.
                createParams.Style = -2046820352;
                createParams.ExStyle = (createParams.ExStyle | 134217728);
                return createParams;
            }
        }

        /// <summary>
        /// Returns true without changes if children already exist, so repeated calls add nothing.
        /// Returns false when the notification control exposes no Control. Otherwise the control is
        /// placed at the origin, sized to the client area and anchored on all four sides so it
        /// follows every resize.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool InitializeComponent()
        {
            this.SetTopLevel(true);
            bool result;
            if (base.HasChildren)
            {
                result = true;
            }
            else
            {
                System.Windows.Forms.Control control = this.m_control.Control;
                System.Windows.Forms.Control control2 = control;
                if (control2 == null)
                {
                    result = false;
                }
                else
                {
                    control2.Location = System.Drawing.Point.Empty;
                    System.Drawing.Size clientSize = base.ClientSize;
                    control2.Size = clientSize;
                    control2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    base.Controls.Add(control2);
                    result = true;
                }
            }
            return result;
        }

        
        /// <summary>
        /// The finalizer path (false) only releases base resources. The explicit path unsubscribes
        /// in Destroy first, and the finally block still releases the base window if Destroy
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
                this.Destroy();
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }
}
namespace Nomenclature
{

    /// <summary>
    /// Built with the CAD document and false for the base reader; it keeps the supplied pre-built
    /// tree in m_assemblyTree.
    /// </summary>
    internal class PreBuiltNomenclatureRepository : TFPDMFileReaderEx
    {
        public unsafe PreBuiltNomenclatureRepository(CTfw32Doc* document, SelroLia.PdmFramework.Nomenclature.NomenclatureTreeNode tree) : base(document, false)
        {
            m_assemblyTree = tree;
        }
    }
}
namespace Nomenclature
{

    /// <summary>
    /// Holds raw node and document pointers and releases neither, so both must outlive this object.
    /// The recursive flag is kept as passed.
    /// </summary>
    internal class AssemblyNodeNomenclatureRepository : SelroLia.PdmFramework.Repository.INomenclatureDataRepository
    {
        public unsafe AssemblyNodeNomenclatureRepository(AssemblyInfo.Node* assemblyNode, CTfw32Doc* pDocument, [MarshalAs(UnmanagedType.U1)] bool recursive)
        {
            this._assemblyNode = assemblyNode;
            this._recursive = recursive;
            this._document = pDocument;
        }

        private SelroLia.PdmFramework.Nomenclature.NomenclatureTreeNode _assemblyTree;
        private unsafe AssemblyInfo.Node* _assemblyNode;
        private unsafe CTfw32Doc* _document;
        private bool _recursive;
    }
}
namespace NomenclatureSelection
{

    internal sealed partial class TFNomenclatureSelectionHandler : IDisposable
    {
        /// <summary>
        /// Cleanup runs in both branches of Dispose(bool), so explicit disposal and a false call
        /// behave the same.
        /// </summary>
        private void Destroy()
        {
            this.Cleanup();
        }

        
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Cleanup();
                return;
            }
            this.Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raw native pointers exposed to other code in the assembly; this class only reaches them
        /// through Cleanup.
        /// </summary>
        internal unsafe NativeSelectionHandler* m_pHandler;
        internal unsafe NativeNomenclatureControl* m_pControl;
    }
}
namespace AutoNaming
{

    /// <summary>
    /// Wraps a native namer pointer without owning it: disposal only drops the reference and never
    /// frees native memory, so the namer's real owner must manage its lifetime.
    /// </summary>
    internal sealed class AutoNamerWrapper : IDisposable
    {
        public unsafe AutoNamerWrapper(SelroLiaManagedUIProxy.AutoNamer* namer)
        {
            this._native = namer;
        }

        private unsafe void Destroy()
        {
            this._native = null;
        }

        protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this._native = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe SelroLiaManagedUIProxy.AutoNamer* _native;
    }
}
namespace WindowInterop
{

    /// <summary>
    /// Adapts a native window handle to IWin32Window so WinForms APIs that take an owner window,
    /// such as ShowDialog, can use a native window.
    /// </summary>
    internal sealed class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        public unsafe WindowWrapper(HWND__* handle)
        {
            // The pointer is converted once to IntPtr; the wrapper does not own or validate the
            // handle, so it goes stale if the native window is destroyed.
            IntPtr value = (IntPtr)(void*)handle;
            this.m_hWnd = value;
        }

        public IntPtr Handle
        {
            get
            {
                return this.m_hWnd;
            }
        }

        private IntPtr m_hWnd;
    }
}

namespace SelroLia
{
    /// <summary>
    /// Signatures for moving assembly items across the boundary: the first takes a native item
    /// vector and a managed item and returns a native item pointer, and the second turns a native
    /// item pointer into a managed item.
    /// </summary>
    internal unsafe delegate NativeAssemblyItem* AddAssemblyItemDelegate(std.AssemblyItemVector* items, SelroLia.PdmFramework.CadPresenter.Model.AssemblyItem item);

    internal unsafe delegate SelroLia.PdmFramework.CadPresenter.Model.AssemblyItem ConvertAssemblyItemDelegate(NativeAssemblyItem* native);

    /// <summary>
    /// Size fixes the native byte size; the single private field only gives the struct a layout and
    /// is not meant to be read. Managed code handles these types through pointers only.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VersionNumber
    {
        private long _value;
    }
}

namespace SelroLia.EventHandling
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct AssemblyTreeChangedArgs
    {
        private long _value;
    }
}
namespace SelroLia.EventHandling
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct SelectionChangedArgs
    {
        private long _value;
    }
}
namespace std
{
    /// <summary>
    /// Sized to match the native C++ standard exception objects, so pointers to them can cross into
    /// managed signatures.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_variant_access
    {
        private long _value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct length_error
    {
        private long _value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct logic_error
    {
        private long _value;
    }
}
namespace SelroLiaManagedUIProxy
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct AutoNamer
    {
        private long _value;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CFragmentVariables
{
    private long _value;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CPoint
{
    private int _value;
}
/// <summary>
/// UnsafeValueType marks a value that may hold an unmanaged buffer, so the runtime applies stack
/// overrun checks where it lives on the stack.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
internal struct CRect
{
    private int _value;
}
[StructLayout(LayoutKind.Sequential, Size = 168)]
[NativeCppClass]
internal struct CTFCom_CContainer3DData
{
    private long _value;
}
/// <summary>
/// At 648 bytes this is the largest opaque type here; copying it by value moves the whole block, so
/// pointers are the usual way to pass it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 648)]
[UnsafeValueType]
internal struct TFDocRegenContext
{
    private long _value;
}
namespace FileRepository
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct LoadResult
    {
        private long _value;
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct TFPDMAccessDeniedException
{
    private long _value;
}
namespace PdmApi
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TFPdmApiManager
    {
        private long _value;
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct TFPDMAccessDeniedExceptionProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMCommonUiControl
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMCommonUiControlInfo
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMCommonUiControlInfoProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMCommonUiControlProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMCommonUiProvider
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMCommonUiProviderProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct TFPDMConfigurationSettings
{
    private long _value;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct TFPDMConfigurationSettingsControl
{
    private long _value;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TFPDMConfigurationSettingsControlProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct TFPDMConfigurationSettingsProxy
{
    private long _value;
}
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct TFPDMDBColumn
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMDValue
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMEditInPlaceCommand
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMMailNotificationControl
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMMailNotificationControlProxy
{
    private long _value;
}
/// <summary>
/// The nested parameter types have their own native sizes (32, 48 and 24 bytes) and do not change
/// the outer struct's 120 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct TFPDMParametersAssociation
{
    private long _value;
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [CLSCompliant(false)]
    public struct CadParameter
    {
        private long _value;
    }
    [CLSCompliant(false), NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct Parameter
    {
        private long _value;
    }
    [StructLayout(LayoutKind.Sequential, Size = 24), UnsafeValueType, CLSCompliant(false), NativeCppClass]
    public struct PsParameter
    {
        private long _value;
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TFPDMRemarkStatusEvent
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMRemarkStatusEventProxy
{
    private long _value;
}
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct TFPDMRevisionLevelItem
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct TFPDMRevisionLevelItemProxy
{
    private long _value;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TypedApplicationEventListenerBase
{
    private long _value;
}
/// <summary>
/// Same opaque pattern for the Win32 point and rectangle types: an 8-byte point and a 16-byte
/// rectangle, each with one int field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagPOINT
{
    private int _value;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct tagRECT
{
    private int _value;
}
