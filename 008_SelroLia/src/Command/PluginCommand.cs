/*
 * Abstract base for a plugin command that the container manager runs and ends: Run and Terminate
 * pass the instance to Container.Manager, and the manager is told whenever the automenu or
 * properties window changes. Each of the nine events keeps its own delegate field with
 * synchronized add and remove. Each virtual On method except OnHideCursor forwards a notification
 * to its event's subscribers with the command as sender. OnExit first disposes the command's own
 * selection filter buttons and only then raises Exit. SelectByEvent picks a model object under the
 * cursor using the manager's current search filter, and disposal releases the properties window.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia.Command
{
    public abstract class PluginCommand : FilterOwner, IDisposable, ICustomCommand
    {
        /// <summary>
        /// One delegate field per event. Each is null while its event has no subscribers, which the
        /// On and raise methods check before invoking.
        /// </summary>
        private InitializeEventHandler initializeHandler;
        private ContinueEventHandler continueHandler;
        private ExitEventHandler exitHandler;
        private KeyEventHandler keyPressedHandler;
        private KeyEventHandler keyUpHandler;
        private MouseEventHandler mouseMoveHandler;
        private MouseEventHandler showCursorHandler;
        private MouseEventHandler hideCursorHandler;
        private SelectEventHandler selectHandler;
        /// <summary>
        /// Plugin passed to the constructor. It may be null, in which case DisplayNameForError
        /// falls back to ToString.
        /// </summary>
        private Plugin repOwner;
        /// <summary>
        /// Cached values of the Automenu and PropertiesWindow properties, changed through their
        /// setters so that the manager is notified.
        /// </summary>
        private Automenu repAutomenu;
        private PropertiesWindow repPropertiesWindow;

        public PluginCommand(Plugin OwnerPlugin)
        {
            repOwner = OwnerPlugin;
        }

        /// <summary>
        /// Disposes the properties window if one is set. It runs only from Dispose(true), so
        /// whatever window was last assigned to PropertiesWindow is disposed with the command.
        /// </summary>
        private void DisposeManagedResources()
        {
            this.repPropertiesWindow?.Dispose();
            GC.KeepAlive(this);
        }

        public Plugin Owner
        {
            get
            {
                return repOwner;
            }
        }

        /// <summary>
        /// Hands the command to the manager for the given view. subCommand is marshalled as a
        /// one-byte boolean.
        /// </summary>
        public void Run(View Window, [MarshalAs(UnmanagedType.U1)] bool subCommand)
        {
            Container.Manager.RunCommand((ICustomCommand)this, Window, subCommand);
        }

        /// <summary>
        /// Same as Run(Window, false).
        /// </summary>
        public void Run(View Window)
        {
            Container.Manager.RunCommand((ICustomCommand)this, Window, false);
        }

        /// <summary>
        /// Asks the manager to end this command.
        /// </summary>
        public void Terminate()
        {
            Container.Manager.TerminateCommand(this);
        }

        /// <summary>
        /// Returns 0 unless a derived command overrides it.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns false unless overridden. The result is marshalled as a one-byte boolean.
        /// </summary>
        public virtual bool IsTransparentChangesEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public virtual Automenu Automenu
        {
            get
            {
                return this.repAutomenu;
            }
            // The field is stored before the manager is notified, so the manager sees the new menu
            // if it reads this command during the call. Assigning null still notifies the manager.
            set
            {
                Container manager = Container.Manager;
                this.repAutomenu = value;
                manager.Automenu(value, (PluginCommand)this);
            }
        }

        public virtual PropertiesWindow PropertiesWindow
        {
            get
            {
                return this.repPropertiesWindow;
            }
            // ApplyProperties is called with false while the old window is still assigned and with
            // true once the new one is, so each call sees a different window. The replaced window
            // is not disposed here; only the last one assigned is disposed at Dispose.
            set
            {
                Container.Manager.ApplyProperties(this, false);
                this.repPropertiesWindow = value;
                Container.Manager.ApplyProperties(this, true);
            }
        }

        /// <summary>
        /// Returns null for every command, and the getter is not virtual.
        /// </summary>
        public CustomFilter SelectionFilter
        {
            get
            {
                return (CustomFilter)null;
            }
        }

        public event InitializeEventHandler Initialize
        {
            // Synchronized locks on the command instance, the same lock the inherited button-click
            // event uses, so handler changes on one command happen one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.initializeHandler = (InitializeEventHandler)Delegate.Combine(this.initializeHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.initializeHandler = (InitializeEventHandler)Delegate.Remove(this.initializeHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises Initialize with a sender the caller supplies, reading the field into a local so a
        /// concurrent remove cannot null it between the check and the call. The other raise_
        /// methods follow the same pattern for their events.
        /// </summary>
        protected void raise_Initialize(object value0, InitializeEventArgs value1)
        {
            var delegateVariable = this.initializeHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event ContinueEventHandler Continue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.continueHandler = (ContinueEventHandler)Delegate.Combine(this.continueHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.continueHandler = (ContinueEventHandler)Delegate.Remove(this.continueHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_Continue(object value0, ContinueEventArgs value1)
        {
            var delegateVariable = this.continueHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event ExitEventHandler Exit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.exitHandler = (ExitEventHandler)Delegate.Combine(this.exitHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.exitHandler = (ExitEventHandler)Delegate.Remove(this.exitHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_Exit(object value0, ExitEventArgs value1)
        {
            var delegateVariable = this.exitHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event KeyEventHandler KeyPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.keyPressedHandler = (KeyEventHandler)Delegate.Combine(this.keyPressedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.keyPressedHandler = (KeyEventHandler)Delegate.Remove(this.keyPressedHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_KeyPressed(object value0, KeyEventArgs value1)
        {
            var delegateVariable = this.keyPressedHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event KeyEventHandler KeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.keyUpHandler = (KeyEventHandler)Delegate.Combine(this.keyUpHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.keyUpHandler = (KeyEventHandler)Delegate.Remove(this.keyUpHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_KeyUp(object value0, KeyEventArgs value1)
        {
            var delegateVariable = this.keyUpHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event MouseEventHandler MouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mouseMoveHandler = (MouseEventHandler)Delegate.Combine(this.mouseMoveHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mouseMoveHandler = (MouseEventHandler)Delegate.Remove(this.mouseMoveHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_MouseMove(object value0, MouseEventArgs value1)
        {
            var delegateVariable = this.mouseMoveHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event MouseEventHandler ShowCursor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.showCursorHandler = (MouseEventHandler)Delegate.Combine(this.showCursorHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.showCursorHandler = (MouseEventHandler)Delegate.Remove(this.showCursorHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_ShowCursor(object value0, MouseEventArgs value1)
        {
            var delegateVariable = this.showCursorHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        /// <summary>
        /// Handlers can still be added and removed, but OnHideCursor does not invoke them; only
        /// raise_HideCursor does.
        /// </summary>
        [Obsolete("This event is obsolete and will be removed. System hide cursor automatically.")]
        public event MouseEventHandler HideCursor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.hideCursorHandler = (MouseEventHandler)Delegate.Combine(this.hideCursorHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.hideCursorHandler = (MouseEventHandler)Delegate.Remove(this.hideCursorHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_HideCursor(object value0, MouseEventArgs value1)
        {
            var delegateVariable = this.hideCursorHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        public event SelectEventHandler Select
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.selectHandler = (SelectEventHandler)Delegate.Combine(this.selectHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.selectHandler = (SelectEventHandler)Delegate.Remove(this.selectHandler, value);
                GC.KeepAlive(this);
            }
        }


        protected void raise_Select(object value0, SelectEventArgs value1)
        {
            var delegateVariable = this.selectHandler;
            delegateVariable?.Invoke(value0, value1);
        }

        /// <summary>
        /// Returns null when the event has no window or the manager returns no search filter.
        /// Otherwise the window selects at the cursor coordinates, converted to int, through that
        /// filter, and mark is passed on unchanged.
        /// </summary>
        protected ModelObject SelectByEvent(CursorEventArgs ev, [MarshalAs(UnmanagedType.U1)] bool mark)
        {
            unsafe
            {
                if (ev.Window != null)
                {
                    // Raw pointer from the manager. It is passed on as void* and never
                    // dereferenced in this method.
                    CSearchFilter* filter = Container.Manager.GetFilter();
                    if (filter != null)
                    {
                        ModelObject modelObject = ev.Window.Select((int)(IntPtr)ev.X, (int)(IntPtr)ev.Y, (void*)filter, mark);
                        GC.KeepAlive((object)this);
                        return modelObject;
                    }
                }
                GC.KeepAlive((object)this);
                return (ModelObject)null;
            }
        }

        protected void PassSelected()
        {
        }

        /// <summary>
        /// Forwards to Container.Manager; this class keeps no selected object of its own.
        /// </summary>
        protected void ResetSelectedObject()
        {
            Container.Manager.ResetSelectedObject();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards the notification to Initialize subscribers with this command as sender, so an
        /// override that skips the base call stops the event. OnContinue, OnKeyPressed, OnKeyUp,
        /// OnMouseMove, OnShowCursor and OnSelect work the same way for their events.
        /// </summary>
        public virtual void OnInitialize(InitializeEventArgs e)
        {
            var eventHandler = this.initializeHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Disposes the owned selection filter buttons before any Exit handler runs, so those
        /// buttons are already disposed when handlers see the event. An override must call the base
        /// method to keep that cleanup.
        /// </summary>
        public virtual void OnExit(ExitEventArgs e)
        {
            this.RemoveOwnSelectionFilterButtons();
            var eventHandler = this.exitHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        public virtual void OnContinue(ContinueEventArgs e)
        {
            var eventHandler = this.continueHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        public virtual void OnKeyPressed(KeyEventArgs e)
        {
            var eventHandler = this.keyPressedHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        public virtual void OnKeyUp(KeyEventArgs e)
        {
            var eventHandler = this.keyUpHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
            var eventHandler = this.mouseMoveHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        public virtual void OnShowCursor(MouseEventArgs e)
        {
            var eventHandler = this.showCursorHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Obsolete("This method is obsolete and will be removed. System hide cursor automatically.")]
        public virtual void OnHideCursor(MouseEventArgs e)
        {
        }

        public virtual void OnSelect(SelectEventArgs e)
        {
            var eventHandler = this.selectHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Reports CommandBehavior.Default unless a derived command overrides it.
        /// </summary>
        public virtual CommandBehavior SupportedBehavior
        {
            get
            {
                return CommandBehavior.Default;
            }
        }

        /// <summary>
        /// Uses the owning plugin's Name when an owner exists, else the command's ToString. For
        /// example, a command built with a null plugin reports its type name unless ToString is
        /// overridden.
        /// </summary>
        public virtual string DisplayNameForError
        {
            get
            {
                Plugin owner = this.repOwner;
                if (owner != null)
                {
                    string name = owner.Name;
                    GC.KeepAlive(this);
                    return name;
                }
                GC.KeepAlive(this);
                return this.ToString();
            }
        }

        /// <summary>
        /// Only the disposing path releases anything; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManagedResources();
            }
        }

        /// <summary>
        /// Runs the managed cleanup through Dispose(true), then tells the GC not to run a finalizer
        /// for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
