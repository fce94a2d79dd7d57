using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Base of every settings group: a wrapper over a native options block. The child groups, parameters and
	/// collections of a group are taken from the native block by the name of the property that holds them.
	/// </summary>
	public abstract class SettingsGroup : IDisposable
	{
		private unsafe NativeSettings.SettingsGroup* m_options;
		private bool m_isOwned;
		private OptionsContext m_context;

		/// <summary>
		/// Wraps a native options block.
		/// </summary>
		/// <param name="nativeOptionsPointer">Pointer to native options structure. May be <see cref="IntPtr.Zero"/>.</param>
		/// <param name="isOwned">If <see langword="true"/> then options structure in unmanaged memory will be deallocated on finalization.</param>
		protected unsafe SettingsGroup(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)
		{
			m_options = (NativeSettings.SettingsGroup*)nativeOptionsPointer.ToPointer();
			m_isOwned = isOwned;
		}

		/// <summary>
		/// Creates a new native options block with its default values.
		/// </summary>
		protected unsafe SettingsGroup([MarshalAs(UnmanagedType.U1)] bool isOwned)
		{
			m_options = NativeSettings.Create();
			m_isOwned = isOwned;
			Init();
		}

		~SettingsGroup()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_isOwned && m_options != null)
				NativeSettings.Free(m_options);
			m_options = null;
		}

		/// <summary>
		/// Context of the options: the document and the object they belong to.
		/// </summary>
		public OptionsContext Context
		{
			get { return m_context; }
		}

		/// <summary>
		/// Sets the context on these options and on all their child groups and collections.
		/// </summary>
		public void SetContextToOptions(OptionsContext context)
		{
			m_context = context;
			if (context != null && context.Options == null)
				context.Options = this;
			foreach (FieldInfo field in Members())
			{
				object member = field.GetValue(this);
				if (member is SettingsGroup group)
					group.SetContextToOptions(context);
				else if (member is Collection collection)
					foreach (SettingsGroup item in collection)
						item.SetContextToOptions(context);
			}
		}

		/// <summary>
		/// Copies the values of source when it is exactly of the same type.
		/// </summary>
		public abstract void AssignBaseOptions(SettingsGroup source);

		internal unsafe NativeSettings.SettingsGroup* GetNativeSettings([MarshalAs(UnmanagedType.U1)] bool forSet)
		{
			NativeSettings.SettingsGroup* result = m_options;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The native options as the group's own native type; throws when the options are disposed.
		/// </summary>
		internal unsafe T* GetCastedOptionsWithException<T>([MarshalAs(UnmanagedType.U1)] bool writable = true) where T : unmanaged
		{
			NativeSettings.SettingsGroup* options = GetNativeSettings(writable);
			if (options == null)
				throw new ObjectDisposedException(GetType().FullName);
			return (T*)options;
		}

		/// <summary>
		/// Builds the child groups, parameters and collections from the native options.
		/// </summary>
		internal void Init()
		{
			ApplyToObjectParams();
			RefillCollections();
		}

		/// <summary>
		/// Binds every parameter field (_Name or m_Name) to the native parameter of that name.
		/// </summary>
		internal unsafe void ApplyToObjectParams()
		{
			NativeSettings.SettingsGroup* options = GetCastedOptionsWithException<NativeSettings.SettingsGroup>(false);
			foreach (FieldInfo field in Members())
				if (typeof(BaseParameter).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
				{
					IntPtr parameter = (IntPtr)NativeSettings.GetParameter(options, MemberName(field));
					field.SetValue(this, Activator.CreateInstance(field.FieldType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { this, parameter }, null));
				}
		}

		/// <summary>
		/// Rebuilds the child groups and collections from the native options, keeping the context.
		/// </summary>
		internal unsafe void RefillCollections()
		{
			NativeSettings.SettingsGroup* options = GetCastedOptionsWithException<NativeSettings.SettingsGroup>(false);
			foreach (FieldInfo field in Members())
			{
				string name = MemberName(field);
				if (typeof(SettingsGroup).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
				{
					IntPtr child = (IntPtr)NativeSettings.GetChild(options, name);
					var group = (SettingsGroup)Activator.CreateInstance(field.FieldType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { child, false }, null);
					group.SetContextToOptions(m_context);
					field.SetValue(this, group);
				}
				else if (field.FieldType == typeof(Collection))
				{
					var info = AttributePropertyManager.GetAttribute<CustomCollectionInfoAttribute>(GetType(), name);
					IntPtr collection = (IntPtr)NativeSettings.GetCollection(options, name, info != null ? info.Type : null);
					field.SetValue(this, new Collection(collection));
				}
			}
		}

		/// <summary>
		/// The value kept in the native options under name; the type's default when none is kept.
		/// </summary>
		internal unsafe T GetValue<T>(string name)
		{
			object value = NativeSettings.GetValue(GetCastedOptionsWithException<NativeSettings.SettingsGroup>(false), name);
			GC.KeepAlive(this);
			return value is T ? (T)value : default(T);
		}

		/// <summary>
		/// Keeps value in the native options under name.
		/// </summary>
		internal unsafe void SetValue<T>(string name, [MarshalAs(UnmanagedType.U1)] bool updateAll, T value)
		{
			NativeSettings.SetValue(GetCastedOptionsWithException<NativeSettings.SettingsGroup>(true), name, value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fields of this group's own classes that hold its child groups, parameters and collections.
		/// </summary>
		private IEnumerable<FieldInfo> Members()
		{
			for (Type type = GetType(); type != typeof(SettingsGroup); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(SettingsGroup).IsAssignableFrom(field.FieldType) || typeof(BaseParameter).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(Collection))
						yield return field;
		}

		/// <summary>
		/// The property name a backing field stands for: m_Zones, _Precision and &lt;View3D&gt;k__BackingField give
		/// Zones, Precision and View3D.
		/// </summary>
		private static string MemberName(FieldInfo field)
		{
			string name = field.Name;
			if (name.StartsWith("<"))
				return name.Substring(1, name.IndexOf('>') - 1);
			if (name.StartsWith("m_"))
				return name.Substring(2);
			return name.TrimStart('_');
		}
	}
}
