// Stand-in for the host CAD program's native kernel: its plugin list, plugin commands, views, menus, the
// messages bar and the events it raises to plugins. The plugin list comes from a plain setting, as the real
// host takes it from its own configuration: the environment variable SELROLIA_PLUGINS names the plugin
// assembly files, separated by the path separator (';' or ':'). The host loads them when its main
// application is created.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using SelroLia;
using SelroLia.Command;
using SelroLia.Model;

/// <summary>A GUID as the host passes it.</summary>
internal struct _GUID { internal Guid Value; }

/// <summary>A plugin module on the host's plugin list.</summary>
internal struct CTFManagedApplication { }

internal struct CTFApplication { }

/// <summary>A view (window) of a document.</summary>
internal struct CTFView { }

/// <summary>The state of a command in the host's menus and toolbars, asked of its plugin.</summary>
internal struct CCmdUI { }

internal struct CExpandedFormViewManager { }

internal struct HWND__ { }

internal struct HMENU__ { }

internal struct CMenu { }

internal struct StatusLineProxy { }

internal struct IPopupToolBarButtonSet { }

internal struct AppOnShowFullRegenWindowArgs { }

internal struct AppFullRegenerationArgs { }

namespace NativeCpp
{
	/// <summary>The host's list of plugin modules.</summary>
	internal struct PluginInfoVector { }

	internal struct PluginInfo { }
}

namespace tfeval
{
	/// <summary>The host's request for the property descriptors of the plugins.</summary>
	internal struct ParamDescriptorEnumArgs { }
}

/// <summary>What the stand-in keeps for a view.</summary>
internal sealed class HostView
{
	public IntPtr Doc;
	public IntPtr X, Y;
	public double DX, DY, GX, GY;
	public IntPtr SelectedObject;
	public IntPtr Filter;
	/// <summary>The page shown in the view (zero: the document's first page).</summary>
	public IntPtr Page;
	public Automenu Automenu;
	public PropertiesWindow PropertiesWindow;
	/// <summary>The drawing context while the view is drawn (zero otherwise), and what its last drawing drew.</summary>
	public IntPtr Graphics;
	public Host.Canvas Drawn;
	/// <summary>Commands started in the view and not yet initialized: their index in the manager.</summary>
	public Queue<ulong> StartedCommands = new Queue<ulong>();
}

/// <summary>A command a plugin registered with the host.</summary>
internal sealed class HostCommand
{
	public Guid Plugin;
	public int LocalId;
	public int Id;
	public CommandType Type;
	public string Prompt;
}

/// <summary>An item of a native menu.</summary>
internal sealed class HostMenuItem
{
	public uint Id;
	public uint Flags;
	public string Text;
	public IntPtr SubMenu;
}

internal static unsafe partial class Host
{
	/// <summary>The setting that names the plugin assembly files.</summary>
	internal const string PluginListVariable = "SELROLIA_PLUGINS";

	/// <summary>Host command numbers given to plugin commands start here.</summary>
	internal const int FirstPluginCommand = 40000;

	internal static readonly List<HostCommand> Commands = new List<HostCommand>();
	internal static readonly List<List<string>> Toolbars = new List<List<string>>();
	internal static readonly HashSet<ApplicationEvent> EnabledEvents = new HashSet<ApplicationEvent>();
	internal static readonly List<Icon> Icons = new List<Icon>();
	internal static readonly Dictionary<IntPtr, MessagesBarMessage> Messages = new Dictionary<IntPtr, MessagesBarMessage>();
	static long s_nextMessage;
	static bool s_eventsHooked;

	/// <summary>
	/// Loads the plugins of the plugin list into the manager, as the host does when its main
	/// application is created, and from then on raises its events to them.
	/// </summary>
	internal static void LoadPlugins()
	{
		if (!s_eventsHooked)
		{
			EventRaised += OnHostEvent;
			s_eventsHooked = true;
		}
		Container.Manager.LoadPlugins();
	}

	/// <summary>The plugin assembly files the setting names.</summary>
	internal static List<string> PluginFiles()
	{
		var files = new List<string>();
		string list = Environment.GetEnvironmentVariable(PluginListVariable);
		if (!string.IsNullOrEmpty(list))
			foreach (string file in list.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
				files.Add(file.Trim());
		return files;
	}

	/// <summary>Raises an event to the plugins when some plugin handles it.</summary>
	internal static void RaiseEvent(ApplicationEvent ev, void* doc, void* obj, void* view)
	{
		if (EnabledEvents.Contains(ev))
			Container.Manager.OnApplicationEvent(ev, (CTfw32Doc*)doc, (CTFObject*)obj, (CTFView*)view);
	}

	/// <summary>Raises an event whose data the caller built.</summary>
	internal static void RaiseEvent(ApplicationEvent ev, PluginEventArgs args)
	{
		if (EnabledEvents.Contains(ev))
			Container.Manager.RaiseEvent(ev, args);
	}

	static void OnHostEvent(HostEvent ev, IntPtr doc, IntPtr obj)
	{
		switch (ev)
		{
			case HostEvent.SessionInitialized: RaiseEvent(ApplicationEvent.OnSessionInitialized, null, null, null); break;
			case HostEvent.NewDocumentCreated: RaiseEvent(ApplicationEvent.NewDocumentCreatedNotification, (void*)doc, null, null); break;
			case HostEvent.DocumentOpened: RaiseEvent(ApplicationEvent.DocumentOpenNotification, (void*)doc, null, null); break;
			case HostEvent.SavingDocument: RaiseEvent(ApplicationEvent.SavingDocumentNotification, (void*)doc, null, null); break;
			case HostEvent.DocumentSaved: RaiseEvent(ApplicationEvent.DocumentSavedNotification, (void*)doc, null, null); break;
			case HostEvent.ClosingDocument: RaiseEvent(ApplicationEvent.ClosingDocumentNotification, (void*)doc, null, null); break;
			case HostEvent.DocumentChanged: RaiseEvent(ApplicationEvent.DocumentChangedNotification, (void*)doc, null, null); break;
			case HostEvent.ObjectCreated: RaiseEvent(ApplicationEvent.GraphicalObjectCreatedNotification, (void*)doc, (void*)obj, null); break;
			case HostEvent.ObjectChanged: RaiseEvent(ApplicationEvent.ObjectChangedNotification, (void*)doc, (void*)obj, null); break;
			case HostEvent.DeletingObject: RaiseEvent(ApplicationEvent.DeletingObjectNotification, (void*)doc, (void*)obj, null); break;
			case HostEvent.ObjectDeleted: RaiseEvent(ApplicationEvent.ObjectDeletedNotification, (void*)doc, (void*)obj, null); break;
		}
	}

	#region Views and commands

	internal static IntPtr ActiveView;

	/// <summary>A new view of a document.</summary>
	internal static CTFView* NewView(CTfw32Doc* doc)
	{
		ActiveView = Alloc(64, new HostView { Doc = (IntPtr)doc });
		return (CTFView*)ActiveView;
	}

	internal static HostView View(CTFView* view) { return Data<HostView>(view); }

	internal static HostCommand Command(Guid plugin, int localId)
	{
		return Commands.Find(c => c.Plugin == plugin && c.LocalId == localId);
	}

	/// <summary>
	/// The user invokes a host command: a plugin command goes to its plugin through the manager.
	/// </summary>
	internal static bool InvokeCommand(int id, CTfw32Doc* doc)
	{
		HostCommand command = Commands.Find(c => c.Id == id);
		if (command == null)
			return false;
		var key = new _GUID { Value = command.Plugin };
		Module1.Container_SendSystemCommand(&key, command.LocalId, doc);
		return true;
	}

	/// <summary>
	/// Sends a command message to the command running in a view, as the host's command loop does
	/// (Initialize takes the oldest command started in the view).
	/// </summary>
	internal static long SendCommandMessage(uint message, ulong mainparam, long param, CTFView* view)
	{
		HostView v = View(view);
		if (message == 1 && v != null && v.StartedCommands.Count > 0)
			mainparam = v.StartedCommands.Dequeue();
		return Module1.GlobalCommandProc(message, mainparam, param, view);
	}

	#endregion

	#region Messages bar

	internal static IntPtr AddMessage(MessagesBarMessage message)
	{
		var id = new IntPtr(++s_nextMessage);
		Messages.Add(id, message);
		return id;
	}

	/// <summary>The user clicks a button of a message.</summary>
	internal static void ClickMessageButton(IntPtr messageId, int buttonId)
	{
		MessagesBarMessage message;
		if (Messages.TryGetValue(messageId, out message) && message.ButtonClicked != null)
			message.ButtonClicked(message, new MessagesBarClickEventArgs { _messageId = messageId, _buttonId = buttonId, _tag = message.Tag });
	}

	#endregion
}

internal static unsafe partial class NativeApi
{
	internal static NativeCpp.PluginInfoVector* GetPluginInfos()
	{
		return (NativeCpp.PluginInfoVector*)Host.Alloc(8, Host.PluginFiles().ConvertAll(file => Host.Alloc(8, file)));
	}

	/// <summary>Releases the list with its module blocks.</summary>
	internal static void ReleasePluginInfos(NativeCpp.PluginInfoVector* infos)
	{
		foreach (IntPtr info in Host.Data<List<IntPtr>>(infos))
			Host.Free((void*)info);
		Host.Free(infos);
	}

	internal static int PluginInfoCount(NativeCpp.PluginInfoVector* infos)
	{
		List<IntPtr> files = Host.Data<List<IntPtr>>(infos);
		return files != null ? files.Count : 0;
	}

	/// <summary>The info of a module: its block, made with the list.</summary>
	internal static NativeCpp.PluginInfo* PluginInfoAt(NativeCpp.PluginInfoVector* infos, uint index)
	{
		return (NativeCpp.PluginInfo*)Host.Data<List<IntPtr>>(infos)[(int)index];
	}

	internal static CTFManagedApplication* GetManagedApplication(NativeCpp.PluginInfo* info) { return (CTFManagedApplication*)info; }

	internal static string GetManagedApplicationModule(CTFManagedApplication* app) { return Host.Data<string>(app); }

	internal static void EnableEventHandler(ApplicationEvent ev, bool enable)
	{
		if (enable)
			Host.EnabledEvents.Add(ev);
		else
			Host.EnabledEvents.Remove(ev);
	}

	internal static Guid ToManagedGuid(_GUID* id) { return id->Value; }

	internal static int RegisterIcon(Icon icon)
	{
		Host.Icons.Add(icon);
		return Host.Icons.Count - 1;
	}

	internal static void AddParamDescriptorEnumerator(tfeval.ParamDescriptorEnumArgs* args, object enumerator)
	{
		List<object> list = Host.Data<List<object>>(args);
		if (list != null)
			list.Add(enumerator);
	}

	internal static string GetSystemCommandName(int commandId) { return commandId.ToString(); }

	internal static CTfw32Doc* GetActiveDocument() { return Host.ActiveDocument; }

	internal static CTfw32Doc* GetFullRegenWindowDocument(AppOnShowFullRegenWindowArgs* args) { return Host.ActiveDocument; }

	internal static CTfw32Doc* GetFullRegenerationDocument(AppFullRegenerationArgs* args) { return Host.ActiveDocument; }

	#region Views and running commands

	internal static CTfw32Doc* GetViewDocument(CTFView* view)
	{
		HostView v = Host.View(view);
		return v != null ? (CTfw32Doc*)v.Doc : null;
	}

	internal static CTFObject* GetViewPage(CTFView* view)
	{
		HostView v = Host.View(view);
		if (v == null)
			return null;
		if (v.Page != IntPtr.Zero)
			return (CTFObject*)v.Page;
		List<IntPtr> pages = Host.Objects((CTfw32Doc*)v.Doc, ObjectType.Page);
		return pages.Count > 0 ? (CTFObject*)pages[0] : null;
	}

	internal static void RunCommand(CTFView* view, ulong index, bool subCommand)
	{
		HostView v = Host.View(view);
		if (v != null)
			v.StartedCommands.Enqueue(index);
	}

	internal static void TerminateCommand() { }

	internal static long DefSELROLIAProc(uint message, ulong mainparam, long param, CTFView* view) { return 0; }

	internal static void SetAutomenu(CTFView* view, Automenu automenu)
	{
		HostView v = Host.View(view);
		if (v != null)
			v.Automenu = automenu;
	}

	internal static void SetPropertiesWindow(CTFView* view, PropertiesWindow window)
	{
		HostView v = Host.View(view);
		if (v != null)
			v.PropertiesWindow = window;
	}

	internal static void GetCursorPosition(CTFView* view, ref IntPtr x, ref IntPtr y, ref double dx, ref double dy, ref double gx, ref double gy)
	{
		HostView v = Host.View(view);
		if (v == null)
			return;
		x = v.X; y = v.Y; dx = v.DX; dy = v.DY; gx = v.GX; gy = v.GY;
	}

	internal static CSearchFilter* GetViewFilter(CTFView* view)
	{
		HostView v = Host.View(view);
		return v != null ? (CSearchFilter*)v.Filter : null;
	}

	internal static CTFObject* GetSelectedObject(CTFView* view)
	{
		HostView v = Host.View(view);
		return v != null ? (CTFObject*)v.SelectedObject : null;
	}

	internal static void SetSelectedObject(CTFView* view, CTFObject* obj)
	{
		HostView v = Host.View(view);
		if (v != null)
			v.SelectedObject = (IntPtr)obj;
	}

	#endregion
}

internal static unsafe partial class NativeMethods
{
	/// <summary>
	/// Registers a plugin command with the host, which gives it a host command number. Registering
	/// the same local id again updates the prompt.
	/// </summary>
	internal static void RegisterPluginCommand(Plugin plugin, CommandType type, int id, string prompt, Icon smallIcon, Icon largeIcon, Stream icon, Guid? iconId, long reserved)
	{
		HostCommand command = Host.Command(plugin.ID, id);
		if (command == null)
		{
			command = new HostCommand { Plugin = plugin.ID, LocalId = id, Id = Host.FirstPluginCommand + Host.Commands.Count };
			Host.Commands.Add(command);
		}
		command.Type = type;
		command.Prompt = prompt;
	}

	/// <summary>The host command number of a plugin command; 0 for an id never registered.</summary>
	internal static int GetPluginCommandID(Plugin plugin, int id)
	{
		HostCommand command = Host.Command(plugin.ID, id);
		return command != null ? command.Id : 0;
	}

	/// <summary>A toolbar of host commands; ids never registered are left out.</summary>
	internal static void CreatePluginToolbar(Plugin plugin, string caption, int[] ids, bool visible)
	{
		var toolbar = new List<string> { caption };
		foreach (int id in ids)
		{
			HostCommand command = Host.Command(plugin.ID, id);
			if (command != null)
				toolbar.Add(command.Prompt);
		}
		Host.Toolbars.Add(toolbar);
	}

	internal static IntPtr AddMessagesBarMessage(MessagesBarMessage message) { return Host.AddMessage(message); }
}

namespace NativeInterface
{
	/// <summary>Native menus: a menu is a block holding its items.</summary>
	internal static unsafe class CMenu
	{
		static List<HostMenuItem> Items(void* menu) { return Host.Data<List<HostMenuItem>>(menu); }

		internal static HMENU__* CreatePopupMenu() { return (HMENU__*)Host.Alloc(8, new List<HostMenuItem>()); }

		internal static void DestroyMenu(HMENU__* menu)
		{
			List<HostMenuItem> items = Items(menu);
			if (items != null)
				foreach (HostMenuItem item in items)
					if (item.SubMenu != IntPtr.Zero)
						DestroyMenu((HMENU__*)item.SubMenu);
			Host.Free(menu);
		}

		internal static global::CMenu* HandleGet(HMENU__* menu) { return (global::CMenu*)menu; }

		internal static HMENU__* HandleOf(global::CMenu* menu) { return (HMENU__*)menu; }

		internal static HMENU__* GetSafeHmenu(global::CMenu* menu) { return (HMENU__*)menu; }

		internal static int AppendMenu(global::CMenu* menu, uint flags, ulong id, string text)
		{
			Items(menu).Add(new HostMenuItem { Id = (uint)id, Flags = flags, Text = text });
			return 1;
		}

		/// <summary>Deletes by position (MF_BYPOSITION) or by command id; 1 when an item was deleted.</summary>
		internal static int DeleteMenu(global::CMenu* menu, uint item, uint flags)
		{
			List<HostMenuItem> items = Items(menu);
			int index = (flags & 0x400) != 0 ? (int)item : items.FindIndex(i => i.Id == item);
			if (index < 0 || index >= items.Count)
				return 0;
			items.RemoveAt(index);
			return 1;
		}

		internal static uint GetMenuItemID(global::CMenu* menu, int index)
		{
			List<HostMenuItem> items = Items(menu);
			return index >= 0 && index < items.Count ? items[index].Id : uint.MaxValue;
		}

		internal static int GetMenuItemCount(global::CMenu* menu) { return Items(menu).Count; }

		internal static global::CMenu* GetSubMenu(global::CMenu* menu, int index)
		{
			List<HostMenuItem> items = Items(menu);
			return index >= 0 && index < items.Count ? (global::CMenu*)items[index].SubMenu : null;
		}
	}
}
