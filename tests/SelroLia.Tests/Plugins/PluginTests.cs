using System;
using System.IO;
using System.Windows.Forms;
using SelroLia.Command;
using SelroLia.Model;
using SelroLia.Rest;
using TestPlugin;
using TestPluginBase;
using Xunit;
using Button = SelroLia.Command.Button;

namespace SelroLia.Tests.Plugins
{
    /// <summary>
    /// The host stand-in loads the test plugin modules from its plugin list when the session starts;
    /// the main module is listed before the module it depends on.
    /// </summary>
    [Collection("Session")]
    public unsafe class PluginTests : IDisposable
    {
        public PluginTests()
        {
            string dir = Path.GetDirectoryName(typeof(PluginTests).Assembly.Location);
            Environment.SetEnvironmentVariable(Host.PluginListVariable,
                Path.Combine(dir, "TestPlugin.dll") + Path.PathSeparator + Path.Combine(dir, "TestPluginBase.dll"));
            PluginLog.Entries.Clear();
            Assert.True(Application.InitSession(new ApplicationSessionSetup()));
        }

        public void Dispose()
        {
            Application.ExitSession();
            Environment.SetEnvironmentVariable(Host.PluginListVariable, null);
        }

        static _GUID Key(Guid id) { return new _GUID { Value = id }; }

        sealed class MenuCommand : PluginCommand
        {
            public MenuCommand() : base(MainFactory.Instance) { }
        }

        static Automenu NewAutomenu(string title)
        {
            return new Automenu(new Button[] { new CustomButton(1, Button.Style.Check, KeyCode.keyEnter, title),
                new GroupButton("Mode", 0, new Button[] { new CustomButton(2, Button.Style.Radio, KeyCode.keyUndefined, "A") }) });
        }

        [Fact]
        public void PluginsLoadInDependencyOrderThenCreateToolsAndExit()
        {
            Assert.Equal(new[] { "Base.OnInitialize", "Main.OnInitialize", "Base.OnCreateTools", "Main.OnCreateTools" }, PluginLog.Entries.ToArray());
            Application.ExitSession();
            Assert.Contains("Main.OnExited", PluginLog.Entries);
            Application.InitSession(new ApplicationSessionSetup());
        }

        // Both plugins register local id 1; each host command reaches only its own plugin.
        [Fact]
        public void HostCommandIsRoutedToThePluginThatRegisteredIt()
        {
            CTfw32Doc* doc = Host.NewDocument(false, true);
            int mainId = MainFactory.Instance.GetCommandID(1);
            Assert.NotEqual(0, mainId);
            Assert.Equal(0, MainFactory.Instance.GetCommandID(2));

            PluginLog.Entries.Clear();
            Assert.True(Host.InvokeCommand(mainId, doc));
            Assert.Equal(new[] { "Main.OnCommand 1" }, PluginLog.Entries.ToArray());
            Assert.Contains(Host.Toolbars, t => t[0] == "Main" && t[1] == "Main command");
        }

        // Only the plugin that overrides the handler is called, and only handled events are enabled.
        [Fact]
        public void HostEventReachesOnlyPluginsThatHandleIt()
        {
            CTfw32Doc* doc = Host.NewDocument(false, true);
            PluginLog.Entries.Clear();
            Host.NewObject(doc, ObjectType.Page, 0);
            Assert.Equal(new[] { "Main.ObjectCreated True" }, PluginLog.Entries.ToArray());
            Assert.Contains(ApplicationEvent.GraphicalObjectCreatedNotification, Host.EnabledEvents);
            Assert.DoesNotContain(ApplicationEvent.ViewCreatedNotification, Host.EnabledEvents);
        }

        // A running command's automenu equal by its buttons' values to the one shown is not handed to the host
        // again; one that differs is.
        [Fact]
        public void AutomenuIsAppliedAgainOnlyWhenItsButtonsDiffer()
        {
            CTFView* view = Host.NewView(Host.NewDocument(false, true));
            string title = "Fit";
            var command = new MenuCommand();
            command.Initialize += (s, e) => command.Automenu = NewAutomenu(title);
            command.KeyPressed += (s, e) => command.Automenu = NewAutomenu(title);
            command.Run(Container.Manager.GetView(view));
            Host.SendCommandMessage(1, 0, 0, view);
            Automenu shown = Host.View(view).Automenu;
            Host.SendCommandMessage(4, 13, 0, view);
            Assert.Same(shown, Host.View(view).Automenu);
            title = "Zoom";
            Host.SendCommandMessage(4, 13, 0, view);
            Assert.NotSame(shown, Host.View(view).Automenu);
        }

        [Fact]
        public void ProxyObjectIsMadeByItsPluginThroughTheRegistry()
        {
            CTfw32Doc* doc = Host.NewDocument(false, true);
            CTFProxyHolder* holder = Host.NewProxyObject(MainFactory.PluginId, doc, MainPlugin.ProxyType);
            ProxyObject proxy = ProxyObjectContainer.Instance.GetProxyObject(holder->TypeID);
            Assert.IsType<MainProxy>(proxy);
            Assert.Same(MainFactory.Instance, proxy.Plugin);
            Assert.True(Host.NewProxyObject(MainFactory.PluginId, doc, MainPlugin.ProxyType + 1) == null);
        }

        // Updating a document draws its view; the drawing events carry the view's graphics, into which the
        // plugin's custom object draws.
        [Fact]
        public void CustomObjectDrawsIntoTheViewGraphicsWhenTheDocumentUpdates()
        {
            CTfw32Doc* doc = Host.NewDocument(false, true);
            CTFView* view = Host.NewView(doc);
            Host.NewProxyObject(MainFactory.PluginId, doc, MainPlugin.ProxyType);
            PluginLog.Entries.Clear();
            Container.Manager.GetDocument(doc).Update();
            Assert.Equal(new[] { "Main.DrawingDocument", "Main.DocumentDrawn" }, PluginLog.Entries.ToArray());
            Assert.Equal(new[] { "Circle 0 0 1", "Line 0 0 1 1" }, Host.View(view).Drawn.Drawn);
        }

        // A command sent to the main window and a click on a messages-bar button.
        [Fact]
        public void MainWindowSendsCommandsAndMessagesBarReportsClicks()
        {
            Host.NewDocument(false, true);
            MainWindow window = Application.ActiveMainWindow;
            PluginLog.Entries.Clear();
            Assert.True(window.ProcessCommand(MainFactory.Instance.GetCommandID(1)));
            Assert.False(window.ProcessCommand(1));
            Assert.Equal(new[] { "Main.OnCommand 1" }, PluginLog.Entries.ToArray());

            MessagesBarClickEventArgs clicked = null;
            IntPtr id = window.MessagesBar.AddMessage("t", "x", null, null, (s, e) => clicked = e, new IntPtr(5));
            Host.ClickMessageButton(id, 2);
            Assert.Equal(id, clicked.MessageId);
            Assert.Equal(2, clicked.ButtonId);
            Assert.Equal(new IntPtr(5), clicked.Tag);
        }

        // A handler answers; a plugin without one, and an unknown plugin, answer NoHandler.
        [Fact]
        public void RestRequestIsAnsweredByItsPluginOrNoHandler()
        {
            _GUID main = Key(MainFactory.PluginId), baseKey = Key(BaseFactory.PluginId), none = Key(Guid.NewGuid());
            Response response = Container.Manager.OnCallRest(&main, new Request { Data = "ping" });
            Assert.True(response);
            Assert.Equal("echo ping", response.Data);
            Assert.Equal(ResponseStatus.NoHandler, Container.Manager.OnCallRest(&baseKey, new Request()).Status);
            Assert.False(Container.Manager.OnCallRest(&none, new Request()));
        }

        // A text set in the host's string table wins over the resource; an unknown key gives false.
        // The host's language code 8 is Czech.
        [Fact]
        public void StringsComeFromTheStringTableThenTheResources()
        {
            *(int*)NativeMethods.Country = 8;
            Assert.Equal(Application.Language.Czech, Application.InterfaceLanguage);
            *(int*)NativeMethods.Country = 0;
            StringManager strings = Application.Strings;
            Assert.Equal("PD_Zones_Caption", strings["PD_Zones_Caption"]);
            strings["PD_Zones_Caption"] = "Zones";
            Assert.Equal("Zones", strings.GetString("PD_Zones_Caption"));
            string value;
            Assert.False(strings.GetString("No such key", out value));
            Host.StringTable.Clear();
        }
    }
}
