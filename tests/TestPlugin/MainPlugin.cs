/*
 * A test plugin that adds an entry to the shared PluginLog for most host callbacks, so tests can
 * check which calls arrived and in what order. The factory keeps the instance it last created in a
 * static field. The plugin registers command 1 when it initializes and lists it on a toolbar when
 * tools are created. It draws a circle while a document draws, creates a MainProxy only for type
 * 7, and echoes REST request data.
 */
using System;
using SelroLia;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Rest;
using TestPluginBase;

namespace TestPlugin
{
    public sealed class MainFactory : PluginFactory
    {
        public static readonly Guid PluginId = new Guid("5a0f5a52-7d43-4c55-9d77-000000000002");

        /// <summary>
        /// Overwritten by every CreateInstance call, so it holds only the latest instance; null
        /// before the first call.
        /// </summary>
        public static MainPlugin Instance;

        public override Plugin CreateInstance() { return Instance = new MainPlugin(this); }

        public override Guid ID { get { return PluginId; } }

        public override string Name { get { return "Main"; } }
    }

    public sealed class MainPlugin : Plugin
    {
        /// <summary>
        /// The one type id for which CreateObject returns a proxy.
        /// </summary>
        public const int ProxyType = 7;

        public MainPlugin(PluginFactory factory) : base(factory) { }

        protected override void OnInitialize()
        {
            PluginLog.Entries.Add("Main.OnInitialize");
            RegisterCommand(1, "Main command", null, null);
        }

        protected override void OnCreateTools()
        {
            PluginLog.Entries.Add("Main.OnCreateTools");
            // Lists command id 1, the id registered in OnInitialize.
            CreateToolbar("Main", new[] { 1 });
        }

        protected override void OnExited() { PluginLog.Entries.Add("Main.OnExited"); }

        protected override void OnCommand(Document document, int id) { PluginLog.Entries.Add("Main.OnCommand " + id); }

        protected override void ObjectCreatedEventHandler(ObjectEventArgs args)
        {
            // Logs whether the event carried a document, e.g. "Main.ObjectCreated True".
            PluginLog.Entries.Add("Main.ObjectCreated " + (args.Document != null));
        }

        protected override void DrawingDocumentEventHandler(DrawingDocumentEventArgs args)
        {
            PluginLog.Entries.Add("Main.DrawingDocument");
            args.Graphics.Circle(new Point { X = 0, Y = 0 }, 1);
        }

        protected override void DocumentDrawnEventHandler(DrawingDocumentEventArgs args) { PluginLog.Entries.Add("Main.DocumentDrawn"); }

        protected override ProxyObject CreateObject(Document document, IntPtr OwnerHandle, int TypeID)
        {
            // Any other type id gives null.
            return TypeID == ProxyType ? new MainProxy(OwnerHandle) : null;
        }

        protected override Response OnCallRestCallback(Request request)
        {
            // Request data "x" gives response data "echo x"; null data gives "echo ".
            return new Response { Data = "echo " + request.Data };
        }
    }

    public sealed class MainProxy : ProxyObject
    {
        public MainProxy(IntPtr owner) : base(owner) { }

        public MainProxy() { }

        protected override void Draw(Graphics graphics) { graphics.Line(new Point { X = 0, Y = 0 }, new Point { X = 1, Y = 1 }); }
    }
}
