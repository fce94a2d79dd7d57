using System;
using System.Collections.Generic;
using SelroLia.Model;

namespace SelroLia.Configuration
{
	/// <summary>
	/// What a set of options belongs to: a document and, for object or page options, the object.
	/// </summary>
	public class OptionsContext
	{
		private static readonly List<WeakReference> s_contexts = new List<WeakReference>();

		private readonly Document m_document;
		private readonly ModelObject m_object;

		public OptionsContext(Document document, ModelObject obj)
		{
			m_document = document;
			m_object = obj;
			lock (s_contexts)
			{
				s_contexts.RemoveAll(r => !r.IsAlive);
				s_contexts.Add(new WeakReference(this));
			}
		}

		public Document Document
		{
			get { return m_document; }
		}

		public ModelObject Object
		{
			get { return m_object; }
		}

		/// <summary>
		/// The object whose options are being edited.
		/// </summary>
		public ModelObject ObjectInEdit
		{
			get { return m_object; }
		}

		/// <summary>
		/// The top options group this context was first set on.
		/// </summary>
		internal SettingsGroup Options { get; set; }

		/// <summary>
		/// The options being edited for page: those of a live context of that page, or null when the page's
		/// options are not in edit.
		/// </summary>
		public SettingsGroup FindInAllSettingsInEdit(Page page)
		{
			lock (s_contexts)
				foreach (WeakReference reference in s_contexts)
				{
					var context = reference.Target as OptionsContext;
					if (context != null && context.m_object != null && context.Options != null && context.m_object.HandleForGet == page.HandleForGet)
						return context.Options;
				}
			return null;
		}
	}
}
