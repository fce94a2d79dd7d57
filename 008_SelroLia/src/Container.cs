/*
 * Keeps one plugin manager per application domain that links native pointers to their managed
 * wrappers and tracks the state of running plugin commands. The Manager property creates it on
 * first use, and Destroy disposes it and clears it; the domain's unload event also calls Destroy.
 * The Get methods for documents, objects, views and main windows look up a wrapper and create and
 * record one if none exists. The matching Destroy methods detach the wrapper and drop it, and they
 * are expected to run when the native item goes away. Plugins subscribe to application events by
 * overriding handler methods, which are found by reflection. Plugin load order comes from
 * dependency-based priorities, with dependencies sorted ahead of the plugins that depend on them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;

using SelroLia.Drawing;
using SelroLia.Command;
using SelroLia.Model;

namespace SelroLia
{
	/// <summary>
	/// Внутренний тип. Менеджер плагинов.
	/// Internal Type. Manager of Plugins.
	/// </summary>
	public sealed partial class Container : MarshalByRefObject, IDisposable
	{
		internal bool BlockHandleEvent;
		/// <summary>
		/// The one shared instance; it stays null until Manager is first read and again after
		/// Destroy.
		/// </summary>
		private static Container GlobalManager;
		private static IManaged3dApi GlobalApi3d;
		private List<Container.Entry> repPlugins;
		/// <summary>
		/// Maps a plugin's Guid to its position in repPlugins: Entry indexes the list and App
		/// indexes that entry's Applications array.
		/// </summary>
		private Dictionary<Guid, ContainerAppIndex> repMap;
		private unsafe NativeCpp.PluginInfoVector* repPluginInfos;
		/// <summary>
		/// Wrappers for native model objects, keyed by native pointer, so one native object yields
		/// one ModelObject until it is destroyed or reinitialized.
		/// </summary>
		private Dictionary<IntPtr, ModelObject> repObjectMap;
		private unsafe NativeCpp.DocumentMap* repDocumentMap;
		private Dictionary<IntPtr, View> repViewMap;
		private Dictionary<IntPtr, MainWindow> repMainWindowMap;
		private Dictionary<IntPtr, Graphics> repGraphicsMap;
		private Dictionary<IntPtr, List<Graphics>> repParentGraphicsMap;
		private List<CommandItem> repCommands;
		private List<WaitingSystemCommandItem> repWaitingSystemCommandItems;
		private ICustomCommand repCurrentCommand;
		private ICustomCommand repContinueCmd;
		private object repContinueParam;
		/// <summary>
		/// Parameters of the command call in progress; an event of 0 means no plugin command is
		/// running, which DefaultProc and CurrentView check.
		/// </summary>
		private CurrentParam repCurrentParam;
		private unsafe CTFView* repCurrentView;
		private Automenu repCurrentAutomenu;
		private unsafe BaseConstructManager* repConstructManager;
		private SelectEventArgs repSelectEventArgs;
		private DomainUnloader repDomainUnloader;
		/// <summary>
		/// One slot per application event, holding the plugins that override its handler; it is
		/// allocated on the first registration.
		/// </summary>
		private List<List<Plugin>> repEventHandlers;
		private Dictionary<string, ApplicationEvent[]> repApplicationEventMethods;
		private ArrayList repFloatingWindowHolder;
		/// <summary>
		/// Nesting counter: it goes up on each LockFileLinkDestroyCallback(true) and down on each
		/// call with false.
		/// </summary>
		private uint repFileLinkDestroyCallbackLocked;
		/// <summary>
		/// Native icon ids keyed by managed icon Guid; GetAutomenuIconNativeId returns -1 for a
		/// Guid not found here.
		/// </summary>
		private SortedDictionary<Guid, int> repRegisteredIcons;
		private bool repShowPluginStartupErrorMessages;

		public static Container Manager
		{
			// The instance is created lazily, so reading Manager after Destroy builds a new, empty
			// container.
			get
			{
				if (GlobalManager == null)
					GlobalManager = new Container();

				return GlobalManager;
			}
		}

		internal static void DestroyManager()
		{
			if (GlobalManager != null)
				GlobalManager.Destroy();
		}

		internal static IManaged3dApi Api3d
		{
			get { return GlobalApi3d; }
			set { GlobalApi3d = value; }
		}

		/// <summary>
		/// Every map and list starts empty; the plugins are loaded from the host's plugin list
		/// afterwards.
		/// </summary>
		private unsafe Container()
		{
			BlockHandleEvent = false;
			repPlugins = new List<Container.Entry>();
			repMap = new Dictionary<Guid, ContainerAppIndex>();
			repPluginInfos = null;
			repObjectMap = new Dictionary<IntPtr, ModelObject>();
			// The document map is native storage, unlike the other maps, and DocumentMap.Find
			// returns managed Document wrappers from it.
			repDocumentMap = NativeCpp.DocumentMap.Create();
			repViewMap = new Dictionary<IntPtr, View>();
			repMainWindowMap = new Dictionary<IntPtr, MainWindow>();
			repGraphicsMap = new Dictionary<IntPtr, Graphics>();
			repParentGraphicsMap = new Dictionary<IntPtr, List<Graphics>>();
			repCommands = new List<CommandItem>();
			repWaitingSystemCommandItems = null;
			repCurrentCommand = null;
			repContinueCmd = null;
			repContinueParam = null;
			repCurrentParam = new CurrentParam();
			// Reset sets the event to 0, so the new container starts with no command running.
			repCurrentParam.Reset();
			repCurrentView = null;
			repCurrentAutomenu = null;
			repConstructManager = null;
			repSelectEventArgs = null;
			repDomainUnloader = new DomainUnloader();
			repEventHandlers = null;
			repApplicationEventMethods = null;
			repFloatingWindowHolder = new ArrayList();
			repFileLinkDestroyCallbackLocked = 0;
			repRegisteredIcons = new SortedDictionary<Guid, int>();
			repShowPluginStartupErrorMessages = false;
			// On domain unload, the handler calls Destroy on whatever instance is current at that
			// moment, not just this one.
			AppDomain.CurrentDomain.DomainUnload += repDomainUnloader.GetHandler();
		}

		// Documents

		/// <summary>
		/// Gives the one Document wrapper of a native document, creating and recording it on first
		/// request. A null pointer gives null.
		/// </summary>
		internal unsafe Document GetDocument(CTfw32Doc* pSource)
		{
			Document retval = null;

			if (pSource != null)
			{
				retval = NativeCpp.DocumentMap.Find(repDocumentMap, pSource);

				if (retval == null)
				{
					retval = new Document(pSource, null, false);
					NativeCpp.DocumentMap.Add(repDocumentMap, pSource, retval);
				}
			}

			// GC.KeepAlive keeps the container reachable until the native map calls above have
			// returned; most methods below end with the same call.
			GC.KeepAlive(this);
			return retval;
		}

		/// <summary>
		/// The native document is going away: its wrapper is detached and forgotten, and so are the
		/// wrappers of its objects.
		/// </summary>
		internal unsafe void DestroyDocument(CTfw32Doc* pSource)
		{
			Document doc = NativeCpp.DocumentMap.Find(repDocumentMap, pSource);

			if (doc != null)
			{
				// Keys are collected first and removed afterwards, because DestroyObject changes
				// repObjectMap and a Dictionary cannot be changed while it is being enumerated.
				List<IntPtr> gone = new List<IntPtr>();
				// An object is dropped when Module1.lip gives this document's pointer for it, or
				// when the native side reports it invalid, so stale entries from other documents
				// are cleared too.
				foreach (KeyValuePair<IntPtr, ModelObject> kvp in repObjectMap)
					if (Module1.lip((CTFObject*)kvp.Key) == pSource || !NativeApi.IsObjectValid((CTFObject*)kvp.Key))
						gone.Add(kvp.Key);
				foreach (IntPtr h in gone)
					DestroyObject((CTFObject*)h);

				// The document leaves the map before its wrapper is detached, so a later
				// GetDocument for the same pointer builds a new wrapper.
				NativeCpp.DocumentMap.Remove(repDocumentMap, pSource);
				doc.Detach();
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wraps a native file link without taking it over; a null pointer gives null.
		/// </summary>
		internal FileLink GetFileLink(IntPtr fileLinkRef)
		{
			FileLink retRes = fileLinkRef != IntPtr.Zero ? new FileLink(fileLinkRef, false) : null;
			GC.KeepAlive(this);
			return retRes;
		}

		internal unsafe Document GetDocument(TFragmentContainer* container, FragmentData* data)
		{
			// A null fragment data pointer gives null; otherwise the fragment's document goes
			// through the pointer overload and is wrapped once.
			Document retRes = data != null ? GetDocument(NativeApi.GetFragmentDocument(container, data)) : null;
			GC.KeepAlive(this);
			return retRes;
		}

		internal unsafe Document GetDocument(FileLinkRef* link, FragmentDataType type)
		{
			TFragmentContainer* container = NativeApi.GetFragmentContainer();
			// Loads the fragment from a file link into the shared fragment container, then wraps
			// the document it belongs to.
			Document retRes = GetDocument(container, NativeApi.LoadFragment(container, link, 0, type, 0));
			GC.KeepAlive(this);
			return retRes;
		}

		internal unsafe Document GetDocument(SharedPathName* fragmentPathName, FragmentDataType type)
		{
			TFragmentContainer* container = NativeApi.GetFragmentContainer();
			// Same as the file-link overload, but the fragment is located by a path name.
			Document retRes = GetDocument(container, NativeApi.LoadFragment(container, fragmentPathName, 0, type, 0));
			GC.KeepAlive(this);
			return retRes;
		}

		/// <summary>
		/// Создает объект Document по его указателю (только для использования в других плагинах)
		/// Creates Document-object by its pointer (to use in other plugins only)
		/// </summary>
		/// <param name="Source">Указатель на класс TFragmentD (TFragmentD source pointer)</param>
		/// <returns>Document-объект (Document-object)</returns>
		public unsafe Document GetDocument(IntPtr Source)
		{
			// The pointer is cast with no check, so it must point to a native document or be zero;
			// zero gives null.
			Document retRes = GetDocument((CTfw32Doc*)Source.ToPointer());
			GC.KeepAlive(this);
			return retRes;
		}

		/// <summary>
		/// Получает указатель на класс TFragmentD (только для использования в других плагинах).
		/// Gets TFragmentD pointer (to use in other plugins only).
		/// </summary>
		/// <returns>Указатель на класс TFragmentD (TFragmentD pointer)</returns>
		public unsafe IntPtr GetDocumentPtr(Document document)
		{
			// Reverse of GetDocument(IntPtr): gives the native pointer held by the wrapper.
			IntPtr retRes = new IntPtr(document.GetDocument());
			GC.KeepAlive(this);
			return retRes;
		}

		// Others

		internal void Destroy()
		{
			// Releases the resources first, then clears the static reference so the next Manager
			// read creates a fresh container.
			Dispose();
			GlobalManager = null;
		}

		internal unsafe Plugin GetApplication(_GUID* id)
		{
			Plugin retval = null;
			Guid guid = NativeApi.ToManagedGuid(id);
			ContainerAppIndex appIndex;
			appIndex = new ContainerAppIndex();
			// A Guid that is not registered gives null, and so does a null slot in repPlugins.
			if (repMap.TryGetValue(guid, out appIndex))
			{
				Container.Entry pi = repPlugins[appIndex.Entry];
				if (pi != null)
				{
					retval = pi.Applications[appIndex.App].App;
				}
			}

			GC.KeepAlive(this);
			return retval;
		}

		internal unsafe ModelObject GetObject(CTFObject* pSource)
		{
			ModelObject retval = null;

			if (pSource != null)
			{
				IntPtr hObject = new IntPtr(pSource);

				// Objects not yet mapped get a new wrapper, which is added to the map, so repeated
				// calls return the same instance.
				if (!repObjectMap.TryGetValue(hObject, out retval))
				{
					// Create may return null; nothing is recorded then, so a later call tries
					// again.
					retval = ModelObject.Create(hObject);

					if (retval != null)
						repObjectMap[hObject] = retval;
				}
			}

			GC.KeepAlive(this);
			return retval;
		}

		/// <summary>
		/// Records a wrapper made for a native object, so that the object keeps one wrapper.
		/// </summary>
		internal void AddObject(ModelObject obj)
		{
			// A wrapper whose handle is zero is ignored; an existing entry for the same handle is
			// overwritten.
			if (obj.repHandle != IntPtr.Zero)
				repObjectMap[obj.repHandle] = obj;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The native object is deleted: its wrapper is detached and forgotten.
		/// </summary>
		internal unsafe void DestroyObject(CTFObject* pSource)
		{
			ModelObject res = null;
			IntPtr hObject = new IntPtr(pSource);

			// An unmapped pointer is ignored, so calling this twice or for an object that was
			// never wrapped is harmless.
			if (repObjectMap.TryGetValue(hObject, out res))
			{
				res.Detach();
				repObjectMap.Remove(hObject);
			}

			GC.KeepAlive(this);
		}

		internal unsafe ModelObject ForceReinitObject(CTFObject* pSource)
		{
			// Null or invalid native objects give null and leave the map unchanged.
			if (pSource != null && NativeApi.IsObjectValid(pSource))
			{
				ModelObject res = null;

				IntPtr hObject = new IntPtr(pSource);

				// The old wrapper is detached and dropped first, so FromHandle does not reuse it
				// and builds the object's wrapper anew.
				if (repObjectMap.TryGetValue(hObject, out res))
				{
					res.Detach();
					repObjectMap.Remove(hObject);
				}

				ModelObject retRes = ModelObject.FromHandle(new IntPtr(pSource));
				GC.KeepAlive(this);
				return retRes;
			}

			GC.KeepAlive(this);
			return null;
		}

		internal unsafe void SetCurrentNativeView(CTFView* view)
		{
			// A non-null view is stored only while none is set, and passing null clears it. For
			// example, with view A stored, setting B keeps A, while setting null and then B stores
			// B.
			if (view == null || this.repCurrentView == null)
				this.repCurrentView = view;
		}

		internal unsafe CTFView* GetCurrentNativeView()
		{
			// The view of the running command wins over the stored view.
			CTFView* view = this.repCurrentParam.view;

			return view != null ? view : this.repCurrentView;
		}

		internal unsafe View GetView(CTFView* pSource)
		{
			View retval = null;

			if (pSource != null)
			{
				IntPtr hView = new IntPtr(pSource);

				// Create may return null; nothing is recorded then. Dictionary.Add cannot hit a
				// duplicate here, because the key was just missed.
				if (!repViewMap.TryGetValue(hView, out retval))
				{
					retval = View.Create(hView);

					if (retval != null)
						repViewMap.Add(hView, retval);
				}
			}

			GC.KeepAlive(this);
			return retval;
		}

		internal unsafe void DestroyView(CTFView* pSource)
		{
			View en = null;

			if (pSource != null)
			{
				en = null;
				IntPtr hView = new IntPtr(pSource);

				// Detaching before removal ends the wrapper's tie to the native view that is going
				// away.
				if (repViewMap.TryGetValue(hView, out en))
				{
					en.Detach();
					en = null;
					repViewMap.Remove(hView);
				}
			}

			GC.KeepAlive(this);
		}

		internal unsafe MainWindow GetMainWindow(CFrameWnd* pSource)
		{
			MainWindow retval = null;

			if (pSource != null)
			{
				IntPtr hWnd = new IntPtr(pSource);

				// Unlike views, main windows are always wrapped by the constructor, so a non-null
				// pointer never gives null.
				if (!repMainWindowMap.TryGetValue(hWnd, out retval))
				{
					retval = new MainWindow(pSource);
					repMainWindowMap.Add(hWnd, retval);
				}
			}

			GC.KeepAlive(this);
			return retval;
		}

		internal unsafe void DestroyMainWindow(CFrameWnd* pSource)
		{
			MainWindow mw = null;

			if (pSource != null)
			{
				IntPtr hWnd = new IntPtr(pSource);
				mw = null;

				if (repMainWindowMap.TryGetValue(hWnd, out mw))
				{
					mw.Detach();
					mw = null;
					repMainWindowMap.Remove(hWnd);
				}
			}

			GC.KeepAlive(this);
		}

		internal unsafe Graphics GetGraphics(NativeGraphicsContext* pSource)
		{
			Graphics retval = null;

			if (pSource != null)
			{
				IntPtr hSource = new IntPtr(pSource);

				// A context not recorded by AddGraphics gets a new Graphics on each call, and this
				// method does not record it.
				if (!repGraphicsMap.TryGetValue(hSource, out retval))
					retval = new Graphics(hSource);
			}

			GC.KeepAlive(this);
			return retval;
		}

		internal unsafe void AddGraphics(NativeGraphicsContext* pSource, Graphics graphics)
		{
			// Temporary graphics contexts are never recorded. Dictionary.Add throws
			// ArgumentException if the same context is recorded twice.
			if (pSource != null && graphics != null && !NativeApi.IsTemporaryGraphics(pSource))
			{
				repGraphicsMap.Add(new IntPtr(pSource), graphics);
			}

			GC.KeepAlive(this);
		}

		internal unsafe void AddParentGraphics(NativeGraphicsContext* pParent, Graphics graphics)
		{
			List<Graphics> list = null;

			if (pParent != null && graphics != null && !NativeApi.IsTemporaryGraphics(pParent))
			{
				list = null;
				IntPtr hPrim = new IntPtr(pParent);

				// Each parent context keeps a list of child Graphics that grows with every call;
				// the same Graphics can be listed twice.
				if (repParentGraphicsMap.TryGetValue(hPrim, out list))
				{
					list.Add(graphics);
				}
				else
				{
					list = new List<Graphics>();
					list.Add(graphics);
					repParentGraphicsMap.Add(hPrim, list);
				}
			}

			GC.KeepAlive(this);
		}

		internal void LockFileLinkDestroyCallback(bool fBlock)
		{
			// Calls must be balanced: each true needs one false, and the callback counts as locked
			// while the counter is above 0.
			if (fBlock)
				repFileLinkDestroyCallbackLocked++;
			else
				repFileLinkDestroyCallbackLocked--;
		}

		internal void RunCommand(ICustomCommand Cmd, View Window)
		{
			// Runs the command with the third flag set to false.
			RunCommand(Cmd, Window, false);
		}

		internal unsafe long CommandProc(uint @event, ulong mainparam, long param, CTFView* window)
		{
			// Goes through the static Manager rather than this instance, so the call reaches
			// whichever container is current.
			long retres = Manager.PerformCommandProc(@event, mainparam, param, window);
			GC.KeepAlive(this);
			return retres;
		}

		internal unsafe void DefaultProc()
		{
			uint @event = repCurrentParam.@event;

			// Valid only inside a running command, because the stored event, parameters and view
			// are passed on as they stand.
			if (@event == 0)
				throw new InvalidOperationException("Method call is valid only if plugin command is running!");

			// The host's default handling runs with the current command's parameters, and its
			// result is stored for the command's caller to return.
			repCurrentParam.result = NativeApi.DefSELROLIAProc(@event, repCurrentParam.mainparam, repCurrentParam.param, repCurrentParam.view);

			GC.KeepAlive(this);
		}

		internal void TerminateCommand(ICustomCommand Cmd)
		{
			ICustomCommand cc = repCurrentCommand;

			// With no command recorded, EnterCommandHandler supplies the current one; a command
			// that does not match it throws.
			if (cc == null)
				cc = EnterCommandHandler();

			if (cc != Cmd)
				throw new InvalidOperationException("Method call is valid only if plugin command is running!");

			// The managed handler state is exited before the native side is told to terminate the
			// command.
			ExitCommandHandler(true);
			NativeApi.TerminateCommand();

			GC.KeepAlive(this);
		}

		internal unsafe View CurrentView
		{
			get
			{
				CTFView* view = repCurrentParam.view;

				// The view comes only from the running command's parameters and is not taken from
				// the stored view.
				if (view == null)
				{
					throw new InvalidOperationException("Method call is valid only if plugin command is running!");
				}

				return GetView(view);
			}
		}

		internal void Automenu(Automenu Automenu, ICustomCommand Cmd)
		{
			ICustomCommand cc = repCurrentCommand;

			// A call from a command other than the running one is ignored.
			if (cc != null && cc != Cmd)
				return;

			if (Cmd != null)
			{
				Automenu am = repCurrentAutomenu;

				// When a command asks again for the automenu already shown, whether the same
				// reference or equal by Equals, it is not applied again.
				if (am == Automenu || (am != null && Automenu != null && am.Equals(Automenu)))
				{
					GC.KeepAlive(this); return;
				}
			}

			// The automenu is applied first and recorded after; a null Cmd always applies it, even
			// if it is unchanged.
			ApplyAutomenu(Automenu, Cmd);
			repCurrentAutomenu = Automenu;
		}

		internal int GetAutomenuIconNativeId(Guid managedId)
		{
			int res;

			if (!repRegisteredIcons.TryGetValue(managedId, out res))
				res = -1;

			GC.KeepAlive(this);
			return res;
		}

		internal int GetObjectTypeIcon(Plugin Plugin, int ID)
		{
			int retval;
			ContainerAppIndex appIndex;
			appIndex = new ContainerAppIndex();

			// A plugin without a repMap entry gives -1.
			if (!repMap.TryGetValue(Plugin.ID, out appIndex))
			{
				GC.KeepAlive(this);
				return -1;
			}

			AppItem app = repPlugins[appIndex.Entry].Applications[appIndex.App];

			// -1 is also returned when the application slot is null, has no icon table, or has no
			// icon for this object type ID.
			if (app != null && app.repObjectTypeIcons != null && app.repObjectTypeIcons.TryGetValue(ID, out retval))
			{ }
			else
			{
				retval = -1;
			}

			GC.KeepAlive(this);
			return retval;
		}
		internal FileLink GetCommandFileLink(ICustomCommand command)
		{
			// Commands are matched by reference, and the first CommandItem holding this command
			// gives the result; none gives null.
			foreach (CommandItem ci in repCommands)
			{
				if (ci.CustomCommand != command)
					continue;

				FileLink retres = ci.GetCommandFragmentLink();
				GC.KeepAlive(this);
				return retres;
			}

			GC.KeepAlive(this);
			return null;
		}

		internal Model.Model2D.Fragment GetEditedFragment(ICustomCommand command)
		{
			// Same lookup as GetCommandFileLink, returning the fragment the command edits, or null
			// when the command is not listed.
			foreach (CommandItem ci in repCommands)
			{
				if (ci.CustomCommand != command)
					continue;

				Model.Model2D.Fragment retres = ci.GetCommandFragment();
				GC.KeepAlive(this);
				return retres;
			}

			GC.KeepAlive(this);
			return null;
		}

		internal bool GetMoveFragment(ICustomCommand command)
		{
			// Same lookup; a command that is not listed gives false.
			foreach (CommandItem ci in repCommands)
			{
				if (ci.CustomCommand != command)
					continue;

				bool retres = ci.IsMoveFragment();
				GC.KeepAlive(this);
				return retres;
			}

			GC.KeepAlive(this);
			return false;
		}

		internal unsafe uint GetPluginCount()
		{
			// The count comes from the native plugin info vector that getPluginInfos provides.
			uint retres = (uint)NativeApi.PluginInfoCount(this.getPluginInfos());
			GC.KeepAlive(this);
			return retres;
		}

		internal unsafe CTFManagedApplication* GetPluginInfo(uint index)
		{
			// index must be below GetPluginCount; the native entry at that index is converted to
			// its managed application record.
			CTFManagedApplication* retres = NativeApi.GetManagedApplication(NativeApi.PluginInfoAt(getPluginInfos(), index));
			GC.KeepAlive(this);
			return retres;
		}

		internal PluginFloatingWindow GetFloatingWindowControl(Plugin plugin, uint id)
		{
			ArrayList holder = repFloatingWindowHolder;

			if (holder != null)
				for (int i = 0; i < repFloatingWindowHolder.Count; ++i)
				{
					PluginFloatingWindow w = repFloatingWindowHolder[i] as PluginFloatingWindow;

					// A window matches when its owner is this very plugin instance and its ID is
					// equal; the first match is returned.
					if (w != null && Object.ReferenceEquals(w.Owner, plugin) && w.ID == id)
					{
						return w;
					}
				}

			GC.KeepAlive(this);
			return null;
		}

		internal unsafe void OnGetParamDescriptorEnums(tfeval.ParamDescriptorEnumArgs* args)
		{
			// Only entries with applications contribute their property descriptors to args;
			// entries whose Applications is null are skipped.
			for (int i = 0; i < repPlugins.Count; ++i)
			{
				Container.Entry pi = repPlugins[i];

				if (pi.Applications != null)
					pi.LoadPropertyDescriptors(args);
			}

			GC.KeepAlive(this);
		}

		internal unsafe AppDomain GetMacrosAppDomain()
		{
			AppDomain res = null;
			// The native side hands over a GCHandle as a pointer; zero means no domain, and null
			// is returned.
			IntPtr ptr = new IntPtr(NativeApi.GetMacrosAppDomainHandle());

			if (ptr != IntPtr.Zero)
			{
				GCHandle gcHandle = GCHandle.FromIntPtr(ptr);
				res = gcHandle.Target as AppDomain;
				// The handle is freed right after its target is read, so this call takes over the
				// handle it receives.
				gcHandle.Free();
			}

			GC.KeepAlive(this);
			return res;
		}

		/// <summary>
		/// This and the next three properties forward to values kept in NativeApi and hold no state
		/// of their own.
		/// </summary>
		internal unsafe FileLinkRef* FragmentFileLink
		{
			get { return NativeApi.CurrentFragmentFileLink; }
			set { NativeApi.CurrentFragmentFileLink = value; }
		}

		internal unsafe FRAGMENT* EditedFragment
		{
			get { return NativeApi.CurrentEditedFragment; }
			set { NativeApi.CurrentEditedFragment = value; }
		}

		internal bool MoveFragment
		{
			get { return NativeApi.CurrentMoveFragment; }
			set { NativeApi.CurrentMoveFragment = value; }
		}

		internal static bool IsFragmentCommandRuning
		{
			get { return NativeApi.FragmentCommandRunning; }
			set { NativeApi.FragmentCommandRunning = value; }
		}

		internal void PushWaitingSystemCommandFinishedCallback(string commandName, SystemCommandFinishedCallback commandFinishedCallback)
		{
			// The list is created on the first push, and each callback is added at the end.
			if (repWaitingSystemCommandItems == null)
				repWaitingSystemCommandItems = new List<WaitingSystemCommandItem>();

			WaitingSystemCommandItem item = new WaitingSystemCommandItem();

			item.CommandName = commandName;
			item.Callback = commandFinishedCallback;
			repWaitingSystemCommandItems.Add(item);

			GC.KeepAlive(this);
		}

		internal void ClearWaitingSystemCommandStack()
		{
			List<WaitingSystemCommandItem> items = repWaitingSystemCommandItems;
			// Clearing keeps the list object alive for later pushes.
			if (items != null && items.Count > 0)
			{
				repWaitingSystemCommandItems.Clear();
			}

			GC.KeepAlive(this);
		}

		static Container()
		{
			// IsFragmentCommandRuning writes through to NativeApi, so the native flag is reset
			// when this type is first used.
			GlobalManager = null;
			GlobalApi3d = null;
			IsFragmentCommandRuning = false;
		}

		// Implementation

		private class AppItem
		{
			public AppItem(PluginFactory factory, List<Type> pluginTypes)
			{
				Factory = factory;
				PluginTypes = pluginTypes;
				repAutomenuCommands = null;
				repObjectTypeIcons = null;
			}

			public PluginFactory Factory;
			public Plugin App;
			public List<Type> PluginTypes;

			public Dictionary<int, ContainerAutomenuCommand> repAutomenuCommands;
			public Dictionary<int, int> repObjectTypeIcons;
		}

		private partial class Entry
		{
			public Entry()
			{
				Type = -1;
				IsInDocsWorkingFolder = false;
				AutoStart = false;
				ExplicitStartOnly = false;
				LoadFailed = false;
				_3DUsed = false;
				ToolsCreated = false;
				PropertyDescriptorsLoaded = false;
			}

			public string Key;
			public string Name;
			public string Module;
			public string[] Dependencies;
			public AppItem[] Applications;

			public int Type;

			public bool IsInDocsWorkingFolder;
			public bool AutoStart;
			public bool ExplicitStartOnly;
			public bool LoadFailed;
			public bool _3DUsed;
			public bool ToolsCreated;
			public bool PropertyDescriptorsLoaded;
		}

		/// <summary>
		/// A plugin prepared for ordering. It copies the entry's dependency names and folder flag,
		/// and it gets Priority and Visited from PrioritizeEntries.
		/// </summary>
		private class PrioritizedEntry
		{
			public unsafe PrioritizedEntry(Entry entry, CTFManagedApplication* app, int pluginIndex)
			{
				repEntry = entry;
				Dependencies = entry.Dependencies;
				ManagedApp = app;
				NativeApp = null;
				PluginIndex = pluginIndex;
				Priority = 0;
				IsInDocsWorkingFolder = false;
				Visited = false;

				IsInDocsWorkingFolder = repEntry.IsInDocsWorkingFolder;
			}

			public Entry repEntry;

			public string[] Dependencies;
			public unsafe CTFManagedApplication* ManagedApp;
			public unsafe CTFApplication* NativeApp;
			public string AbsFileName;
			public int PluginIndex;
			public uint Priority;
			public bool IsInDocsWorkingFolder;
			public bool Visited;
		}

		/// <summary>
		/// A callback waiting for the system command named here to finish.
		/// </summary>
		private class WaitingSystemCommandItem
		{
			public string CommandName;
			public SystemCommandFinishedCallback Callback;
		}

		internal enum UserCommand
		{
			ExpandedFormHeaderButtons = 1,
			ExpandedFormButtonPressed = 2,
			PluginFormPreTranslateMessage = 3,
			ManipTranslateMessage = 4
		}

		private void InitEventHandlers(Plugin plugin)
		{
			Guid id = plugin.ID;
			Log.Trace("Initializing event handlers for plugin {{{0}}}...", id);

			// Only non-public instance methods are scanned, so handlers must be non-public
			// overrides to be found.
			MethodInfo[] methods = plugin.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);

			for (int i = 0; i < methods.Length; ++i)
			{
				MethodInfo md = methods[i];

				if (!md.IsVirtual)
					continue;

				Type originalDefinitionType = md.GetBaseDefinition().DeclaringType;

				// A method whose base definition is in the plugin's own type overrides nothing
				// inherited, so it is skipped.
				if (md.DeclaringType == originalDefinitionType)
					continue;

				ApplicationEvent[] events = GetApplicationEventByMethodName(md.Name);

				if (events == null)
					continue;

				for (int j = 0; j < events.Length; ++j)
				{
					ApplicationEvent ae = events[j];

					if (repEventHandlers == null)
					{
						// 1027 null slots are made up front so any event can be indexed directly.
						repEventHandlers = new List<List<Plugin>>(1027);

						for (uint k = 1027; k > 0; k--)
						{
							repEventHandlers.Add((List<Plugin>)null);
						}
					}

					// Slots start at event value 256: value 256 goes to slot 0 and value 1282 to
					// slot 1026, the last slot.
					int index = (int)ae - 256;

					List<Plugin> evlist = repEventHandlers[index];

					if (repEventHandlers[index] == null)
					{
						List<Plugin> el = new List<Plugin>();
						repEventHandlers[index] = el;
						evlist = el;
					}

					// The plugin is added to the list of every event its method handles, and the
					// native side is told to raise that event.
					evlist.Add(plugin);
					NativeApi.EnableEventHandler(ae, true);
				}
			}

			GC.KeepAlive(this);
		}

		private ApplicationEvent[] GetApplicationEventByMethodName(string name)
		{
			ApplicationEvent[] events;

			if (repApplicationEventMethods == null)
			{
				// The table is built on first use. A method name maps to one or more events;
				// DynamicAnalysisSteppedEventHandler, for example, maps to four.
				repApplicationEventMethods = new Dictionary<string, ApplicationEvent[]>();
				repApplicationEventMethods.Add("NewDocumentCreatedEventHandler", new ApplicationEvent[] { ApplicationEvent.NewDocumentCreatedNotification });
				repApplicationEventMethods.Add("DocumentOpenEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentOpenNotification });
				repApplicationEventMethods.Add("SavingDocumentEventHandler", new ApplicationEvent[] { ApplicationEvent.SavingDocumentNotification });
				repApplicationEventMethods.Add("DocumentSavedEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentSavedNotification });
				repApplicationEventMethods.Add("ClosingDocumentEventHandler", new ApplicationEvent[] { ApplicationEvent.ClosingDocumentNotification });
				repApplicationEventMethods.Add("DocumentChangedEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentChangedNotification });
				repApplicationEventMethods.Add("ViewActivatedEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewActivatedNotification });
				repApplicationEventMethods.Add("ViewDeactivatedEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewDeactivatedNotification });
				repApplicationEventMethods.Add("ViewCreatedEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewCreatedNotification });
				repApplicationEventMethods.Add("DestroyingViewEventHandler", new ApplicationEvent[] { ApplicationEvent.DestroyingViewNotification });
				repApplicationEventMethods.Add("ObjectCreatedEventHandler", new ApplicationEvent[] { ApplicationEvent.GraphicalObjectCreatedNotification });
				repApplicationEventMethods.Add("DeletingObjectParentsEventHandler", new ApplicationEvent[] { ApplicationEvent.DeletingObjectParentsNotification });
				repApplicationEventMethods.Add("DeletingObjectEventHandler", new ApplicationEvent[] { ApplicationEvent.DeletingObjectNotification });
				repApplicationEventMethods.Add("ObjectDeletedEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectDeletedNotification });
				repApplicationEventMethods.Add("ObjectChangedEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectChangedNotification });
				repApplicationEventMethods.Add("ObjectCopyEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectCopyNotification });
				repApplicationEventMethods.Add("ObjectCanCopyEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectCanCopyNotification });
				repApplicationEventMethods.Add("CopyCommandEventHandler", new ApplicationEvent[] { ApplicationEvent.PerformCopyCommandNotification });
				repApplicationEventMethods.Add("ObjectSelectionChangedEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectSelectionChangedNotification });
				repApplicationEventMethods.Add("SubmitObjectSelectionEventHandler", new ApplicationEvent[] { ApplicationEvent.SubmitObjectSelectionNotification });
				repApplicationEventMethods.Add("TrackingContextPopupMenuEventHandler", new ApplicationEvent[] { ApplicationEvent.TrackingContextPopupMenuNotification });
				repApplicationEventMethods.Add("RegeneratingDocumentEventHandler", new ApplicationEvent[] { ApplicationEvent.RegeneratingDocumentNotification });
				repApplicationEventMethods.Add("DocumentRegeneratedEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentRegeneratedNotification });
				repApplicationEventMethods.Add("AfterUndoActionEventHandler", new ApplicationEvent[] { ApplicationEvent.AfterUndoActionNotification });
				repApplicationEventMethods.Add("BlockChangesActionEventHandler", new ApplicationEvent[] { ApplicationEvent.BeforeBlockAddActionNotification });
				repApplicationEventMethods.Add("MoveSelectedObjectsActionEventHandler", new ApplicationEvent[] { ApplicationEvent.MoveSelectedObjectsActionNotification });
				repApplicationEventMethods.Add("DrawingDocumentEventHandler", new ApplicationEvent[] { ApplicationEvent.DrawingDocumentNotification });
				repApplicationEventMethods.Add("DocumentDrawnEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentDrawnNotification });
				repApplicationEventMethods.Add("SelectionChangedEventHandler", new ApplicationEvent[] { ApplicationEvent.SelectionChangedNotification });
				repApplicationEventMethods.Add("ShowingImportDialogEventHandler", new ApplicationEvent[] { ApplicationEvent.ShowingImportDialogNotification });
				repApplicationEventMethods.Add("ShowingExportDialogEventHandler", new ApplicationEvent[] { ApplicationEvent.ShowingExportDialogNotification });
				repApplicationEventMethods.Add("ImportDialogShownEventHandler", new ApplicationEvent[] { ApplicationEvent.ImportDialogShownNotification });
				repApplicationEventMethods.Add("ExportDialogShownEventHandler", new ApplicationEvent[] { ApplicationEvent.ExportDialogShownNotification });
				repApplicationEventMethods.Add("DynamicAnalysisSteppedEventHandler", new ApplicationEvent[] { ApplicationEvent.DynamicAnalysisSteppedNotification, ApplicationEvent.DynamicAnalysisStepBackNotification, ApplicationEvent.DynamicAnalysisStepForwardNotification, ApplicationEvent.DynamicAnalysisStepToNotification });
				repApplicationEventMethods.Add("FileDroppedEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewFileDroppedNotification });
				repApplicationEventMethods.Add("PlaneChangedEventHandler", new ApplicationEvent[] { ApplicationEvent.DefaultPlaneChangedNotification });
				repApplicationEventMethods.Add("PlaneCreateEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewPlaneCreateNotification });
				repApplicationEventMethods.Add("ViewRulerContextMenuCommandEventHandler", new ApplicationEvent[] { ApplicationEvent.ViewRulerContextMenuNotification });
				repApplicationEventMethods.Add("WorkplaneCommandEventHandler", new ApplicationEvent[] { ApplicationEvent.WorkplaneCommandNotification });
				repApplicationEventMethods.Add("PluginCommandEventHandler", new ApplicationEvent[] { ApplicationEvent.PluginCommandNotification });
				repApplicationEventMethods.Add("CopyPropertiesCommandEventHandler", new ApplicationEvent[] { ApplicationEvent.CopyPropertyCommandNotification });
				repApplicationEventMethods.Add("AlterColorButtonPressedHandler", new ApplicationEvent[] { ApplicationEvent.AlterColorButtonPressedNotification });
				repApplicationEventMethods.Add("MeasureResultsUpdatingEventHandler", new ApplicationEvent[] { ApplicationEvent.MeasureResultsUpdatingNotification });
				repApplicationEventMethods.Add("ProductStructureUpdatingEventHandler", new ApplicationEvent[] { ApplicationEvent.ProductStructureUpdatingNotification });
				repApplicationEventMethods.Add("HelpWindowOpeningEventHandler", new ApplicationEvent[] { ApplicationEvent.HelpWindowOpeningNotification });
				repApplicationEventMethods.Add("ObjectPropertiesDialogCompletedEventHandler", new ApplicationEvent[] { ApplicationEvent.ObjectPropertiesDialogCompletedNotification });
				repApplicationEventMethods.Add("OnSessionInitialized", new ApplicationEvent[] { ApplicationEvent.OnSessionInitialized });
				repApplicationEventMethods.Add("CircuitLinkSplitMergeEventHandler", new ApplicationEvent[] { ApplicationEvent.CircuitLinkSplitMergeNotification });
				repApplicationEventMethods.Add("CircuitLinkBreakAddEventHandler", new ApplicationEvent[] { ApplicationEvent.CircuitLinkBreakAddNotification });
				repApplicationEventMethods.Add("OnModelConfigurationEventHandler", new ApplicationEvent[] { ApplicationEvent.ModelConfigurationNotification });
				repApplicationEventMethods.Add("RunHyperlinkEventHandler", new ApplicationEvent[] { ApplicationEvent.RunHyperlinkNotification });
				repApplicationEventMethods.Add("SelectionFilterStateChangeEventHandler", new ApplicationEvent[] { ApplicationEvent.SelectionFilterStateChangeNotification });
				repApplicationEventMethods.Add("DOCsConnectionStateChangeEventHandler", new ApplicationEvent[] { ApplicationEvent.DOCsConnectionStateChangeNotification });
				repApplicationEventMethods.Add("DocumentSavedInNomenclatureEventHandler", new ApplicationEvent[] { ApplicationEvent.DocumentSavedInNomenclatureNotification });
			}

			events = null;
			// Names missing from the table give null, and the lookup is case-sensitive.
			repApplicationEventMethods.TryGetValue(name, out events);

			GC.KeepAlive(this);
			return events;
		}

		private void PrioritizeEntries(List<PrioritizedEntry> list, Dictionary<string, PrioritizedEntry> map)
		{
			// Assign priorities for each entry from list
			foreach (PrioritizedEntry entry in list)
			{
				// Reset "Visited" state of all plugins
				foreach (KeyValuePair<string, PrioritizedEntry> kvp in map)
					kvp.Value.Visited = false;

				// The entry's dependencies are collected before priorities are set, because
				// AssignPrioritiesRecursively follows entry.Dependencies through the map.
				CollectDependenciesRecursively(entry, map);

				// Start assigning priorities
				AssignPrioritiesRecursively(entry, 1, map);
			}

			// Remove all zero-priority entries
			list.Clear();

			// The list is rebuilt from the whole map, so dependencies that were only reached
			// through other entries are included; map entries never reached stay at 0 and are left
			// out.
			foreach (KeyValuePair<string, PrioritizedEntry> kvp in map)
			{
				PrioritizedEntry entry = kvp.Value;

				if (entry.Priority > 0)
				{
					list.Add(entry);
					// Dependency names are dropped once priorities are set, as the sort below does
					// not use them.
					entry.Dependencies = null;
				}
			}

			// Sort
			list.Sort(ComparePriorities);

			GC.KeepAlive(this);
		}

		private static void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
		{
			object ex = e.ExceptionObject;

			if (ex == null)
			{
				// Both forms are logged as fatal, whether or not the event carries an exception
				// object.
				Log.Fatal("Unhandled .NET exception");
			}
			else
			{
				Log.Fatal("Unhandled .NET exception: {0}", ex);
			}
		}

		private static void AssemblyLoadEventHandler(object sender, AssemblyLoadEventArgs args)
		{
			// Once the 3D API assembly is seen and initialized, the handler stops watching later
			// assembly loads.
			if (InitIfAPI3D(args.LoadedAssembly))
			{
				// Delete this handler, we do not need it anymore
				AppDomain.CurrentDomain.AssemblyLoad -= AssemblyLoadEventHandler;
			}
		}

		/// <summary>
		/// The assembly name is compared case-insensitively. Initialization calls the public static
		/// Initialize of SelroLia.Managed3dApi through reflection.
		/// </summary>
		private static bool InitIfAPI3D(Assembly assem)
		{
			string cl2 = "SelroLiaAPI3D";

			// An assembly with any other name returns false and changes nothing.
			if (String.Compare(assem.GetName().Name, cl2, true) == 0)
			{
				assem.GetType("SelroLia.Managed3dApi").InvokeMember("Initialize", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, null);
				return true;
			}
			else
			{
				return false;
			}
		}

		private static void AssignPrioritiesRecursively(PrioritizedEntry entry, uint priority, Dictionary<string, PrioritizedEntry> map)
		{
			// An entry keeps its deepest priority. Visited, reset before each root, stops a
			// dependency cycle from recursing forever.
			if (priority <= entry.Priority || entry.Visited)
				return;

			entry.Priority = priority;
			entry.Visited = true;

			// Each dependency gets one more than its dependent. With A depending on B and B on C,
			// A gets 1, B 2 and C 3; if D also depends on C, C stays 3.
			if (entry.Dependencies != null)
				foreach (string moduleName in entry.Dependencies)
				{
					PrioritizedEntry dependency = null;

					if (map.TryGetValue(moduleName, out dependency) && dependency != null)
						AssignPrioritiesRecursively(dependency, priority + 1, map);
				}
		}

		/// <summary>
		/// Higher priority comes first, so C(3), B(2), A(1) sorts as C, B, A and a dependency comes
		/// before every plugin that depends on it.
		/// </summary>
		private static int ComparePriorities(PrioritizedEntry a, PrioritizedEntry b)
		{
			//
			// First, entries are sorted by priority. Than entries are sorted by
			// plugin index.
			//
			int result = b.Priority.CompareTo(a.Priority);

			if (result != 0)
			{
				return result;
			}

			// Equal priorities keep the order of the plugin list: a lower PluginIndex comes first.
			return a.PluginIndex.CompareTo(b.PluginIndex);
		}

		protected void Dispose(bool disposing)
		{
			// Only the explicit Dispose path releases resources; this class has no finalizer that
			// would call Dispose(false).
			if (disposing)
				ReleaseResources();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private class DomainUnloader
		{
			public void handler(object sender, EventArgs args)
			{
				// Destroys the current global instance, not the container that created this
				// handler.
				if (GlobalManager != null)
					GlobalManager.Destroy();
			}

			public EventHandler GetHandler()
			{
				return new EventHandler(handler);
			}
		};

		/// <summary>
		/// Saves the current command parameters when created and puts them back on Dispose, so
		/// nested command calls leave the outer parameters as they were.
		/// </summary>
		private class CurrentParamHodler : IDisposable
		{
			private Container _cont;
			private Container.CurrentParam _orginalParam;

			public CurrentParamHodler(Container cont)
			{
				_cont = cont;
				// CurrentParam is a struct, so this keeps a copy; changes made during the nested
				// call do not touch it.
				_orginalParam = _cont.repCurrentParam;
			}

			private void RestoreParam()
			{
				_cont.repCurrentParam = _orginalParam;
			}

			#region Члены IDisposable

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
					this.RestoreParam();
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
			#endregion

		} // class CurrentParamHodler

		/// <summary>
		/// Makes newCommand the current command at once and restores the previous one on Dispose;
		/// use it in a using block so the restore also runs when an exception is thrown.
		/// </summary>
		private class CurrentCommandHolder : IDisposable
		{
			Container _cont;
			SelroLia.Command.ICustomCommand _originalCommand;
			public CurrentCommandHolder(Container cont, SelroLia.Command.ICustomCommand newCommand)
			{
				_cont = cont;
				_originalCommand = _cont.repCurrentCommand;
				_cont.repCurrentCommand = newCommand;
			}
			private void RestoreCommand()
			{
				_cont.repCurrentCommand = _originalCommand;
			}
			#region Члены IDisposable

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
					this.RestoreCommand();
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
			#endregion
		} ;

		/// <summary>
		/// Parameters of one command call, as passed to DefSELROLIAProc, plus the result it stores.
		/// </summary>
		private struct CurrentParam
		{
			public uint @event;
			public ulong mainparam;
			public long param;
			public unsafe CTFView* view;
			public long result;

			public unsafe void Reset()
			{
				@event = 0;
				mainparam = 0;
				param = 0;
				view = null;
				result = 0;
			}
		}
	}
}
