/*
 * Event data for updating a product structure, where handlers read the row descriptor and add
 * ElementInfo entries to AppAddedElements. Each ElementInfo names an element by ID string, links
 * it to parents, children and connected model objects, and carries Guid-keyed values and string
 * attributes. ValueInfo pairs a value with an optional unit. IsValid reports whether an element
 * has a usable ID and at least one connected object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Units;

namespace SelroLia
{
	public class ProductStructureUpdatingEventArgs : ObjectEventArgs
	{
		internal RowDescriptorInfo _rowDescriptor;
		internal List<ElementInfo> _elems = new List<ElementInfo>();

		internal ProductStructureUpdatingEventArgs(Document document, ModelObject @object)
			: base(document, @object)
		{ }
		
		public ProductStructure ProductStructure
		{
			get
			{
				// The cast throws InvalidCastException if the event's object is not a
				// ProductStructure.
				return (ProductStructure)Object;
			}
		}

		public RowDescriptorInfo RowDescriptor
		{
			get
			{
				return _rowDescriptor;
			}
		}

		public List<ElementInfo> AppAddedElements
		{
			get
			{
				// Returns the live list, so handlers add their elements to it directly.
				return _elems;
			}
		}

		public class ValueInfo
		{
			private object _value;
			private Unit _unit;

			/// <summary>
			/// Lets any value or string be assigned where a ValueInfo is expected; the unit then stays
			/// null (C# allows no conversion from object itself).
			/// </summary>
			public static implicit operator ValueInfo(ValueType val)
			{
				return new ValueInfo(val);
			}

			public static implicit operator ValueInfo(string val)
			{
				return new ValueInfo(val);
			}

			public ValueInfo(object value, Unit unit)
			{
				_value = value;
				_unit = unit;
			}

			public ValueInfo(object value)
			{
				// Unit stays null with this constructor and with both implicit conversions.
				_value = value;
			}

			public object Value
			{
				get
				{
					return _value;
				}
				set
				{
					_value = value;
				}
			}

			public Unit Unit
			{
				get
				{
					return _unit;
				}
				set
				{
					_unit = value;
				}
			}
		}

		public class ElementInfo
		{
			private string _idString;
			private string _parentIdString;
			private ObjectId _parentElement;
			private IDictionary<Guid, ValueInfo> _values;
			private IDictionary<string, string> _attributes;
			private ISet<ObjectId> _connectedModelObjects;
			private ICollection<ObjectId> _childrenElements;
			internal static string _defaultParentId;

			public ElementInfo(string idString)
			{
				_idString = idString;
				_values = new Dictionary<Guid, ValueInfo>();
				_attributes = new Dictionary<string, string>();
				// The sorted set keeps connected objects ordered by ObjectId's comparison and
				// drops duplicates.
				_connectedModelObjects = new SortedSet<ObjectId>();
				_childrenElements = new List<ObjectId>();
			}

			public string IdString
			{
				get
				{
					return _idString;
				}
				set
				{
					_idString = value;
				}
			}

			public string ParentIdString
			{
				get
				{
					return _parentIdString;
				}
				set
				{
					_parentIdString = value;
				}
			}

			public ObjectId ParentElement
			{
				get
				{
					return _parentElement;
				}
				set
				{
					_parentElement = value;
				}
			}

			public IDictionary<Guid, ValueInfo> Values
			{
				get
				{
					return _values;
				}
				set
				{
					_values = value;
				}
			}

			public IDictionary<string, string> Attributes
			{
				get
				{
					return _attributes;
				}
				set
				{
					_attributes = value;
				}
			}

			public ISet<ObjectId> ConnectedModelObjects
			{
				get
				{
					return _connectedModelObjects;
				}
				set
				{
					_connectedModelObjects = value;
				}
			}

			public ICollection<ObjectId> ChildrenElements
			{
				get
				{
					return _childrenElements;
				}
				set
				{
					_childrenElements = value;
				}
			}

			public static string DefaultParentId
			{
				get
				{
					// Built on first read and cached in the static field, so later reads return
					// the same instance.
					if (_defaultParentId == null)
						_defaultParentId = new String(new char[] { '<', '-', '1', '-', '>' });

					return _defaultParentId;
				}
			}

			internal bool IsValid
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					// Needs a non-blank ID and at least one connected object. If the set was
					// replaced by null, ?. yields null, the comparison is false, and so is the
					// result. For example, ID "A" with an empty set gives false.
					bool rc = !string.IsNullOrWhiteSpace(_idString) && _connectedModelObjects?.Count > 0;
					GC.KeepAlive(this);

					return rc;
				}
			}

		}

		public class RowDescriptorInfo
		{
			/// <summary>
			/// Only internal code assigns these fields, and the dictionary may be null.
			/// </summary>
			internal Dictionary<string, string> _attributes;
			internal Guid _uid;

			public Guid UID
			{
				get
				{
					return _uid;
				}
			}

			public string GetAttributeValue(string attributeName)
			{
				var attrs = _attributes;
				// Returns null when the dictionary or the name is null or the key is absent, so a
				// stored null and a missing key look the same.
				if (attrs != null && attributeName != null)
				{
					string res = null;
					if (attrs.TryGetValue(attributeName, out res))
					{
						GC.KeepAlive(this);
						return res;
					}
				}

				return null;
			}
		}
	}
}
