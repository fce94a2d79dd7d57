/*
 * Keeps extra attributes per type and per property name in two static maps and feeds them into
 * TypeDescriptor. The first registration for a type installs a Provider that wraps the type's
 * current provider. Its Descriptor then merges the registered class attributes into GetAttributes
 * and rebuilds each property descriptor with the registered property attributes. Property lookups
 * walk the base types, but class lookups do not. One lock on s_properties guards both maps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Keeps the property-grid attributes that the settings groups register by property name and shows them
	/// through <see cref="TypeDescriptor"/>, as if they were declared on the properties and classes themselves.
	/// </summary>
	public static class AttributePropertyManager
	{
		/// <summary>
		/// Maps a type to property names to attributes. A type's presence here also marks that its
		/// Provider is already installed.
		/// </summary>
		private static readonly Dictionary<Type, Dictionary<string, Attribute[]>> s_properties = new Dictionary<Type, Dictionary<string, Attribute[]>>();
		private static readonly Dictionary<Type, Attribute[]> s_classes = new Dictionary<Type, Attribute[]>();

		/// <summary>
		/// Registers the attributes of the property propertyName of type.
		/// </summary>
		public static void AddAttributes(Type type, string propertyName, Attribute[] attributes)
		{
			lock (s_properties)
			{
				Dictionary<string, Attribute[]> properties;
				if (!s_properties.TryGetValue(type, out properties))
				{
					s_properties[type] = properties = new Dictionary<string, Attribute[]>();
					Provide(type);
				}
				Attribute[] known;
				// A second registration for the same property appends: [A] followed by [B] gives
				// [A, B], so duplicates are kept, not replaced.
				properties[propertyName] = properties.TryGetValue(propertyName, out known) ? known.Concat(attributes).ToArray() : attributes;
			}
		}

		/// <summary>
		/// Registers the attributes of type itself.
		/// </summary>
		public static void AddClassAttributes(Type type, params Attribute[] attributes)
		{
			lock (s_properties)
			{
				// This checks s_properties, not s_classes, so the provider is installed once
				// whichever Add method runs first for the type.
				if (!s_properties.ContainsKey(type))
				{
					s_properties[type] = new Dictionary<string, Attribute[]>();
					Provide(type);
				}
				Attribute[] known;
				s_classes[type] = s_classes.TryGetValue(type, out known) ? known.Concat(attributes).ToArray() : attributes;
			}
		}

		/// <summary>
		/// The first registered attribute of type T of the property, or null.
		/// </summary>
		internal static T GetAttribute<T>(Type type, string propertyName) where T : Attribute
		{
			return GetAttributes(type, propertyName).OfType<T>().FirstOrDefault();
		}

		internal static Attribute[] GetAttributes(Type type, string propertyName)
		{
			lock (s_properties)
			{
				Dictionary<string, Attribute[]> properties;
				Attribute[] attributes;
				// Walks from the type up its base chain, and the first type that holds an entry
				// for the name wins. A derived registration therefore hides the base's whole array
				// rather than merging with it.
				for (; type != null; type = type.BaseType)
					if (s_properties.TryGetValue(type, out properties) && properties.TryGetValue(propertyName, out attributes))
						return attributes;
				return new Attribute[0];
			}
		}

		internal static Attribute[] GetClassAttributes(Type type)
		{
			lock (s_properties)
			{
				Attribute[] attributes;
				// Unlike GetAttributes, this looks at the exact type only, so class attributes
				// registered on a base type are not returned for a derived type.
				return s_classes.TryGetValue(type, out attributes) ? attributes : new Attribute[0];
			}
		}

		private static void Provide(Type type)
		{
			// The type's current provider becomes the parent, so the default description still
			// comes from it and Provider only adds on top.
			TypeDescriptor.AddProvider(new Provider(TypeDescriptor.GetProvider(type)), type);
		}

		/// <summary>
		/// Adds the registered attributes to what the default description of a type gives.
		/// </summary>
		private sealed class Provider : TypeDescriptionProvider
		{
			public Provider(TypeDescriptionProvider parent)
				: base(parent)
			{
			}

			public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
			{
				return new Descriptor(base.GetTypeDescriptor(objectType, instance), objectType);
			}
		}

		private sealed class Descriptor : CustomTypeDescriptor
		{
			private readonly Type m_type;

			public Descriptor(ICustomTypeDescriptor parent, Type type)
				: base(parent)
			{
				m_type = type;
			}

			public override AttributeCollection GetAttributes()
			{
				return AttributeCollection.FromExisting(base.GetAttributes(), GetClassAttributes(m_type));
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return Extend(base.GetProperties());
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				if (attributes == null)
					return GetProperties();
				// A property is kept only if its extended attributes contain each requested
				// attribute; an empty filter array lets every property pass.
				var matching = Extend(base.GetProperties()).Cast<PropertyDescriptor>().Where(p => attributes.All(a => p.Attributes.Contains(a)));
				return new PropertyDescriptorCollection(matching.ToArray(), true);
			}

			private PropertyDescriptorCollection Extend(PropertyDescriptorCollection properties)
			{
				var result = new List<PropertyDescriptor>();
				foreach (PropertyDescriptor property in properties)
				{
					Attribute[] attributes = AttributePropertyManager.GetAttributes(m_type, property.Name);
					// CreateProperty copies the descriptor with the extra attributes added.
					// Properties with nothing registered are reused as they are.
					result.Add(attributes.Length == 0 ? property : TypeDescriptor.CreateProperty(property.ComponentType, property, attributes));
				}
				return new PropertyDescriptorCollection(result.ToArray(), true);
			}
		}
	}
}
