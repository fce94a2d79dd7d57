// Stand-in for the host CAD program's native kernel (absent here): the settings groups and their parameters.
// A settings group is a block made by Host.Alloc whose side-table data holds its values by name: plain values, the
// blocks of its child groups, of its parameters and of its collections. Copying a group copies those values.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>What the stand-in keeps for a settings group: its values by name.</summary>
internal sealed class HostSettings
{
	public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
}

/// <summary>What the stand-in keeps for a parameter of a settings group.</summary>
internal sealed class HostParameter
{
	public object Value;
	/// <summary>The block of the document variable the value is linked to, or zero.</summary>
	public IntPtr Variable;
}

/// <summary>What the stand-in keeps for a collection of settings groups: the groups' blocks in order.</summary>
internal sealed class HostSettingsCollection
{
	public Type ItemType;
	public readonly List<IntPtr> Items = new List<IntPtr>();
}

namespace MM
{
	internal struct CompoundString { }
}

namespace SelroLia
{
	/// <summary>The host's settings: the native group types and the functions over them.</summary>
	internal static unsafe partial class NativeSettings
	{
		internal struct AltDimension { }
		internal struct Annotations { }
		internal struct Assembly { }
		internal struct BackgroundTasks { }
		internal struct BaseParameter { }
		internal struct CableProducts { }
		internal struct ChainsAndSignals { }
		internal struct Collection { }
		internal struct Colors { }
		internal struct Compatibility { }
		internal struct CompoundStringParameter { }
		internal struct Control { }
		internal struct DOCs { }
		internal struct DecorOptions { }
		internal struct Dimension { }
		internal struct DocumentParameters { }
		internal struct DoubleParameter { }
		internal struct DynamicToolbar { }
		internal struct Electric { }
		internal struct ElectricProperties { }
		internal struct FileLinkParameter { }
		internal struct Files { }
		internal struct FirstCharacter { }
		internal struct Folders { }
		internal struct FixtureSets { }
		internal struct Font { }
		internal struct FormFactor { }
		internal struct Fragment2D { }
		internal struct Fragment3D { }
		internal struct Fragments { }
		internal struct IntParameter { }
		internal struct IntWrap { }
		internal struct Lines { }
		internal struct Metalware { }
		internal struct NamingRules { }
		internal struct NonSectionCondition { }
		internal struct Open3D { }
		internal struct Options2D { }
		internal struct Options3D { }
		internal struct PageColors { }
		internal struct PageFragments { }
		internal struct PageGrid { }
		internal struct PageProperties { }
		internal struct PageZones { }
		internal struct Paper { }
		internal struct Performance { }
		internal struct Performance3D { }
		internal struct QualityManagement { }
		internal struct RenderOptions { }
		internal struct RenderOptions2D { }
		internal struct Save { }
		internal struct Save3D { }
		internal struct ScalePreset { }
		internal struct Screen { }
		internal struct Settings { }
		internal struct Settings3D { }
		internal struct SettingsGroup { }
		internal struct SettingsGroup_wrap { }
		internal struct SheetList { }
		internal struct ShowPages { }
		internal struct SizeDoubleOffset { }
		internal struct SizeDoubleStep { }
		internal struct SizeInt { }
		internal struct SketcherOptions { }
		internal struct SnapInfo { }
		internal struct SnapItems { }
		internal struct Snaps { }
		internal struct Specification { }
		internal struct Start { }
		internal struct StringMap { }
		internal struct StringParameter { }
		internal struct StringWrap { }
		internal struct Symbol { }
		internal struct TreeSettings { }
		internal struct User { }
		internal struct UserCamera { }
		internal struct VarParameter { }
		internal struct VariableEditor { }
		internal struct View3D { }
		internal struct Weld { }
		internal struct Windows { }
		internal struct ZoneDirection { }
		internal struct Zones { }

		internal static SettingsGroup* Create()
		{
			return (SettingsGroup*)Host.Alloc(8, new HostSettings());
		}

		internal static HostSettings Values(void* group)
		{
			return Host.Data<HostSettings>(group);
		}

		/// <summary>The block kept under name in the group, made by make on first request.</summary>
		static IntPtr Member(void* group, string name, Func<IntPtr> make)
		{
			HostSettings settings = Values(group);
			object value;
			if (!settings.Values.TryGetValue(name, out value) || !(value is IntPtr))
				settings.Values[name] = value = make();
			return (IntPtr)value;
		}

		internal static SettingsGroup* GetChild(SettingsGroup* group, string name)
		{
			return (SettingsGroup*)Member(group, name, () => (IntPtr)Create());
		}

		internal static BaseParameter* GetParameter(SettingsGroup* group, string name)
		{
			return (BaseParameter*)Member(group, name, () => Host.Alloc(8, new HostParameter()));
		}

		internal static Collection* GetCollection(SettingsGroup* group, string name, Type itemType)
		{
			return (Collection*)Member(group, name, () => Host.Alloc(8, new HostSettingsCollection { ItemType = itemType }));
		}

		internal static Type CollectionItemType(Collection* collection) { return Host.Data<HostSettingsCollection>(collection).ItemType; }

		internal static object GetValue(SettingsGroup* group, string name)
		{
			object value;
			return Values(group).Values.TryGetValue(name, out value) ? value : null;
		}

		internal static void SetValue(SettingsGroup* group, string name, object value)
		{
			Values(group).Values[name] = value;
		}

		/// <summary>Releases a group with the blocks of its children, parameters and collections.</summary>
		internal static void Free(void* group)
		{
			HostSettings settings = Values(group);
			if (settings != null)
				foreach (object value in settings.Values.Values)
					if (value is IntPtr)
						FreeBlock((void*)(IntPtr)value);
			Host.Free(group);
		}

		static void FreeBlock(void* block)
		{
			HostSettingsCollection collection = Host.Data<HostSettingsCollection>(block);
			if (collection != null)
				foreach (IntPtr item in collection.Items)
					Free((void*)item);
			if (Values(block) != null)
				Free(block);
			else
				Host.Free(block);
		}

		/// <summary>Copies every value of source into destination: child groups, parameters and collections by value.</summary>
		internal static void Assign(void* destination, void* source)
		{
			if (destination == source)
				return;
			HostSettings to = Values(destination), from = Values(source);
			foreach (KeyValuePair<string, object> pair in from.Values)
			{
				if (!(pair.Value is IntPtr))
				{
					to.Values[pair.Key] = pair.Value;
					continue;
				}
				void* block = (void*)(IntPtr)pair.Value;
				if (Values(block) != null)
					Assign(GetChild((SettingsGroup*)destination, pair.Key), block);
				else if (Host.Data<HostParameter>(block) != null)
					Host.Data<HostParameter>(GetParameter((SettingsGroup*)destination, pair.Key)).Value = Host.Data<HostParameter>(block).Value;
				else
				{
					List<IntPtr> items = Host.Data<HostSettingsCollection>(GetCollection((SettingsGroup*)destination, pair.Key, Host.Data<HostSettingsCollection>(block).ItemType)).Items;
					foreach (IntPtr item in items)
						Free((void*)item);
					items.Clear();
					foreach (IntPtr item in Host.Data<HostSettingsCollection>(block).Items)
					{
						SettingsGroup* copy = Create();
						Assign(copy, (void*)item);
						items.Add((IntPtr)copy);
					}
				}
			}
		}

		/// <summary>Two groups are equal when they hold the same plain values and equal parameters, children and collections.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool EqualsOptions(SettingsGroup_wrap* first, SettingsGroup_wrap* second)
		{
			return BlockEquals((IntPtr)first, (IntPtr)second);
		}

		static bool BlockEquals(IntPtr first, IntPtr second)
		{
			if (first == second)
				return true;
			HostParameter p1 = Host.Data<HostParameter>((void*)first), p2 = Host.Data<HostParameter>((void*)second);
			if (p1 != null || p2 != null)
				return p1 != null && p2 != null && Equals(p1.Value, p2.Value);
			HostSettingsCollection c1 = Host.Data<HostSettingsCollection>((void*)first), c2 = Host.Data<HostSettingsCollection>((void*)second);
			if (c1 != null || c2 != null)
			{
				if (c1 == null || c2 == null || c1.Items.Count != c2.Items.Count)
					return false;
				for (int i = 0; i < c1.Items.Count; i++)
					if (!BlockEquals(c1.Items[i], c2.Items[i]))
						return false;
				return true;
			}
			HostSettings s1 = Values((void*)first), s2 = Values((void*)second);
			if (s1 == null || s2 == null || s1.Values.Count != s2.Values.Count)
				return false;
			foreach (KeyValuePair<string, object> pair in s1.Values)
			{
				object other;
				if (!s2.Values.TryGetValue(pair.Key, out other))
					return false;
				if (pair.Value is IntPtr && other is IntPtr ? !BlockEquals((IntPtr)pair.Value, (IntPtr)other) : !Equals(pair.Value, other))
					return false;
			}
			return true;
		}

		static object ParamValue(void* parameter) { return Host.Data<HostParameter>(parameter).Value; }

		static void SetParamValue(void* parameter, object value) { Host.Data<HostParameter>(parameter).Value = value; }

		internal static int GetIntParamValue(IntParameter* parameter) { return ParamValue(parameter) is int ? (int)ParamValue(parameter) : 0; }

		internal static void SetIntParamValue(IntParameter* parameter, int value) { SetParamValue(parameter, value); }

		internal static double GetDoubleParamValue(DoubleParameter* parameter) { return ParamValue(parameter) is double ? (double)ParamValue(parameter) : 0; }

		internal static void SetDoubleParamValue(DoubleParameter* parameter, double value) { SetParamValue(parameter, value); }

		internal static string GetStringParamValue(StringParameter* parameter) { return ParamValue(parameter) as string ?? ""; }

		internal static void SetStringParamValue(StringParameter* parameter, string value) { SetParamValue(parameter, value); }

		/// <summary>The parameter block is the compound string the host hands out.</summary>
		internal static MM.CompoundString* GetCompStrParamValue(CompoundStringParameter* parameter) { return (MM.CompoundString*)parameter; }

		internal static void SetCompStrParamValue(CompoundStringParameter* parameter, string value) { SetParamValue(parameter, value); }

		/// <summary>The link of a parameter bound to an object: the object's own link if it has one.</summary>
		internal static void* GetFileLinkParamValue(FileLinkParameter* parameter, CTFObject* obj)
		{
			Dictionary<IntPtr, IntPtr> links = ParamValue(parameter) as Dictionary<IntPtr, IntPtr>;
			IntPtr link;
			return links != null && links.TryGetValue((IntPtr)obj, out link) ? (void*)link : null;
		}

		internal static void* GetFileLinkParamValue2(FileLinkParameter* parameter)
		{
			return Host.Data<HostParameter>(parameter) is HostParameter p && p.Value is IntPtr ? (void*)(IntPtr)p.Value : null;
		}

		internal static void SetFileLinkParamValue(FileLinkParameter* parameter, CTFObject* obj, void* link)
		{
			Dictionary<IntPtr, IntPtr> links = ParamValue(parameter) as Dictionary<IntPtr, IntPtr>;
			if (links == null)
				SetParamValue(parameter, links = new Dictionary<IntPtr, IntPtr>());
			links[(IntPtr)obj] = (IntPtr)link;
		}

		internal static void SetFileLinkParamValue2(FileLinkParameter* parameter, void* link) { SetParamValue(parameter, (IntPtr)link); }

		/// <summary>Recomputing the font's sizes is the kernel's work: the stand-in keeps the values given.</summary>
		internal static void UpdateFontSize(Font* font) { }

		/// <summary>Drawing a font preview is the kernel's work: the stand-in gives no bitmap.</summary>
		internal static long CreateFontPreview(Font* font) { return 0; }

		internal static void DeleteObject(long bitmap) { }

		static List<IntPtr> Items(Collection* collection) { return Host.Data<HostSettingsCollection>(collection).Items; }

		internal static int CollectionCount(Collection* collection) { return Items(collection).Count; }

		internal static SettingsGroup* CollectionGetAt(Collection* collection, int index) { return (SettingsGroup*)Items(collection)[index]; }

		internal static SettingsGroup* CollectionAdd(Collection* collection)
		{
			SettingsGroup* group = Create();
			Items(collection).Add((IntPtr)group);
			return group;
		}

		internal static void CollectionRemove(Collection* collection, int index)
		{
			Free((void*)Items(collection)[index]);
			Items(collection).RemoveAt(index);
		}

		internal static void CollectionClear(Collection* collection)
		{
			foreach (IntPtr item in Items(collection))
				Free((void*)item);
			Items(collection).Clear();
		}

		/// <summary>Moves the item one place up; false when it is already first.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool CollectionUp(Collection* collection, int index)
		{
			List<IntPtr> items = Items(collection);
			if (index <= 0 || index >= items.Count)
				return false;
			IntPtr item = items[index];
			items[index] = items[index - 1];
			items[index - 1] = item;
			return true;
		}

		/// <summary>Moves the item one place down; false when it is already last.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool CollectionDown(Collection* collection, int index)
		{
			List<IntPtr> items = Items(collection);
			if (index < 0 || index >= items.Count - 1)
				return false;
			IntPtr item = items[index];
			items[index] = items[index + 1];
			items[index + 1] = item;
			return true;
		}
	}
}

internal static unsafe partial class NativeMethods
{
	static void* s_settings;

	/// <summary>The application's settings: one group kept for the whole process.</summary>
	internal static void* GetSettings()
	{
		if (s_settings == null)
			s_settings = SelroLia.NativeSettings.Create();
		return s_settings;
	}
}

internal static unsafe partial class WrapUtils
{
	internal static string ToString(MM.CompoundString* str)
	{
		HostParameter parameter = Host.Data<HostParameter>(str);
		return parameter == null ? null : parameter.Value as string ?? "";
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The settings of a page: one group per page, made on first request and kept in the page's values.</summary>
	internal static void* mfx(void* page)
	{
		IntPtr properties = Host.Obj(page).Get("Settings", IntPtr.Zero);
		if (properties == IntPtr.Zero)
			Host.Obj(page).Values["Settings"] = properties = (IntPtr)SelroLia.NativeSettings.Create();
		return (void*)properties;
	}
}
