using System;
using System.Collections.Generic;
using SelroLia;
using SelroLia.Model;

namespace TestPluginBase
{
    /// <summary>What the test plugins were called with, in order.</summary>
    public static class PluginLog
    {
        public static readonly List<string> Entries = new List<string>();
    }

    public sealed class BaseFactory : PluginFactory
    {
        public static readonly Guid PluginId = new Guid("5a0f5a52-7d43-4c55-9d77-000000000001");

        public override Plugin CreateInstance() { return new BasePlugin(this); }

        public override Guid ID { get { return PluginId; } }

        public override string Name { get { return "Base"; } }
    }

    /// <summary>Handles no events and no REST requests; registers a command under the same id as the main plugin.</summary>
    public sealed class BasePlugin : Plugin
    {
        public BasePlugin(PluginFactory factory) : base(factory) { }

        protected override void OnInitialize()
        {
            PluginLog.Entries.Add("Base.OnInitialize");
            RegisterCommand(1, "Base command", null, null);
        }

        protected override void OnCreateTools() { PluginLog.Entries.Add("Base.OnCreateTools"); }

        protected override void OnCommand(Document document, int id) { PluginLog.Entries.Add("Base.OnCommand " + id); }
    }
}
