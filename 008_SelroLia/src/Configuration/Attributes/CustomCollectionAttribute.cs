/*
 * Carries, for a property, up to three sources of name-to-value choices: a fixed dictionary, a
 * loader that takes no arguments, and a loader that takes a Document. Each starts null and can be
 * set only through its property. Nothing here chooses among them or calls the loaders.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	using System.Collections.Generic;
	using SelroLia.Model;

	/// <summary>
	/// Аттрибут выпадаюего списка
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomCollectionAttribute : Attribute
	{
		public CustomCollectionAttribute()
		{

		}

		Dictionary<string, object> _collection;
		public Dictionary<string, object> Collection
		{
			set
			{
				_collection = value;
			}
			get
			{
				return _collection;
			}
		}

		Func<Dictionary<string, object>> collectionLoader;

		Func<Document, Dictionary<string, object>> collectionDocLoader;

		public Func<Dictionary<string, object>> CollectionGetter
		{
			set
			{
				collectionLoader = value;
			}
			get
			{
				return collectionLoader;
			}
		}
		public Func<Document, Dictionary<string, object>> CollectionDocGetter
		{
			set
			{
				collectionDocLoader = value;
			}
			get
			{
				return collectionDocLoader;
			}
		}
	}
}
