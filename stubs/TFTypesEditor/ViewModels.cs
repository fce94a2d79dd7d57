// Stand-in for the maker's types-editor library (namespace TFTypesEditor, not served here), written from its callers in
// SelroLia.CAD.Presentation's structure-element handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Xml;
using System.Xml.Linq;

using TFTypesEditor.Types;

namespace TFTypesEditor.ViewModel
{
	public abstract class NotifyVM : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}

	/// <summary>
	/// Options the editor windows share: culture, model types, units and the host's callbacks.
	/// </summary>
	public class EditorOptionsVM
	{
		public static EditorOptionsVM Instance { get; } = new EditorOptionsVM();

		private readonly ObservableCollection<ModelTypeVM> _modelTypes = new ObservableCollection<ModelTypeVM>();

		public CultureInfo Culture { get; set; } = CultureInfo.CurrentUICulture;

		public IEnumerable ModelTypes { get { return _modelTypes; } }

		public UnitsVM Units { get; set; } = new UnitsVM();

		public Func<SelectFileContext, string> SelectFileCallback { get; set; }

		public Func<SelectMaterialContext, bool> SelectMaterialCallback { get; set; }

		public IFilePathResolver FilePathResolver { get; set; }

		internal void RegisterModelType(ModelTypeVM type)
		{
			_modelTypes.Add(type);
		}

		internal ModelTypeVM FindModelType(string name)
		{
			return _modelTypes.FirstOrDefault(t => t.Name == name);
		}
	}

	public class ModelTypeVM
	{
		public ModelTypeVM(ModelType type)
		{
			Content = type;
		}

		public ModelType Content { get; }

		public string Name { get { return Content.Name; } }

		public string Caption { get { return Content.Caption ?? Content.Name; } }

		/// <summary>
		/// Lets the user choose a value with the callback the type's editor names; null when
		/// nothing was chosen.
		/// </summary>
		public string SelectValue(string value, FrameworkElement control)
		{
			EditorOptionsVM options = EditorOptionsVM.Instance;
			if (Content.Editor == "File" && options.SelectFileCallback != null)
			{
				string path = options.SelectFileCallback(new SelectFileContext { Name = Caption, Filter = Content.Filter });
				return path != null && options.FilePathResolver != null ? options.FilePathResolver.GetShortPath(path) : path;
			}
			if (Content.Editor == "Material" && options.SelectMaterialCallback != null)
			{
				Point origin = control.PointToScreen(new Point());
				var ctx = new SelectMaterialContext
				{
					ControlRectangle = new System.Drawing.Rectangle((int)origin.X, (int)origin.Y, (int)control.ActualWidth, (int)control.ActualHeight),
					Material = value,
					WndHandle = new WindowInteropHelper(Window.GetWindow(control)).Handle,
					Parameter = Content.Parameter
				};
				return options.SelectMaterialCallback(ctx) ? ctx.Material : null;
			}
			return null;
		}
	}

	public class UnitTypeVM
	{
		public string Name { get; set; }

		public List<string> Units { get; } = new List<string>();
	}

	/// <summary>
	/// Units by kind, as TFUnits.xml lists them: &lt;Units&gt;&lt;UnitType Name="..."&gt;&lt;Unit Name="..."/&gt;...
	/// </summary>
	public class UnitsVM
	{
		public ObservableCollection<UnitTypeVM> Types { get; } = new ObservableCollection<UnitTypeVM>();

		public IEnumerable<string> AllUnits { get { return Types.SelectMany(t => t.Units).Distinct(); } }

		/// <summary>
		/// Null when the file is missing or is no XML.
		/// </summary>
		public static UnitsVM LoadFromFile(string path)
		{
			if (!File.Exists(path))
				return null;
			XDocument document;
			try
			{
				document = XDocument.Load(path);
			}
			catch (XmlException)
			{
				return null;
			}
			var units = new UnitsVM();
			foreach (XElement type in document.Root.Elements("UnitType"))
			{
				var typeVM = new UnitTypeVM { Name = (string)type.Attribute("Name") };
				typeVM.Units.AddRange(type.Elements("Unit").Select(u => (string)u.Attribute("Name")));
				units.Types.Add(typeVM);
			}
			return units;
		}
	}

	public class ParameterVM : NotifyVM
	{
		public ParameterVM(Parameter parameter)
		{
			Parameter = parameter;
		}

		public Parameter Parameter { get; }

		public string Name
		{
			get { return Parameter.Name; }
			set { Parameter.Name = value; OnPropertyChanged(); }
		}

		public bool Optional
		{
			get { return Parameter.Optional; }
			set { Parameter.Optional = value; OnPropertyChanged(); }
		}

		public string ModelType
		{
			get { return Parameter.ModelType; }
			set { Parameter.ModelType = value; OnPropertyChanged(); }
		}

		public string Unit
		{
			get { return Parameter.Unit; }
			set { Parameter.Unit = value; OnPropertyChanged(); }
		}

		public string Value
		{
			get { return Parameter.Value; }
			set { Parameter.Value = value; OnPropertyChanged(); }
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class TypeVM : NotifyVM
	{
		public TypeVM(ElementType type)
		{
			Content = type;
			Parameters = new ObservableCollection<ParameterVM>(type.Parameters.Select(p => new ParameterVM(p)));
		}

		public ElementType Content { get; }

		public ObservableCollection<ParameterVM> Parameters { get; }

		public string Name
		{
			get { return Content.Name; }
			set { Content.Name = value; OnPropertyChanged(); }
		}

		public ParameterVM AddParameter()
		{
			var parameter = new ParameterVM(new Parameter { Name = "Parameter" + (Parameters.Count + 1) });
			Content.Parameters.Add(parameter.Parameter);
			Parameters.Add(parameter);
			return parameter;
		}

		public void RemoveParameter(ParameterVM parameter)
		{
			Content.Parameters.Remove(parameter.Parameter);
			Parameters.Remove(parameter);
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// A value of a prototype for one parameter of its type.
	/// </summary>
	public class InstanceValueVM
	{
		private readonly Instance _instance;

		public InstanceValueVM(Instance instance, ParameterVM parameter)
		{
			_instance = instance;
			Parameter = parameter;
		}

		public ParameterVM Parameter { get; }

		public string Value
		{
			get
			{
				ParameterValue value = Find();
				return value != null ? value.Text : null;
			}
			set
			{
				_instance.Values.RemoveAll(v => v.ParameterUID == Parameter.Parameter.UIDText);
				if (!String.IsNullOrEmpty(value))
					_instance.Values.Add(new ParameterValue { ParameterUID = Parameter.Parameter.UIDText, Text = value });
			}
		}

		private ParameterValue Find()
		{
			return _instance.Values.FirstOrDefault(v => v.ParameterUID == Parameter.Parameter.UIDText);
		}
	}

	public class InstanceVM : NotifyVM
	{
		public InstanceVM(Instance instance, TypeVM type)
		{
			Content = instance;
			Type = type;
		}

		public Instance Content { get; }

		public TypeVM Type { get; }

		public string Name
		{
			get { return Content.Name; }
			set { Content.Name = value; OnPropertyChanged(); }
		}

		public IEnumerable<InstanceValueVM> Values { get { return Type.Parameters.Select(p => new InstanceValueVM(Content, p)).ToList(); } }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// A domain (library of types and prototypes) open in the editor.
	/// </summary>
	public class DomainVM : NotifyVM
	{
		private DomainVM(Domain domain, bool readOnly)
		{
			Content = domain;
			IsReadOnly = readOnly;
			Types = new ObservableCollection<TypeVM>(domain.Types.Select(t => new TypeVM(t)));
			Instances = new ObservableCollection<InstanceVM>(domain.Instances.Select(i => new InstanceVM(i, FindType(new UniqueID(i.TypeUID)))).Where(i => i.Type != null));
		}

		public Domain Content { get; }

		public bool IsReadOnly { get; }

		/// <summary>The file the domain was read from.</summary>
		public string OriginalPath { get; private set; }

		public ObservableCollection<TypeVM> Types { get; }

		public ObservableCollection<InstanceVM> Instances { get; }

		public string Name
		{
			get { return Content.Name; }
			set { Content.Name = value; OnPropertyChanged(); }
		}

		public static DomainVM CreateNew(string name)
		{
			return new DomainVM(new Domain { Name = name }, false);
		}

		public static DomainVM LoadFromString(string text, bool readOnly)
		{
			using (XmlReader reader = XmlReader.Create(new StringReader(text)))
				return new DomainVM(BaseObject.DeserializeXml<Domain>(reader), readOnly);
		}

		/// <summary>
		/// Null when the file holds no domain.
		/// </summary>
		public static DomainVM LoadFromFile(string path, bool readOnly)
		{
			try
			{
				DomainVM domain = LoadFromString(File.ReadAllText(path), readOnly);
				domain.OriginalPath = path;
				return domain;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			catch (XmlException)
			{
				return null;
			}
		}

		public string SaveToString()
		{
			var sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb))
				Content.SerializeXml(writer);
			return sb.ToString();
		}

		public TypeVM FindType(UniqueID uid)
		{
			return Types.FirstOrDefault(t => t.Content.UID.Equals(uid));
		}

		public IEnumerable<InstanceVM> InstancesOf(TypeVM type)
		{
			return Instances.Where(i => i.Type == type);
		}

		public TypeVM AddType()
		{
			var type = new TypeVM(new ElementType { Name = "Type" + (Types.Count + 1) });
			Content.Types.Add(type.Content);
			Types.Add(type);
			return type;
		}

		/// <summary>
		/// Removes the type with its prototypes.
		/// </summary>
		public void RemoveType(TypeVM type)
		{
			foreach (InstanceVM instance in InstancesOf(type).ToList())
				RemoveInstance(instance);
			Content.Types.Remove(type.Content);
			Types.Remove(type);
		}

		public InstanceVM AddInstance(TypeVM type)
		{
			var instance = new InstanceVM(new Instance { Name = type.Name + (InstancesOf(type).Count() + 1), TypeUID = type.Content.UIDText }, type);
			Content.Instances.Add(instance.Content);
			Instances.Add(instance);
			return instance;
		}

		public void RemoveInstance(InstanceVM instance)
		{
			Content.Instances.Remove(instance.Content);
			Instances.Remove(instance);
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// An optional parameter being made or edited, with the type of the domain it is given to.
	/// </summary>
	public class CreateOptionalParameterControlVM : NotifyVM
	{
		private TypeVM _typeVM;

		public CreateOptionalParameterControlVM(DomainVM domainVM, UniqueID typeID, Parameter parameter)
		{
			DomainVM = domainVM;
			_typeVM = domainVM.FindType(typeID) ?? domainVM.Types.FirstOrDefault();
			ParameterVM = new ParameterVM(parameter);
		}

		public DomainVM DomainVM { get; }

		public ParameterVM ParameterVM { get; }

		public TypeVM TypeVM
		{
			get { return _typeVM; }
			set { _typeVM = value; OnPropertyChanged(); }
		}
	}
}
