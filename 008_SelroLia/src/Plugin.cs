/*
 * Abstract base for plugins. The factory supplies the plugin's identifier and name at
 * construction. Registration helpers pass commands, icons and toolbars either to the native layer
 * or to Container.Manager. A large set of virtual hooks with empty or default bodies lets a
 * derived class respond to lifecycle, command, document, view, object and other events. The base
 * adds only a few forwarding steps, such as the CommandEventArgs overload calling the (Document,
 * int) overload.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System;
using System.Linq;
using SelroLia.Command;
using SelroLia.Model;
using SelroLia.Model.PropertyManagement;
using SelroLia.Rest;

namespace SelroLia
{
	/// <summary> Представляет внешний модуль T-FLEX. </summary>
	public abstract partial class Plugin : FilterOwner
	{
		/// <summary>
		/// Copied from the factory once, in the constructor; there are no setters, so ID and Name
		/// never change afterwards.
		/// </summary>
		private Guid repID;
		private string repName;

		/// <summary> Служебный метод для регистрации пиктограмм в плагинах, не поддерживающих интерфейс <see cref="IUI"/>. </summary>
		public static void RegisterIcon(Guid ID, Stream Icon)
		{
			Container.Manager.RegisterAutomenuIcon(ID, Icon);
		}

		/// <summary> Служебный метод для регистрации пиктограмм в плагинах, не поддерживающих интерфейс <see cref="IUI"/>. </summary>
		public static void RegisterIcon(Guid ID, Icon Icon)
		{
			Container.Manager.RegisterAutomenuIcon(ID, Icon);
		}

		/// <summary> Создаёт плагин по данным фабрики. </summary>
		public Plugin(PluginFactory Factory)
		{
			// Factory is dereferenced at once, so a null factory throws NullReferenceException
			// here.
			repID = Factory.ID;
			repName = Factory.Name;
		}

		/// <summary> Идентификатор плагина. </summary>
		public Guid ID
		{
			get { return repID; }
		}

		/// <summary> Имя плагина. </summary>
		public string Name
		{
			get { return repName; }
		}

		/// <summary>
		/// Sealed, so derived plugins cannot change selection-filter button handling; both
		/// overloads simply defer to FilterOwner.
		/// </summary>
		public sealed override bool OnSelectionFilterButtonClick(int action, nint key)
		{
			return base.OnSelectionFilterButtonClick(action, key);
		}

		public sealed override bool OnSelectionFilterButtonClick(int id)
		{
			return base.OnSelectionFilterButtonClick(id);
		}

		protected internal virtual void OnInitialize()
		{
		}

		protected internal virtual void OnCreateTools()
		{
		}

		protected internal virtual void OnSessionInitialized(SessionInitializedEventArgs args)
		{
		}

		/// <summary>
		/// An override can set Cancel on the CancelEventArgs; the base leaves it untouched, so
		/// exiting is not cancelled by default.
		/// </summary>
		protected internal virtual void OnExiting(CancelEventArgs args)
		{
		}

		protected internal virtual void OnExited()
		{
		}

		/// <summary>
		/// Kept only for compatibility; it passes the license number unchanged to
		/// Application.InitializeCustomLicense.
		/// </summary>
		[Obsolete("Use SelroLia.Application.InitializeCustomLicense")]
		protected internal void InitCustomLicense(uint license)
		{
			Application.InitializeCustomLicense(license);
		}

		[Obsolete("Use SelroLia.Application.GetCustomLicenseStatus")]
		protected internal bool GetCustomLicenseStatus(uint license)
		{
			return Application.GetCustomLicenseStatus(license);
		}

		/// <summary>
		/// All RegisterCommand and RegisterObjectCommand overloads funnel into this one native
		/// call. They differ only in the CommandType and in which icon slot is filled: small and
		/// large Icon objects, a Stream, or a Guid. Unused slots are null and the last argument is
		/// always 0.
		/// </summary>
		protected internal void RegisterCommand(int id, string prompt, Icon smallIcon, Icon largeIcon)
		{
			NativeMethods.RegisterPluginCommand(this, CommandType.Command, id, prompt, smallIcon, largeIcon, null, null, 0L);
		}

		[Obsolete("Use overloaded RegisterCommand to setup icon.")]
		protected internal void RegisterCommand(int id, string prompt)
		{
			// Registers with no icon at all, since every icon argument is null.
			NativeMethods.RegisterPluginCommand(this, CommandType.Command, id, prompt, null, null, null, null, 0L);
		}

		/// <summary>
		/// Among the native-call overloads, only object commands accept a Guid icon identifier.
		/// </summary>
		protected internal void RegisterObjectCommand(int commandId, string prompt, Guid iconId)
		{
			NativeMethods.RegisterPluginCommand(this, CommandType.ObjectCommand, commandId, prompt, null, null, null, iconId, 0L);
		}

		protected internal void RegisterObjectCommand(int id, string prompt, Stream icon)
		{
			NativeMethods.RegisterPluginCommand(this, CommandType.ObjectCommand, id, prompt, null, null, icon, null, 0L);
		}

		protected internal void RegisterObjectCommand(int id, string prompt, Icon smallIcon, Icon largeIcon)
		{
			NativeMethods.RegisterPluginCommand(this, CommandType.ObjectCommand, id, prompt, smallIcon, largeIcon, null, null, 0L);
		}

		[Obsolete("Use overloaded RegisterObjectCommand to setup icon.")]
		protected internal void RegisterObjectCommand(int id, string prompt)
		{
			NativeMethods.RegisterPluginCommand(this, CommandType.ObjectCommand, id, prompt, null, null, null, null, 0L);
		}

		/// <summary>
		/// Automenu commands go through Container.Manager instead of the native registration call;
		/// the overloads differ only in the form of the icon.
		/// </summary>
		protected internal void RegisterAutomenuCommand(int commandId, string hint, Guid iconId)
		{
			Container.Manager.RegisterAutomenuCommand(this, commandId, hint, iconId);
		}

		protected internal void RegisterAutomenuCommand(int id, string hint, Stream icon)
		{
			Container.Manager.RegisterAutomenuCommand(this, id, hint, icon);
		}

		protected internal void RegisterAutomenuCommand(int id, string hint, Icon icon)
		{
			Container.Manager.RegisterAutomenuCommand(this, id, hint, icon);
		}

		[Obsolete("Use overloaded RegisterAutomenuCommand to setup icon.")]
		protected internal void RegisterAutomenuCommand(int id, string hint)
		{
			// The cast selects the Stream overload for the null argument; a bare null would be
			// ambiguous between the Stream and Icon overloads.
			Container.Manager.RegisterAutomenuCommand(this, id, hint, (Stream)null);
		}

		[Obsolete("Not fully supported. Specify icons in RegisterAutomenuCommand instead.")]
		protected internal void RegisterAutomenuIcons(Bitmap BmpSmall, Bitmap BmpLarge, int[] CmdIDs)
		{
			Container.Manager.RegisterAutomenuIcons(this, BmpSmall, BmpLarge, CmdIDs);
		}

		/// <summary>
		/// Shorthand for the three-argument CreateToolbar, with true as the last argument.
		/// </summary>
		protected internal void CreateToolbar(string Caption, int[] CmdIDs)
		{
			CreateToolbar(Caption, CmdIDs, true);
		}

		protected internal void RegisterObjectTypeIcon(int ID, Guid TypeIconID)
		{
			Container.Manager.RegisterObjectTypeIcon(this, ID, TypeIconID);
		}

		protected internal void RegisterObjectTypeIcon(int ID, Stream TypeIcon)
		{
			Container.Manager.RegisterObjectTypeIcon(this, ID, TypeIcon);
		}

		protected internal void RegisterObjectTypeIcon(int ID, Icon TypeIcon)
		{
			Container.Manager.RegisterObjectTypeIcon(this, ID, TypeIcon);
		}

		/// <summary>
		/// By default this routes the event-args form to the (Document, int) overload, so plugins
		/// that override only the older overload still receive commands. Overriding this one
		/// without calling base bypasses that overload.
		/// </summary>
		protected internal virtual void OnCommand(CommandEventArgs args)
		{
			OnCommand(args.Document, args.CommandID);
		}

		protected internal virtual void OnCommand(Document pDocument, int id)
		{
		}

		protected internal virtual void OnUpdateCommand(CommandUI commandUI)
		{
		}

		protected internal virtual void OnSystemCommand(Document pDocument, int id)
		{
		}

		protected internal virtual void OnUpdateSystemCommand(CommandUI commandUI)
		{
		}

		/// <summary>
		/// Returns null unless overridden.
		/// </summary>
		protected internal virtual Document ImportFile(string fileName)
		{
			return null;
		}

		protected internal virtual ProxyObject CreateObject(Document document, nint OwnerHandle, int TypeID)
		{
			return null;
		}

		/// <summary>
		/// The result is nullable, and the default null gives no answer, which is distinct from an
		/// explicit true or false.
		/// </summary>
		protected internal virtual bool? CanBeSelected(ProxyObject Object)
		{
			return null;
		}

		/// <summary>
		/// Passes FloatingWindowParameters.Floating as the default to the three-argument overload.
		/// </summary>
		protected internal PluginFloatingWindow CreateFloatingWindow(uint id, string title)
		{
			return CreateFloatingWindow(id, title, FloatingWindowParameters.Floating);
		}

		/// <summary>
		/// There are two overridable ways to supply a floating window's content. This one reports
		/// through its bool result and out parameter; the other returns a Control or null. By
		/// default both produce nothing.
		/// </summary>
		protected internal virtual bool CreateFloatingWindowControl(uint id, out PropertiesWindowFormBase control)
		{
			control = null;
			return false;
		}

		protected internal virtual System.Windows.Forms.Control CreateFloatingWindowControl(uint id)
		{
			return null;
		}

		/// <summary>
		/// From here on, most event handlers are empty hooks, so an override need not call base.
		/// The exception is ObjectPropertiesDialogCompletedEventHandler, whose specific-args
		/// overload forwards to the ObjectEventArgs overload.
		/// </summary>
		protected internal virtual void NewDocumentCreatedEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void DocumentOpenEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void SavingDocumentEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void DocumentSavedEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void ClosingDocumentEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void DocumentChangedEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void ViewActivatedEventHandler(ViewEventArgs args)
		{
		}

		protected internal virtual void ViewCreatedEventHandler(ViewEventArgs args)
		{
		}

		protected internal virtual void DestroyingViewEventHandler(ViewEventArgs args)
		{
		}

		protected internal virtual void ViewDeactivatedEventHandler(ViewEventArgs args)
		{
		}

		protected internal virtual void ObjectCreatedEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void DeletingObjectParentsEventHandler(DeletingObjectParentsEventArgs args)
		{
		}

		protected internal virtual void DeletingObjectEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void ObjectDeletedEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void ObjectChangedEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void ObjectCopyEventHandler(CopyObjectEventArgs args)
		{
		}

		protected internal virtual void ObjectCanCopyEventHandler(CopyObjectEventArgs args)
		{
		}

		protected internal virtual void CopyCommandEventHandler(CopyCommandEventArgs args)
		{
		}

		protected internal virtual void ObjectSelectionChangedEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void SubmitObjectSelectionEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void RegeneratingDocumentEventHandler(RegenerateDocumentEventArgs args)
		{
		}

		protected internal virtual void DocumentRegeneratedEventHandler(RegenerateDocumentEventArgs args)
		{
		}

		protected internal virtual void AfterUndoActionEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void BlockChangesActionEventHandler(BlockChangesEventArgs args)
		{
		}

		protected internal virtual void MoveSelectedObjectsActionEventHandler(MoveSelectedObjectsEventArgs args)
		{
		}

		protected internal virtual void ProductStructureUpdatingEventHandler(ProductStructureUpdatingEventArgs args)
		{
		}

		protected internal virtual void MeasureResultsUpdatingEventHandler(MeasureResultsUpdatingEventArgs args)
		{
		}

		/// <summary>
		/// The cast forces the ObjectEventArgs overload. Without it, overload resolution would pick
		/// this more specific method again and recurse without end.
		/// </summary>
		protected internal virtual void ObjectPropertiesDialogCompletedEventHandler(ObjectPropertiesDialogCompletedEventArgs args)
		{
			ObjectPropertiesDialogCompletedEventHandler((ObjectEventArgs)args);
		}

		protected internal virtual void ObjectPropertiesDialogCompletedEventHandler(ObjectEventArgs args)
		{
		}

		protected internal virtual void TrackingContextPopupMenuEventHandler(TrackingContextPopupMenuEventArgs args)
		{
		}

		protected internal virtual void ViewRulerContextMenuCommandEventHandler(ViewRulerContextMenuCommandEventArgs args)
		{
		}

		protected internal virtual void WorkplaneCommandEventHandler(WorkplaneCommandEventArgs args)
		{
		}

		protected internal virtual void PluginCommandEventHandler(PluginCommandEventArgs args)
		{
		}

		protected internal virtual void CopyPropertiesCommandEventHandler(CopyPropertiesCommandEventArgs args)
		{
		}

		protected internal virtual void DrawingDocumentEventHandler(DrawingDocumentEventArgs args)
		{
		}

		protected internal virtual void SelectionChangedEventHandler(DocumentEventArgs args)
		{
		}

		protected internal virtual void DocumentDrawnEventHandler(DrawingDocumentEventArgs args)
		{
		}

		protected internal virtual void ShowingImportDialogEventHandler(ShowingImportExportDialogEventArgs args)
		{
		}

		protected internal virtual void ShowingExportDialogEventHandler(ShowingImportExportDialogEventArgs args)
		{
		}

		protected internal virtual void ImportDialogShownEventHandler(ImportExportDialogShownEventArgs args)
		{
		}

		protected internal virtual void ExportDialogShownEventHandler(ImportExportDialogShownEventArgs args)
		{
		}

		protected internal virtual void HelpWindowOpeningEventHandler(HelpWindowOpeningEventArgs args)
		{
		}

		protected internal virtual void DynamicAnalysisSteppedEventHandler(DynamicAnalysisEventArgs args)
		{
		}

		protected internal virtual void FileDroppedEventHandler(FileDroppedEventArgs args)
		{
		}

		protected internal virtual void PlaneChangedEventHandler(PlaneEventArgs args)
		{
		}

		protected internal virtual void PlaneCreateEventHandler(PlaneCreateEventArgs args)
		{
		}

		protected internal virtual void AlterColorButtonPressedHandler(AlterColorButtonPressedEventArgs args)
		{
		}

		/// <summary>
		/// Both circuit-link handlers take CircuitLinkSplitMergeEventArgs, so an override of the
		/// break/add hook receives the same argument type as the split/merge hook.
		/// </summary>
		protected internal virtual void CircuitLinkSplitMergeEventHandler(CircuitLinkSplitMergeEventArgs args)
		{
		}

		protected internal virtual void CircuitLinkBreakAddEventHandler(CircuitLinkSplitMergeEventArgs args)
		{
		}

		protected internal virtual void ShowingFullRegenerationWindowEventHandler(ShowingFullRegenerationDialogEventArgs args)
		{
		}

		protected internal virtual void OnFullRegenerationEventHandler(FullRegenerationEventArgs args)
		{
		}

		protected internal virtual void OnModelConfigurationEventHandler(ModelConfigurationEventArgs args)
		{
		}

		protected internal virtual void RunHyperlinkEventHandler(RunHyperlinkEventArgs args)
		{
		}

		protected internal virtual void SelectionFilterStateChangeEventHandler(SelectionFilterStateChangeEventArgs args)
		{
		}

		protected internal virtual void DOCsConnectionStateChangeEventHandler(DOCsConnectionStateChangeEventArgs args)
		{
		}

		protected internal virtual void DocumentSavedInNomenclatureEventHandler(DocumentSavedInNomenclatureEventArgs args)
		{
		}

		/// <summary>
		/// By default every REST request is answered with ResponseStatus.NoHandler unless a plugin
		/// overrides this.
		/// </summary>
		protected internal virtual Response OnCallRestCallback(Request request)
		{
			return new Response(ResponseStatus.NoHandler);
		}

		/// <summary>
		/// Returns an empty sequence rather than null, so callers can enumerate it without a null
		/// check.
		/// </summary>
		protected internal virtual IEnumerable<ProxyDescriptorEnumerator> GetPropertyDescriptorEnumerators()
		{
			return Enumerable.Empty<ProxyDescriptorEnumerator>();
		}
	}
}
