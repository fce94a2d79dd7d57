using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

using SelroLia.Command;
using SelroLia.Model;
using SelroLia.Model.PropertyManagement;
using SelroLia.Rest;

namespace SelroLia
{
	/// <summary>
	/// The plugin part of the manager: loading the host's plugin list, commands, automenus and the
	/// host's events.
	/// </summary>
	public sealed partial class Container
	{
		/// <summary>
		/// Messages of the command procedure. The host sends Initialize when a command starts in a
		/// view and Exit when it ends; the others arrive while it runs.
		/// </summary>
		private enum CommandMessage : uint
		{
			Initialize = 1,
			Continue = 2,
			Exit = 3,
			KeyPressed = 4,
			KeyUp = 5,
			MouseMove = 6,
			ShowCursor = 7,
			Select = 8
		}

		// Loading

		private unsafe NativeCpp.PluginInfoVector* getPluginInfos()
		{
			if (repPluginInfos == null)
				repPluginInfos = NativeApi.GetPluginInfos();

			return repPluginInfos;
		}

		/// <summary>
		/// Walks the host's plugin list, loads each module, orders the modules so that dependencies
		/// come first, creates the plugins of every PluginFactory found and calls OnInitialize, then
		/// OnCreateTools. A module that fails to load is reported and skipped.
		/// </summary>
		internal unsafe void LoadPlugins()
		{
			AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionEventHandler;
			AppDomain.CurrentDomain.AssemblyLoad += AssemblyLoadEventHandler;

			List<PrioritizedEntry> list = new List<PrioritizedEntry>();
			Dictionary<string, PrioritizedEntry> map = new Dictionary<string, PrioritizedEntry>(StringComparer.OrdinalIgnoreCase);
			uint count = GetPluginCount();

			for (uint i = 0; i < count; ++i)
			{
				CTFManagedApplication* app = GetPluginInfo(i);
				Entry entry = new Entry();

				entry.Module = NativeApi.GetManagedApplicationModule(app);
				entry.Key = Path.GetFileNameWithoutExtension(entry.Module);
				entry.Name = entry.Key;
				entry.AutoStart = true;

				PrioritizedEntry pe = new PrioritizedEntry(entry, app, (int)i);
				pe.AbsFileName = Path.GetFullPath(entry.Module);

				if (map.ContainsKey(entry.Key))
					continue;

				map.Add(entry.Key, pe);
				list.Add(pe);
			}

			PrioritizeEntries(list, map);

			foreach (PrioritizedEntry pe in list)
				LoadEntry(pe);

			// Tools are created once every plugin is initialized, so one plugin's toolbars may use
			// another's commands.
			foreach (Entry entry in repPlugins)
			{
				if (entry.Applications == null || entry.ToolsCreated)
					continue;

				foreach (AppItem item in entry.Applications)
				{
					try
					{
						if (item.App != null)
							item.App.OnCreateTools();
					}
					catch (Exception e)
					{
						PluginException.ReportError(item.Factory, e);
					}
				}

				entry.ToolsCreated = true;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fills the dependencies of an entry and, through them, of every module it needs: the
		/// assemblies it references that are themselves on the plugin list. Visited marks the
		/// current chain only, so a cycle ends the walk and every flag is clear again afterwards.
		/// </summary>
		private static void CollectDependenciesRecursively(PrioritizedEntry entry, Dictionary<string, PrioritizedEntry> map)
		{
			if (entry.Visited)
				return;

			entry.Visited = true;

			if (entry.Dependencies == null)
			{
				List<string> dependencies = new List<string>();

				try
				{
					foreach (AssemblyName name in Assembly.ReflectionOnlyLoadFrom(entry.AbsFileName).GetReferencedAssemblies())
					{
						if (map.ContainsKey(name.Name))
							dependencies.Add(name.Name);
					}
				}
				catch (Exception e)
				{
					Log.Error("Cannot read dependencies of " + entry.AbsFileName + ": " + e.Message);
				}

				entry.Dependencies = dependencies.ToArray();
				entry.repEntry.Dependencies = entry.Dependencies;
			}

			foreach (string moduleName in entry.Dependencies)
			{
				PrioritizedEntry dependency;

				if (map.TryGetValue(moduleName, out dependency))
					CollectDependenciesRecursively(dependency, map);
			}

			entry.Visited = false;
		}

		/// <summary>
		/// Loads the module of an entry and creates its plugins: the factories marked BeforeAll
		/// first, the others in the order the module declares them.
		/// </summary>
		private unsafe void LoadEntry(PrioritizedEntry pe)
		{
			Entry entry = pe.repEntry;
			List<PluginFactory> factories = new List<PluginFactory>();
			List<Type> pluginTypes = new List<Type>();

			try
			{
				Assembly assembly = Assembly.LoadFrom(pe.AbsFileName);

				foreach (Type type in assembly.GetTypes())
				{
					if (type.IsAbstract)
						continue;

					if (type.IsSubclassOf(typeof(PluginFactory)))
						factories.Add((PluginFactory)Activator.CreateInstance(type));
					else if (type.IsSubclassOf(typeof(Plugin)))
						pluginTypes.Add(type);
				}
			}
			catch (Exception e)
			{
				entry.LoadFailed = true;
				Log.Error("Cannot load plugin module " + pe.AbsFileName + ": " + e.Message);
				GC.KeepAlive(this);
				return;
			}

			factories.Sort((a, b) => b.BeforeAll.CompareTo(a.BeforeAll));

			int entryIndex = repPlugins.Count;
			entry.Applications = new AppItem[factories.Count];
			repPlugins.Add(entry);

			for (int i = 0; i < factories.Count; ++i)
			{
				PluginFactory factory = factories[i];
				AppItem item = new AppItem(factory, pluginTypes);
				entry.Applications[i] = item;

				try
				{
					Plugin plugin = factory.CreateInstance();

					if (plugin == null)
					{
						PluginException.ReportUnknownError(factory);
						continue;
					}

					item.App = plugin;
					repMap[plugin.ID] = new ContainerAppIndex(entryIndex, i);
					InitEventHandlers(plugin);
					plugin.OnInitialize();
				}
				catch (Exception e)
				{
					PluginException.ReportError(factory, e);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Tells every plugin that the application exits, drops the plugins, their commands and
		/// their event handlers, detaches the documents and objects still open, and stops the host
		/// raising events to them.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			foreach (Entry entry in repPlugins)
			{
				if (entry.Applications == null)
					continue;

				foreach (AppItem item in entry.Applications)
				{
					try
					{
						if (item.App != null)
							item.App.OnExited();
					}
					catch (Exception e)
					{
						PluginException.ReportError(item.Factory, e);
					}

					item.App = null;
				}
			}

			if (repEventHandlers != null)
			{
				for (int i = 0; i < repEventHandlers.Count; ++i)
				{
					if (repEventHandlers[i] != null)
						NativeApi.EnableEventHandler((ApplicationEvent)(i + 256), false);
				}

				repEventHandlers = null;
			}

			foreach (CommandItem ci in repCommands)
				ci.Dispose();

			repCommands.Clear();
			repPlugins.Clear();
			repMap.Clear();

			// The documents and objects still open are detached, as a close detaches them.
			foreach (Document doc in NativeCpp.DocumentMap.Documents(repDocumentMap))
				DestroyDocument(doc.GetDocument());

			foreach (ModelObject mo in repObjectMap.Values)
				mo.Detach();

			repObjectMap.Clear();
			repViewMap.Clear();
			repCurrentCommand = null;
			repCurrentParam.Reset();

			if (repPluginInfos != null)
			{
				NativeApi.ReleasePluginInfos(repPluginInfos);
				repPluginInfos = null;
			}

			AppDomain.CurrentDomain.AssemblyLoad -= AssemblyLoadEventHandler;
			AppDomain.CurrentDomain.UnhandledException -= UnhandledExceptionEventHandler;
			AppDomain.CurrentDomain.DomainUnload -= repDomainUnloader.GetHandler();

			GC.KeepAlive(this);
		}

		private partial class Entry
		{
			/// <summary>
			/// Hands the property descriptors of the entry's plugins to the host, once.
			/// </summary>
			public unsafe void LoadPropertyDescriptors(tfeval.ParamDescriptorEnumArgs* args)
			{
				if (PropertyDescriptorsLoaded)
					return;

				PropertyDescriptorsLoaded = true;

				foreach (AppItem item in Applications)
				{
					if (item == null || item.App == null)
						continue;

					foreach (ProxyDescriptorEnumerator enumerator in item.App.GetPropertyDescriptorEnumerators())
						NativeApi.AddParamDescriptorEnumerator(args, enumerator);
				}
			}
		}

		// Events

		/// <summary>
		/// Hands an event to every plugin that handles it, in the order the plugins were
		/// initialized. A handler that throws is reported and the others still run.
		/// </summary>
		internal void RaiseEvent(ApplicationEvent ae, PluginEventArgs args)
		{
			if (BlockHandleEvent || repEventHandlers == null)
				return;

			List<Plugin> plugins = repEventHandlers[(int)ae - 256];

			if (plugins == null)
				return;

			foreach (Plugin plugin in plugins.ToArray())
			{
				try
				{
					CallEventHandler(plugin, ae, args);
				}
				catch (Exception e)
				{
					PluginException.ReportError(plugin, e);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds the data of a document, view or object event from what the host passes and
		/// raises it. Events that carry other data are raised through RaiseEvent.
		/// </summary>
		internal unsafe void OnApplicationEvent(ApplicationEvent ae, CTfw32Doc* doc, CTFObject* obj, CTFView* view)
		{
			Document document = GetDocument(doc);
			PluginEventArgs args;

			switch (ae)
			{
			case ApplicationEvent.OnSessionInitialized:
				args = new SessionInitializedEventArgs();
				break;
			case ApplicationEvent.ViewActivatedNotification:
			case ApplicationEvent.ViewDeactivatedNotification:
			case ApplicationEvent.ViewCreatedNotification:
			case ApplicationEvent.DestroyingViewNotification:
				args = new ViewEventArgs(document, GetView(view));
				break;
			case ApplicationEvent.GraphicalObjectCreatedNotification:
			case ApplicationEvent.DeletingObjectNotification:
			case ApplicationEvent.ObjectDeletedNotification:
			case ApplicationEvent.ObjectChangedNotification:
			case ApplicationEvent.ObjectSelectionChangedNotification:
			case ApplicationEvent.SubmitObjectSelectionNotification:
				args = new ObjectEventArgs(document, GetObject(obj));
				break;
			case ApplicationEvent.DeletingObjectParentsNotification:
				args = new DeletingObjectParentsEventArgs(document, GetObject(obj));
				break;
			case ApplicationEvent.ObjectPropertiesDialogCompletedNotification:
				args = new ObjectPropertiesDialogCompletedEventArgs(document, GetObject(obj));
				break;
			case ApplicationEvent.BeforeBlockAddActionNotification:
				args = new BlockChangesEventArgs(document);
				break;
			case ApplicationEvent.MoveSelectedObjectsActionNotification:
				args = new MoveSelectedObjectsEventArgs(document);
				break;
			default:
				args = new DocumentEventArgs(document);
				break;
			}

			RaiseEvent(ae, args);

			// An object deleted by the host no longer has a wrapper.
			if (ae == ApplicationEvent.ObjectDeletedNotification && obj != null)
			{
				ModelObject mo;
				IntPtr hObject = new IntPtr(obj);

				if (repObjectMap.TryGetValue(hObject, out mo))
				{
					mo.Detach();
					repObjectMap.Remove(hObject);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Calls the handler method that the name table gives for the event.
		/// </summary>
		private static void CallEventHandler(Plugin plugin, ApplicationEvent ae, PluginEventArgs args)
		{
			switch (ae)
			{
			case ApplicationEvent.NewDocumentCreatedNotification: plugin.NewDocumentCreatedEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.DocumentOpenNotification: plugin.DocumentOpenEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.SavingDocumentNotification: plugin.SavingDocumentEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.DocumentSavedNotification: plugin.DocumentSavedEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.ClosingDocumentNotification: plugin.ClosingDocumentEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.DocumentChangedNotification: plugin.DocumentChangedEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.ViewActivatedNotification: plugin.ViewActivatedEventHandler((ViewEventArgs)args); break;
			case ApplicationEvent.ViewDeactivatedNotification: plugin.ViewDeactivatedEventHandler((ViewEventArgs)args); break;
			case ApplicationEvent.ViewCreatedNotification: plugin.ViewCreatedEventHandler((ViewEventArgs)args); break;
			case ApplicationEvent.DestroyingViewNotification: plugin.DestroyingViewEventHandler((ViewEventArgs)args); break;
			case ApplicationEvent.GraphicalObjectCreatedNotification: plugin.ObjectCreatedEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.DeletingObjectParentsNotification: plugin.DeletingObjectParentsEventHandler((DeletingObjectParentsEventArgs)args); break;
			case ApplicationEvent.DeletingObjectNotification: plugin.DeletingObjectEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.ObjectDeletedNotification: plugin.ObjectDeletedEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.ObjectChangedNotification: plugin.ObjectChangedEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.ObjectCopyNotification: plugin.ObjectCopyEventHandler((CopyObjectEventArgs)args); break;
			case ApplicationEvent.ObjectCanCopyNotification: plugin.ObjectCanCopyEventHandler((CopyObjectEventArgs)args); break;
			case ApplicationEvent.PerformCopyCommandNotification: plugin.CopyCommandEventHandler((CopyCommandEventArgs)args); break;
			case ApplicationEvent.ObjectSelectionChangedNotification: plugin.ObjectSelectionChangedEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.SubmitObjectSelectionNotification: plugin.SubmitObjectSelectionEventHandler((ObjectEventArgs)args); break;
			case ApplicationEvent.TrackingContextPopupMenuNotification: plugin.TrackingContextPopupMenuEventHandler((TrackingContextPopupMenuEventArgs)args); break;
			case ApplicationEvent.RegeneratingDocumentNotification: plugin.RegeneratingDocumentEventHandler((RegenerateDocumentEventArgs)args); break;
			case ApplicationEvent.DocumentRegeneratedNotification: plugin.DocumentRegeneratedEventHandler((RegenerateDocumentEventArgs)args); break;
			case ApplicationEvent.AfterUndoActionNotification: plugin.AfterUndoActionEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.BeforeBlockAddActionNotification: plugin.BlockChangesActionEventHandler((BlockChangesEventArgs)args); break;
			case ApplicationEvent.MoveSelectedObjectsActionNotification: plugin.MoveSelectedObjectsActionEventHandler((MoveSelectedObjectsEventArgs)args); break;
			case ApplicationEvent.DrawingDocumentNotification: plugin.DrawingDocumentEventHandler((DrawingDocumentEventArgs)args); break;
			case ApplicationEvent.DocumentDrawnNotification: plugin.DocumentDrawnEventHandler((DrawingDocumentEventArgs)args); break;
			case ApplicationEvent.SelectionChangedNotification: plugin.SelectionChangedEventHandler((DocumentEventArgs)args); break;
			case ApplicationEvent.ShowingImportDialogNotification: plugin.ShowingImportDialogEventHandler((ShowingImportExportDialogEventArgs)args); break;
			case ApplicationEvent.ShowingExportDialogNotification: plugin.ShowingExportDialogEventHandler((ShowingImportExportDialogEventArgs)args); break;
			case ApplicationEvent.ImportDialogShownNotification: plugin.ImportDialogShownEventHandler((ImportExportDialogShownEventArgs)args); break;
			case ApplicationEvent.ExportDialogShownNotification: plugin.ExportDialogShownEventHandler((ImportExportDialogShownEventArgs)args); break;
			case ApplicationEvent.DynamicAnalysisSteppedNotification:
			case ApplicationEvent.DynamicAnalysisStepBackNotification:
			case ApplicationEvent.DynamicAnalysisStepForwardNotification:
			case ApplicationEvent.DynamicAnalysisStepToNotification: plugin.DynamicAnalysisSteppedEventHandler((DynamicAnalysisEventArgs)args); break;
			case ApplicationEvent.ViewFileDroppedNotification: plugin.FileDroppedEventHandler((FileDroppedEventArgs)args); break;
			case ApplicationEvent.DefaultPlaneChangedNotification: plugin.PlaneChangedEventHandler((PlaneEventArgs)args); break;
			case ApplicationEvent.ViewPlaneCreateNotification: plugin.PlaneCreateEventHandler((PlaneCreateEventArgs)args); break;
			case ApplicationEvent.ViewRulerContextMenuNotification: plugin.ViewRulerContextMenuCommandEventHandler((ViewRulerContextMenuCommandEventArgs)args); break;
			case ApplicationEvent.WorkplaneCommandNotification: plugin.WorkplaneCommandEventHandler((WorkplaneCommandEventArgs)args); break;
			case ApplicationEvent.PluginCommandNotification: plugin.PluginCommandEventHandler((PluginCommandEventArgs)args); break;
			case ApplicationEvent.CopyPropertyCommandNotification: plugin.CopyPropertiesCommandEventHandler((CopyPropertiesCommandEventArgs)args); break;
			case ApplicationEvent.AlterColorButtonPressedNotification: plugin.AlterColorButtonPressedHandler((AlterColorButtonPressedEventArgs)args); break;
			case ApplicationEvent.MeasureResultsUpdatingNotification: plugin.MeasureResultsUpdatingEventHandler((MeasureResultsUpdatingEventArgs)args); break;
			case ApplicationEvent.ProductStructureUpdatingNotification: plugin.ProductStructureUpdatingEventHandler((ProductStructureUpdatingEventArgs)args); break;
			case ApplicationEvent.HelpWindowOpeningNotification: plugin.HelpWindowOpeningEventHandler((HelpWindowOpeningEventArgs)args); break;
			case ApplicationEvent.ObjectPropertiesDialogCompletedNotification: plugin.ObjectPropertiesDialogCompletedEventHandler((ObjectPropertiesDialogCompletedEventArgs)args); break;
			case ApplicationEvent.OnSessionInitialized: plugin.OnSessionInitialized((SessionInitializedEventArgs)args); break;
			case ApplicationEvent.CircuitLinkSplitMergeNotification: plugin.CircuitLinkSplitMergeEventHandler((CircuitLinkSplitMergeEventArgs)args); break;
			case ApplicationEvent.CircuitLinkBreakAddNotification: plugin.CircuitLinkBreakAddEventHandler((CircuitLinkSplitMergeEventArgs)args); break;
			case ApplicationEvent.ModelConfigurationNotification: plugin.OnModelConfigurationEventHandler((ModelConfigurationEventArgs)args); break;
			case ApplicationEvent.RunHyperlinkNotification: plugin.RunHyperlinkEventHandler((RunHyperlinkEventArgs)args); break;
			case ApplicationEvent.SelectionFilterStateChangeNotification: plugin.SelectionFilterStateChangeEventHandler((SelectionFilterStateChangeEventArgs)args); break;
			case ApplicationEvent.DOCsConnectionStateChangeNotification: plugin.DOCsConnectionStateChangeEventHandler((DOCsConnectionStateChangeEventArgs)args); break;
			case ApplicationEvent.DocumentSavedInNomenclatureNotification: plugin.DocumentSavedInNomenclatureEventHandler((DocumentSavedInNomenclatureEventArgs)args); break;
			}
		}

		/// <summary>
		/// The full regeneration window is shown: every plugin may add its items.
		/// </summary>
		internal unsafe void OnShowingFullRegenerationWindow(AppOnShowFullRegenWindowArgs* args)
		{
			foreach (Plugin plugin in GetPlugins())
			{
				try
				{
					plugin.ShowingFullRegenerationWindowEventHandler(new ShowingFullRegenerationDialogEventArgs(plugin, GetDocument(NativeApi.GetFullRegenWindowDocument(args)), new IntPtr(args)));
				}
				catch (Exception e)
				{
					PluginException.ReportError(plugin, e);
				}
			}

			GC.KeepAlive(this);
		}

		internal unsafe void OnFullRegeneration(AppFullRegenerationArgs* args)
		{
			foreach (Plugin plugin in GetPlugins())
			{
				try
				{
					plugin.OnFullRegenerationEventHandler(new FullRegenerationEventArgs(GetDocument(NativeApi.GetFullRegenerationDocument(args)), new IntPtr(args)));
				}
				catch (Exception e)
				{
					PluginException.ReportError(plugin, e);
				}
			}

			GC.KeepAlive(this);
		}

		private List<Plugin> GetPlugins()
		{
			List<Plugin> plugins = new List<Plugin>();

			foreach (Entry entry in repPlugins)
				if (entry.Applications != null)
					foreach (AppItem item in entry.Applications)
						if (item.App != null)
							plugins.Add(item.App);

			return plugins;
		}

		// Plugin commands sent by the host

		/// <summary>
		/// The host sends a command registered by the plugin with the given key.
		/// </summary>
		internal unsafe void SendSystemCommand(_GUID* key, int id, CTfw32Doc* pDoc)
		{
			Plugin plugin = GetApplication(key);

			if (plugin != null)
			{
				try
				{
					plugin.OnCommand(new CommandEventArgs(GetDocument(pDoc), id));
				}
				catch (Exception e)
				{
					PluginException.ReportError(plugin, e);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The host asks the plugin with the given key for the state of one of its commands.
		/// </summary>
		internal unsafe void UpdateSystemCommand(_GUID* key, int id, CCmdUI* pCmdUI, CTfw32Doc* pDoc)
		{
			Plugin plugin = GetApplication(key);

			if (plugin != null)
			{
				try
				{
					plugin.OnUpdateCommand(new CommandUI());
				}
				catch (Exception e)
				{
					PluginException.ReportError(plugin, e);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Calls and drops the first callback that waits for the finished system command.
		/// </summary>
		internal unsafe void OnSystemCommandFinished(int commandId, bool result)
		{
			List<WaitingSystemCommandItem> items = repWaitingSystemCommandItems;
			string commandName = NativeApi.GetSystemCommandName(commandId);

			if (items != null)
			{
				for (int i = 0; i < items.Count; ++i)
				{
					WaitingSystemCommandItem item = items[i];

					if (item.CommandName != commandName)
						continue;

					items.RemoveAt(i);
					item.Callback(new SystemCommandFinishedResult(commandName, result, GetDocument(NativeApi.GetActiveDocument())));
					break;
				}
			}

			GC.KeepAlive(this);
		}

		// Icons, automenus and object type icons

		internal void RegisterAutomenuIcon(Guid id, Stream icon)
		{
			if (icon != null)
				repRegisteredIcons[id] = NativeApi.RegisterIcon(new Icon(icon));

			GC.KeepAlive(this);
		}

		internal void RegisterAutomenuIcon(Guid id, Icon icon)
		{
			if (icon != null)
				repRegisteredIcons[id] = NativeApi.RegisterIcon(icon);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each command gets the icon at its position in the strip of the small bitmap; the large
		/// bitmap is not used.
		/// </summary>
		internal void RegisterAutomenuIcons(Plugin plugin, Bitmap bmpSmall, Bitmap bmpLarge, int[] cmdIDs)
		{
			AppItem app = GetAppItem(plugin);

			if (app == null || bmpSmall == null || cmdIDs == null)
				return;

			int size = bmpSmall.Height;

			for (int i = 0; i < cmdIDs.Length && (i + 1) * size <= bmpSmall.Width; ++i)
			{
				using (Bitmap part = bmpSmall.Clone(new Rectangle(i * size, 0, size, size), bmpSmall.PixelFormat))
				{
					int icon = NativeApi.RegisterIcon(Icon.FromHandle(part.GetHicon()));
					string hint = null;
					ContainerAutomenuCommand command;

					if (app.repAutomenuCommands != null && app.repAutomenuCommands.TryGetValue(cmdIDs[i], out command))
						hint = command.hint;

					SetAutomenuCommand(app, cmdIDs[i], hint, icon);
				}
			}

			GC.KeepAlive(this);
		}

		internal void RegisterAutomenuCommand(Plugin plugin, int id, string hint, Guid iconId)
		{
			SetAutomenuCommand(GetAppItem(plugin), id, hint, GetAutomenuIconNativeId(iconId));
		}

		internal void RegisterAutomenuCommand(Plugin plugin, int id, string hint, Stream icon)
		{
			SetAutomenuCommand(GetAppItem(plugin), id, hint, icon != null ? NativeApi.RegisterIcon(new Icon(icon)) : -1);
		}

		internal void RegisterAutomenuCommand(Plugin plugin, int id, string hint, Icon icon)
		{
			SetAutomenuCommand(GetAppItem(plugin), id, hint, icon != null ? NativeApi.RegisterIcon(icon) : -1);
		}

		private static void SetAutomenuCommand(AppItem app, int id, string hint, int icon)
		{
			if (app == null)
				return;

			if (app.repAutomenuCommands == null)
				app.repAutomenuCommands = new Dictionary<int, ContainerAutomenuCommand>();

			app.repAutomenuCommands[id] = new ContainerAutomenuCommand(hint, (uint)icon);
		}

		internal void RegisterObjectTypeIcon(Plugin plugin, int id, Guid typeIconId)
		{
			SetObjectTypeIcon(GetAppItem(plugin), id, GetAutomenuIconNativeId(typeIconId));
		}

		internal void RegisterObjectTypeIcon(Plugin plugin, int id, Stream typeIcon)
		{
			SetObjectTypeIcon(GetAppItem(plugin), id, typeIcon != null ? NativeApi.RegisterIcon(new Icon(typeIcon)) : -1);
		}

		internal void RegisterObjectTypeIcon(Plugin plugin, int id, Icon typeIcon)
		{
			SetObjectTypeIcon(GetAppItem(plugin), id, typeIcon != null ? NativeApi.RegisterIcon(typeIcon) : -1);
		}

		private static void SetObjectTypeIcon(AppItem app, int id, int icon)
		{
			if (app == null)
				return;

			if (app.repObjectTypeIcons == null)
				app.repObjectTypeIcons = new Dictionary<int, int>();

			app.repObjectTypeIcons[id] = icon;
		}

		private AppItem GetAppItem(Plugin plugin)
		{
			ContainerAppIndex appIndex;

			if (plugin == null || !repMap.TryGetValue(plugin.ID, out appIndex))
				return null;

			return repPlugins[appIndex.Entry].Applications[appIndex.App];
		}

		/// <summary>
		/// Hands the buttons of the automenu to the host for the view of the running command; a
		/// null automenu clears it.
		/// </summary>
		private unsafe void ApplyAutomenu(Automenu automenu, ICustomCommand cmd)
		{
			NativeApi.SetAutomenu(GetCurrentNativeView(), automenu);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Shows the properties window of the running command, or withdraws it. A command that is
		/// not running shows nothing.
		/// </summary>
		internal unsafe void ApplyProperties(PluginCommand cmd, bool apply)
		{
			if (repCurrentCommand != cmd)
				return;

			NativeApi.SetPropertiesWindow(GetCurrentNativeView(), apply ? cmd.PropertiesWindow : null);
			GC.KeepAlive(this);
		}

		// Running commands

		/// <summary>
		/// Starts a command in a view. The host then drives it through the command procedure,
		/// beginning with Initialize. A subcommand runs inside the current command, which
		/// continues when it ends.
		/// </summary>
		internal unsafe void RunCommand(ICustomCommand cmd, View window, bool subCommand)
		{
			CommandItem item = new CommandItem(cmd);

			repCommands.Add(item);

			if (subCommand && repCurrentCommand != null)
				repContinueCmd = repCurrentCommand;

			NativeApi.RunCommand(window != null ? (CTFView*)window.Handle : null, (ulong)repCommands.Count - 1, subCommand);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Makes the command the host runs the current one and gives it; the last started command
		/// when none runs yet.
		/// </summary>
		private ICustomCommand EnterCommandHandler()
		{
			if (repCurrentCommand == null && repCommands.Count > 0)
				repCurrentCommand = repCommands[repCommands.Count - 1].CustomCommand;

			return repCurrentCommand;
		}

		/// <summary>
		/// Leaves the running command: it gets Exit when asked, its item is released, and a command
		/// it interrupted becomes current again.
		/// </summary>
		private void ExitCommandHandler(bool callExit)
		{
			ICustomCommand cmd = repCurrentCommand;

			if (cmd == null)
				return;

			if (callExit)
			{
				ExitEventArgs exit = new ExitEventArgs();
				cmd.OnExit(exit);
				repContinueParam = exit.repResult;
			}

			for (int i = repCommands.Count - 1; i >= 0; --i)
			{
				if (repCommands[i].CustomCommand != cmd)
					continue;

				repCommands[i].Dispose();
				repCommands.RemoveAt(i);
				break;
			}

			repCurrentCommand = repContinueCmd;
			repContinueCmd = null;

			if (repCurrentCommand != null)
				repCurrentCommand.OnContinue(new ContinueEventArgs(cmd, repContinueParam));

			repContinueParam = null;
			repCurrentAutomenu = null;
		}

		/// <summary>
		/// The command procedure: calls the running command for each message the host sends while
		/// the message parameters are current. Returns the result the command's handling left.
		/// </summary>
		private unsafe long PerformCommandProc(uint @event, ulong mainparam, long param, CTFView* window)
		{
			using (new CurrentParamHodler(this))
			{
				repCurrentParam.@event = @event;
				repCurrentParam.mainparam = mainparam;
				repCurrentParam.param = param;
				repCurrentParam.view = window;
				repCurrentParam.result = 1;

				ICustomCommand cmd = @event == (uint)CommandMessage.Initialize && mainparam < (ulong)repCommands.Count
					? repCommands[(int)mainparam].CustomCommand
					: EnterCommandHandler();

				if (cmd == null)
				{
					GC.KeepAlive(this);
					return 0;
				}

				try
				{
					switch ((CommandMessage)@event)
					{
					case CommandMessage.Initialize:
						repCurrentCommand = cmd;
						cmd.OnInitialize(new InitializeEventArgs());
						if (cmd.Automenu != null)
							Automenu(cmd.Automenu, cmd);
						break;
					case CommandMessage.Exit:
						ExitCommandHandler(true);
						break;
					case CommandMessage.KeyPressed:
					case CommandMessage.KeyUp:
						KeyEventArgs key = new KeyEventArgs(Enum.IsDefined(typeof(KeyCode), (int)mainparam) ? (KeyCode)(int)mainparam : KeyCode.keyUndefined, (KeyEventArgs.KeyState)param);
						if (@event == (uint)CommandMessage.KeyPressed)
							cmd.OnKeyPressed(key);
						else
							cmd.OnKeyUp(key);
						repCurrentParam.result = key.Handled ? 1 : 0;
						break;
					case CommandMessage.MouseMove:
						cmd.OnMouseMove(new MouseEventArgs());
						break;
					case CommandMessage.ShowCursor:
						cmd.OnShowCursor(new MouseEventArgs((CursorDrawAction)param));
						break;
					case CommandMessage.Select:
						repSelectEventArgs = new SelectEventArgs();
						cmd.OnSelect(repSelectEventArgs);
						repCurrentParam.result = repSelectEventArgs.Result ? 1 : 0;
						break;
					default:
						repCurrentParam.result = NativeApi.DefSELROLIAProc(@event, mainparam, param, window);
						break;
					}
				}
				catch (Exception e)
				{
					Module1.ReportPluginCommandError(cmd, e);
					repCurrentParam.result = 0;
				}

				GC.KeepAlive(this);
				return repCurrentParam.result;
			}
		}

		/// <summary>
		/// Requests of the host's properties window to the running command: whether its window has
		/// header buttons, and a header button pressed.
		/// </summary>
		internal unsafe long UserCommandProc(UserCommand command, CExpandedFormViewManager* manager, long param)
		{
			PropertiesWindow window = repCurrentCommand != null ? repCurrentCommand.PropertiesWindow : null;

			if (window == null)
				return 0;

			switch (command)
			{
			case UserCommand.ExpandedFormHeaderButtons:
				return window.PropertiesHeaderType != PropertiesWindow.HeaderType.None ? 1 : 0;
			case UserCommand.ExpandedFormButtonPressed:
				window.OnHeaderButtonPressed((PropertiesWindowHeaderButton)param);
				return 1;
			}

			GC.KeepAlive(this);
			return 0;
		}

		internal void AddFloatingWindow(PluginFloatingWindow window)
		{
			repFloatingWindowHolder.Add(window);
			GC.KeepAlive(this);
		}

		// REST

		/// <summary>
		/// The host hands a REST request to the plugin with the given key. No such plugin answers
		/// NoHandler, as a plugin that does not handle requests does.
		/// </summary>
		internal unsafe Response OnCallRest(_GUID* key, Request request)
		{
			Plugin plugin = GetApplication(key);
			Response response = plugin != null ? plugin.OnCallRestCallback(request) : new Response(ResponseStatus.NoHandler);

			GC.KeepAlive(this);
			return response;
		}

		// Cursor and selection of the running command

		internal unsafe void GetXY(ref IntPtr x, ref IntPtr y, ref double dx, ref double dy, ref double gx, ref double gy)
		{
			NativeApi.GetCursorPosition(GetCurrentNativeView(), ref x, ref y, ref dx, ref dy, ref gx, ref gy);
			GC.KeepAlive(this);
		}

		internal unsafe CSearchFilter* GetFilter()
		{
			CSearchFilter* filter = NativeApi.GetViewFilter(GetCurrentNativeView());
			GC.KeepAlive(this);
			return filter;
		}

		internal unsafe ModelObject GetSelectedObject()
		{
			ModelObject retRes = GetObject(NativeApi.GetSelectedObject(GetCurrentNativeView()));
			GC.KeepAlive(this);
			return retRes;
		}

		internal unsafe void ResetSelectedObject()
		{
			NativeApi.SetSelectedObject(GetCurrentNativeView(), null);
			GC.KeepAlive(this);
		}
	}
}
