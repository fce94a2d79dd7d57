using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using SelroLia;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using SelroLia.Model;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Settings
{
	public class SettingsTests : SessionTest
	{
		// A value changed in an application settings group is read back through a new Application.Settings.
		[Fact]
		public void ApplicationSettingKeepsChangedValue()
		{
			Application.Settings.Performance.UndoRedo = 37;
			Assert.Equal(37, Application.Settings.Performance.UndoRedo);
		}

		// A page's paper size is kept by the page; its orientation follows from the size.
		[Fact]
		public void PageSettingsKeepPaperAndGiveOrientation()
		{
			Page page = Application.NewDocument(false, false).GetPages().First();
			Paper paper = page.Properties.Paper;
			paper.XH.Value = 297;
			paper.YH.Value = 210;
			Assert.Equal(297, page.Properties.Paper.XH.Value);
			Assert.Equal(LandscapePaper.Horizontal, page.Properties.Paper.Landscape);
			paper.YH.Value = 297;
			Assert.Equal(LandscapePaper.Vertical, page.Properties.Paper.Landscape);
		}

		// What a group registers for a property is what TypeDescriptor gives.
		[Fact]
		public void RegisteredDescriptionIsSeenThroughTypeDescriptor()
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(new SelroLia.Configuration.Settings(true).Performance);
			PropertyDescriptor undoRedo = properties["UndoRedo"];
			Assert.Equal("PD_UndoRedo_Caption", undoRedo.DisplayName);
			Assert.Equal("PD_Performance_Item_Caption", undoRedo.Category);
			Assert.Contains("IntegerUpDownRangeEditor", ((EditorAttribute)undoRedo.Attributes[typeof(EditorAttribute)]).EditorTypeName);
			Assert.False(properties["UseSmall2DObjectSize"].IsBrowsable);
		}

		// A setting that Options2D registers is a property, read and changed through TypeDescriptor.
		[Fact]
		public void RegisteredOptions2DSettingIsReadAndChanged()
		{
			PropertyDescriptor nodeSize = TypeDescriptor.GetProperties(Application.Settings.Options2D)["NodeSize"];
			Assert.Equal("PD_NodeSize_Caption", nodeSize.DisplayName);
			nodeSize.SetValue(Application.Settings.Options2D, 9);
			Assert.Equal(9, Application.Settings.Options2D.NodeSize);
			Assert.Equal(9, nodeSize.GetValue(Application.Settings.Options2D));
		}

		// A page's zone step is read through its property and listed by TypeDescriptor.
		[Fact]
		public void PageZonesStepIsReadThroughItsProperty()
		{
			Page page = Application.NewDocument(false, false).GetPages().First();
			page.Properties.Paper.Zones.StepX.Value = 25;
			var zones = page.Properties.Paper.Zones;
			Assert.Equal(25, zones.StepX.Value);
			Assert.Equal(25, ((DoubleParameter)TypeDescriptor.GetProperties(zones)["StepX"].GetValue(zones)).Value);
		}

		// A folder that the host holds in a browser list is wrapped in its item group.
		[Fact]
		public unsafe void HostHeldBrowserFolderIsReadAsStringWrap()
		{
			Assert.Equal(0, Application.Settings.Folders.DatabaseBrowser.GetCount());
			var folders = NativeSettings.GetChild((NativeSettings.SettingsGroup*)NativeMethods.GetSettings(), "Folders");
			var item = NativeSettings.CollectionAdd(NativeSettings.GetCollection(folders, "DatabaseBrowser", null));
			NativeSettings.SetValue(item, "Value", "Databases");
			Assert.Equal("Databases", ((StringWrap)Application.Settings.Folders.DatabaseBrowser.GetAt(0)).Value);
		}

		[Fact]
		public void AssignBaseOptionsCopiesOnlyFromTheSameType()
		{
			var target = new SelroLia.Configuration.Settings(true);
			var source = new SelroLia.Configuration.Settings(true);
			source.Performance.UndoRedo = 5;
			target.Performance.AssignBaseOptions(source.Save);
			Assert.Equal(0, target.Performance.UndoRedo);
			target.Performance.AssignBaseOptions(source.Performance);
			Assert.Equal(5, target.Performance.UndoRedo);
		}

		[Fact]
		public unsafe void CollectionMovesAndRemovesWithEvents()
		{
			var native = NativeSettings.GetCollection(NativeSettings.Create(), "Items", typeof(IntWrap));
			var first = (IntPtr)NativeSettings.CollectionAdd(native);
			var second = (IntPtr)NativeSettings.CollectionAdd(native);
			var collection = new Collection((IntPtr)native);
			var actions = new List<NotifyCollectionChangedAction>();
			collection.CollectionChanged += (sender, e) => actions.Add(e.Action);

			Assert.False(collection.Up(0));
			Assert.True(collection.Down(0));
			Assert.False(collection.Down(1));
			Assert.Equal(second, (IntPtr)collection.GetAt(0).GetNativeSettings(false));
			collection.Remove(0);
			Assert.Equal(1, collection.GetCount());
			Assert.Equal(first, (IntPtr)collection.GetAt(0).GetNativeSettings(false));
			Assert.Equal(new List<NotifyCollectionChangedAction> { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Remove }, actions);
		}

		// The mass fields are disabled while the computed mass is used.
		[Fact]
		public unsafe void ManualMassRuleFollowsTheFlag()
		{
			var settings3D = new Settings3D((IntPtr)NativeSettings.Create(), true);
			var mass = (CustomDynamicDisabledAttribute)TypeDescriptor.GetProperties(settings3D)["ManualMass"].Attributes[typeof(CustomDynamicDisabledAttribute)];
			Assert.True(mass.IsDisabled(settings3D));
			settings3D.IsManualMass.Value = 1;
			Assert.False(mass.IsDisabled(settings3D));
		}

		// Each page kind's visibility is one bit of the document's word: setting or clearing one keeps the others.
		[Fact]
		public unsafe void ShowPagesFlagsChangeOneBitEach()
		{
			Document document = Application.NewDocument(false, false);
			var showPages = new ShowPages((IntPtr)NativeSettings.Create(), true);
			showPages.SetContextToOptions(new OptionsContext(document, null));
			showPages.PageOrderUsed = true;
			showPages.DialogVisible = true;
			showPages.ProjectionVisible = true;
			showPages.DialogVisible = false;
			Assert.True(showPages.PageOrderUsed && showPages.ProjectionVisible);
			Assert.False(showPages.DialogVisible || showPages.WorkplaneVisible || showPages.CircuitVisible);
			Assert.Equal(0x80000040u, Module1.GetDocShownPageTypes(document.GetDocument()));
		}

		// The 3D-view tree shows rounding but not the line style; the other tree the other way round.
		[Fact]
		public unsafe void TreeSettingsVisibilityFollowsTheView()
		{
			var tree = new TreeSettings((IntPtr)NativeSettings.Create(), true);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(tree);
			var rounding = (CustomDynamicBrowsableAttribute)properties["RectangleRounding"].Attributes[typeof(CustomDynamicBrowsableAttribute)];
			var style = (CustomDynamicBrowsableAttribute)properties["TreeStyle"].Attributes[typeof(CustomDynamicBrowsableAttribute)];
			Assert.False(rounding.IsBrowsable(tree));
			Assert.True(style.IsBrowsable(tree));
			tree.IsFor3DView = true;
			Assert.True(rounding.IsBrowsable(tree));
			Assert.False(style.IsBrowsable(tree));
		}
	}
}
