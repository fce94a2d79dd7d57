// Stand-in for the maker's types-editor library (namespace TFTypesEditor, not served here), written from its callers in
// SelroLia.CAD.Presentation's structure-element handlers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using TFTypesEditor.ViewModel;

namespace TFTypesEditor
{
	/// <summary>
	/// A model type of parameter values, as TFModelTypesDescriptors.xml describes it. Editor names
	/// how a value is chosen: "File" (a file dialog with Filter) or "Material" (the material list,
	/// Parameter naming its select mode); any other value is typed in.
	/// </summary>
	public class ModelType
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Caption { get; set; }

		[XmlAttribute]
		public string Editor { get; set; }

		[XmlAttribute]
		public string Filter { get; set; }

		[XmlAttribute]
		public string Parameter { get; set; }
	}

	[XmlRoot("ModelTypes")]
	public class ModelTypes
	{
		[XmlElement("ModelType")]
		public List<ModelType> Items { get; set; } = new List<ModelType>();

		/// <summary>
		/// Adds a view model of each type to the editor options.
		/// </summary>
		public void RegisterVMs()
		{
			foreach (ModelType type in Items)
				EditorOptionsVM.Instance.RegisterModelType(new ModelTypeVM(type));
		}
	}

	public static class ModelTypesLoader
	{
		/// <summary>
		/// Null when the file is missing or holds no model types.
		/// </summary>
		public static ModelTypes LoadModelTypesFromFile(string path)
		{
			if (!File.Exists(path))
				return null;
			try
			{
				using (var stream = File.OpenRead(path))
					return (ModelTypes)new XmlSerializer(typeof(ModelTypes)).Deserialize(stream);
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// What the file dialog of a File value is opened with.
	/// </summary>
	public class SelectFileContext
	{
		public string Name { get; set; }

		/// <summary>Dialog filter: "Description|*.ext;*.ext2|...".</summary>
		public string Filter { get; set; }

		/// <summary>The extensions the filter names, without "*.".</summary>
		public IEnumerable<string> Extensions
		{
			get
			{
				return (Filter ?? String.Empty).Split('|').Where((s, i) => i % 2 == 1)
					.SelectMany(p => p.Split(';')).Select(p => p.Trim().TrimStart('*', '.')).Where(p => p.Length > 0).Distinct();
			}
		}
	}

	/// <summary>
	/// What the material list of a Material value is opened with; Material is the chosen one
	/// after a selection.
	/// </summary>
	public class SelectMaterialContext
	{
		public System.Drawing.Rectangle ControlRectangle { get; set; }

		public string Material { get; set; }

		public IntPtr WndHandle { get; set; }

		public string Parameter { get; set; }
	}

	/// <summary>
	/// Turns file paths the editor keeps (short, library-relative) into full ones and back.
	/// </summary>
	public interface IFilePathResolver
	{
		string GetFullPath(string path);

		string GetShortPath(string path);
	}
}
