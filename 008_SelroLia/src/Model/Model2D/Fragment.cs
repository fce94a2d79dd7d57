using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SelroLia.Drawing;
using SelroLia.Model.Units;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Fragment of the second-degree. Fragment of the first-degree can only contain the full construction.
	/// </summary>
	public unsafe partial class Fragment : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Wraps an existing native fragment; the false flag is passed straight to the base
		/// constructor.
		/// </summary>
		internal Fragment( IntPtr Handle ) :base( Handle, false )
		{
		}
#region internal
		/// <summary>
		/// Allocates a native parameter owner bound to this fragment; each GetVariables overload
		/// makes a fresh one and hands it to the returned collection.
		/// </summary>
		internal static IParameterOwner* CreateFragmentParameterOwner( Fragment owner )
		{
			return (IParameterOwner*)CPP.AllocateAndConstruct<FragmentParameterOwner, Fragment>( owner ).ToPointer();
		}
		#endregion internal
		/// <summary>
		/// The type of the group
		/// </summary>
		public override ObjectType GroupType
		{
			get { return ObjectType.Fragment; }
		}

		/// <summary>
		/// Drawing sheet, on which the object is located
		/// </summary>
		public override SelroLia.Model.Page Page
		{
			get { return base.Page; }
		}

		/// <summary>
		/// Determines whether the fragment is drawn.
		/// </summary>
		public Boolean CanDraw
		{
			get
			{
				// The native flag is negative ("don't draw"), so the property returns its inverse.
				return !repGet->GetStateFlag( FRAGMENT.States
					.FRAGMENT_DONT_DRAW );
			}

			set
			{
				// Writing true clears the "don't draw" flag and writing false sets it.
				repGet->SetStateFlag( FRAGMENT.States
					.FRAGMENT_DONT_DRAW, !value );
			}
		}

		/// <summary>
		/// Opens a document corresponding to fragment.
		/// </summary>
		public Document OpenPart()
		{
			Fragment.OpenPartOptions options;

            // Default shows no dialogs, does not save, shows the document and substitutes
            // geometry, status and variables.
            options = Fragment.OpenPartOptions.Default;

			return OpenPart( options );
		}

		/// <summary>
		/// Getting the initial node of the construction line
		/// </summary>
		public Node StartNode
		{
			get
			{
				// A negative node number means there is no start node, and the property then
				// returns null.
				int nodeNumber = repGet->GetStartNodeNumber();
				// The cast with "as" also gives null when the handle does not resolve to a Node.
				return nodeNumber < 0 ? null : ModelObject.FromHandle( (IntPtr)repGet->GetNode( nodeNumber ) ) as Node;
			}
		}

		/// <summary>
		/// Getting the final node of the construction line 
		/// </summary>
		public Node EndNode
		{
			get
			{
				// Same rule as StartNode: a negative number gives null.
				int nodeNumber = repGet->GetEndNodeNumber();
				return nodeNumber < 0 ? null : ModelObject.FromHandle( (IntPtr)repGet->GetNode( nodeNumber ) ) as Node;
			}
		}

		/// <summary>
		/// Gets variables.
		/// </summary>
		/// <param name="includeInternal">Specifies if the internal variables should be included into returned list.</param>
		/// <param name="includeFixing">Specifies if the fixed variables should be included into returned list.</param>
		/// <returns>List of variables.</returns>
		public ICollection<FragmentVariableValue> GetVariables(Boolean includeInternal, Boolean includeFixing)
		{
			// The collection takes exclusion flags, so each include argument is inverted:
			// includeInternal true passes false.
			return new FragmentVariables(CreateFragmentParameterOwner(this), !includeInternal, !includeFixing);
		}

		/// <summary>
		/// Gets variables.
		/// </summary>
		/// <param name="includeInternal">Specifies if the internal variables should be included into returned list.</param>
		/// <returns>List of variables.</returns>
		public ICollection<FragmentVariableValue> GetVariables(Boolean includeInternal)
		{
			// Fixed variables are always excluded here, the same as GetVariables(includeInternal,
			// false).
			return new FragmentVariables(CreateFragmentParameterOwner(this), !includeInternal, true);
		}

		/// <summary>
		/// Gets variables.
		/// </summary>
		/// <returns>List of variables.</returns>
		public ICollection<FragmentVariableValue> GetVariables()
		{
			// Excludes both internal and fixed variables.
			return new FragmentVariables(CreateFragmentParameterOwner(this), true, true);
		}

		[Obsolete( "This property is obsolete and will be removed. Please use 'GetVariables' method." )]
		public FragmentVariableValues VariableValues
		{
			get
			{
				return new FragmentVariableValues( this );
			}
		}

		/// <summary>
		/// Deep variable of a fragment is a variable of a fragment declared in another fragment or even farther on the tree of fragments.
		/// </summary>
		/// <param name="fragmnetChainIds">The sequence of fragment ids to delivery fragment.</param>
		/// <param name="name">The name of the variable</param>
		/// <returns>The deep variable</returns>
		public DeepFragmentVariableValue GetDeepVariable( IEnumerable<ObjectId> fragmnetChainIds, string name )
		{
			// The chain lists fragment ids from this fragment down to the one that declares the
			// variable; nothing is resolved until the returned value is used.
			return new DeepFragmentVariableValue( this, fragmnetChainIds, name );
		}

		/// <summary>
		/// Gets fragment transformation.
		/// </summary>
		public AffineMap Transformation
		{
			get
			{
				// A new map is filled by the native call on each read, so changing the returned
				// map does not move the fragment.
				AffineMap transformation = new AffineMap();
				repGet->Transformation( transformation.GetNativeMap(), true );
				return transformation;
			}
		}

		public TransformationGroup AdditionalTransformations
		{
			get
			{
				// Each read returns a new wrapper over this fragment.
				return new TransformationGroup( this );
			}
		}

		/// <summary>
		/// Explodes the fragment.
		/// </summary>
		/// <param name="explodeOptions">The options.</param>
		/// <returns><c>true</c> if successfully; <c>false</c> if there is no constructions to move to parent document.</returns>
		public Boolean Explode( FragmentExplodeOptions explodeOptions )
		{
			// Exploding inside an open change block is refused before any native call is made.
			if( this.Document.IsChanging() )
			{
				throw new InvalidOperationException( "Cannot explode fragment from within undo block." );
			}

			// CreateConstructions picks the native path that explodes without associations; both
			// paths pass on Silent and UniteInGroup.
			if( explodeOptions.CreateConstructions )
			{
				return repGet->ExplodeNoAssociations( true, explodeOptions.Silent, explodeOptions.UniteInGroup );
			}
			else
			{
				return repGet->Explode( explodeOptions.Silent, explodeOptions.UniteInGroup );
			}
		}

		/// <summary>
		/// Explodes the fragment.
		/// </summary>
		/// <param name="createConstructions">Enables explosion with constructions</param>
		/// <returns><c>true</c> if successfully; <c>false</c> if there is no constructions to move to parent document.</returns>
		public bool Explode( Boolean createConstructions )
		{
			// All other options keep the defaults of a new struct, so Silent and UniteInGroup are
			// false.
			FragmentExplodeOptions explodeOptions = new FragmentExplodeOptions();
			explodeOptions.CreateConstructions = createConstructions;
			return Explode( explodeOptions );
		}

		/// <summary>
		/// Opens the editing holder document containing current section for this fragment.
		/// </summary>
		/// <returns>The document which is in editing or null if this fragment isn't in active context.</returns>
		public Document EditInContext()
		{
			// The native edit-context document is null when the fragment is not in an active
			// context, and the method then returns null.
			CTfw32Doc* Doc = repGet->GetEditContextDocument();
			if (Doc == null)
			{
				return null;
			}

			return SelroLia.Container.Manager.GetDocument(Doc);
		}

		/// <summary>
		/// Determines whether the 3D model of the fragment should be built during every regen.
		/// </summary>
		public Boolean AlwaysRegenerate3DModel
		{
			get
			{
				return repGet->GetStateFlag( FRAGMENT.States
					.FRAGMENT_3D_MODEL_REGENERATE_ANYWHAY );
			}

			set
			{
                // The getter reads through repGet and the setter writes through repSet.
                repSet->SetStateFlag( FRAGMENT.States
					.FRAGMENT_3D_MODEL_REGENERATE_ANYWHAY, value );
			}
		}

        internal unsafe FRAGMENT* repGet
		{
			get
			{
            return (FRAGMENT*)this.HandleForGet.ToPointer();
			}
		}

		private FRAGMENT* CreateInstance(FileLink link)
		{
          // A null native instance is reported as a missing file.
          FRAGMENT * frag = FRAGMENT.CreateInstance(link.Ref);
			if (frag == null)
			{
				throw new FileNotFoundException();
			}
			return frag;
		}

		#region Public types
		/// <summary>
		/// Options for fragment part opening.
		/// </summary>
		public struct OpenPartOptions
		{
			/// <summary>
			/// If true then do not show any dialog boxes.
			/// </summary>
			public Boolean QuietMode;
			
			/// <summary>
			/// If true then save document even if fragment was taken from file.
			/// </summary>
			public Boolean SaveDocument;
			
			/// <summary>
			/// Do not show document even if fragment was taken from file.
			/// </summary>
			public Boolean DontShowDocument;
			
			/// <summary>
			/// If true and fragment was taken from file then substitute its geometry.
			/// </summary>
			public Boolean SubstituteGeometry;

			/// <summary>
			/// If true and fragment was taken from file then substitute its status (para-/diag-/equi-).
			/// </summary>
			public Boolean SubstituteStatus;

			/// <summary>
			/// If true and fragment was taken from file then substitute its stored variables.
			/// </summary>
			public Boolean SubstituteVariables;

			/// <summary>
			/// Title to use when fragment is taken from file.
			/// If <c>null</c> then fragment file name is used.
			/// </summary>
			public String DocumentTitle;

			/// <summary>
			/// Full path to doc-file to open when fragment is taken from file. 
			/// If <c>null</c> or empty then geometry path is used or temporal path is used if fragment is embedded.
			/// </summary>
			public String DocumentPath;

			/// <summary>
			/// Default options for fragment part opening used by OpenPart() method.
			/// </summary>
			public static Fragment.OpenPartOptions Default
			{
				get
				{
					// Fields not set below keep the struct defaults.
					Fragment.OpenPartOptions options = new Fragment.OpenPartOptions();

					options.QuietMode           = true;
					options.SaveDocument        = false;
					options.DontShowDocument    = false;
					options.SubstituteGeometry  = true;
					options.SubstituteStatus    = true;
					options.SubstituteVariables = true;

					// Null title means the fragment file name is used, and null path means the
					// geometry path, or a temporary path for an embedded fragment.
					options.DocumentTitle       = null;
					options.DocumentPath        = null;

					return options;
				}
			}
		}
		#region UserData classes
		/// <summary>
		/// Information about user data in Fragment 2D file.
		/// </summary>
		public class FileUserData
		{
			private IEnumerable<FileUserData> m_Children;
			private IEnumerable<RecordUserData> m_Records;
			private IEnumerable<ProductStructureData> m_ProdStructs;
			private IEnumerable<VariablesData> m_Variables;
			private String m_Path;
			private ObjectId m_FragmentId;
			private ObjectId m_Fragment3dId;
			private UInt32 m_Quantity;
			private Boolean m_NeverIncludeInBom;
			/// <summary>
			/// Stores the given sequences as they are, without copying them, so callers see the
			/// same enumerables.
			/// </summary>
			internal FileUserData( String path, ObjectId fragmentId, ObjectId fragment3dId, IEnumerable<FileUserData> children, IEnumerable<RecordUserData> records, IEnumerable<ProductStructureData> prodStructs, IEnumerable<VariablesData> variables, UInt32 quantity, Boolean neverIncludeInBom )
			{
				m_Path = path;
				m_FragmentId = fragmentId;
				m_Fragment3dId = fragment3dId;
				m_Children = children;
				m_Records = records;
				m_ProdStructs = prodStructs;
				m_Quantity = quantity;
				m_NeverIncludeInBom = neverIncludeInBom;
				m_Variables = variables;
			}
			/// <summary>
			/// Path to the fragment file.
			/// </summary>
			public String Path
			{
				get
				{
					return m_Path;
				}
			}
			/// <summary>
			/// Identifier of the 2D fragment.
			/// </summary>
			public ObjectId FragmentId
			{
				get
				{
					return m_FragmentId;
				}
			}
			/// <summary>
			/// Identifier of the 3D fragment.
			/// </summary>
			public ObjectId Fragment3dId
			{
				get
				{
					return m_Fragment3dId;
				}
			}
			/// <summary>
			/// User data of nested fragments.
			/// </summary>
			public IEnumerable<FileUserData> Children
			{
				get
				{
					return m_Children;
				}
			}
			/// <summary>
			/// Records of the fragment.
			/// </summary>
			[Obsolete( "The property is obsolete. Content is formed by conversion from product structure. Use ProductStructures property instead." )]
			public IEnumerable<RecordUserData> Records
			{
				get
				{
					return m_Records;
				}
			}
			/// <summary>
			/// Product structures of the fragment.
			/// </summary>
			public IEnumerable<ProductStructureData> ProductStructures
			{
				get
				{
					return m_ProdStructs;
				}
			}
			/// <summary>
			/// Variables of the fragment.
			/// </summary>
			public IEnumerable<VariablesData> Variables
			{
				get
				{
					return m_Variables;
				}
			}
			/// <summary>
			/// Quantity.
			/// </summary>
			public UInt32 Quantity
			{
				get
				{
					return m_Quantity;
				}
			}
			/// <summary>
			/// Whether the fragment is never included in the bill of materials.
			/// </summary>
			public Boolean NeverIncludeInBom
			{
				get
				{
					return m_NeverIncludeInBom;
				}
			}
			/// <summary>
			/// Information about records in oath assembly, fragment or fragment in fragment.
			/// </summary>
			[Obsolete( "The class is obsolete. Content is formed by conversion from product structure. Use ProductStructureData class instead." )]
			public class RecordUserData
			{
				private IEnumerable<UserData> m_UserDates;
				private String m_Group;
				private String m_Name;
				private String m_Denotation;
				private String m_Materail1;
				private String m_Massa;
				private String m_Price;
				private String m_Remarks;
				private String m_Format;
				private String m_Zone;
				private String m_CageCode;
				private String m_Materail2;
				private String m_Materail3;
				private String m_Amount;
				/// <summary>
				/// Each field holds a property value as text, including mass, price and amount.
				/// </summary>
				internal RecordUserData( IEnumerable<UserData> userdates, String group, String name, String denotation, String materail1, String massa, String price, String remarks, String format, String zone, String cageCode, String materail2, String materail3, String amount )
				{
					m_UserDates = userdates;
					m_Group = group;
					m_Name = name;
					m_Denotation = denotation;
					m_Materail1 = materail1;
					m_Massa = massa;
					m_Price = price;
					m_Remarks = remarks;
					m_Format = format;
					m_Zone = zone;
					m_CageCode = cageCode;
					m_Materail2 = materail2;
					m_Materail3 = materail3;
					m_Amount = amount;
				}
				/// <summary>
				/// Special user data.
				/// </summary>
				public IEnumerable<UserData> UserDates
				{
					get
					{
						return m_UserDates;
					}
				}
				/// <summary>
				/// "Группа" property value.
				/// </summary>
				public String Group
				{
					get
					{
						return m_Group;
					}
				}
				/// <summary>
				/// "Наименование" property value.
				/// </summary>
				public String Name
				{
					get
					{
						return m_Name;
					}
				}
				/// <summary>
				/// "Обозначение" property value.
				/// </summary>
				public String Denotation
				{
					get
					{
						return m_Denotation;
					}
				}
				/// <summary>
				/// "Мат.1" property value.
				/// </summary>
				public String Materail1
				{
					get
					{
						return m_Materail1;
					}
				}
				/// <summary>
				/// "Масса" property value.
				/// </summary>
				public String Massa
				{
					get
					{
						return m_Massa;
					}
				}
				/// <summary>
				/// Price.
				/// </summary>
				public String Price
				{
					get
					{
						return m_Price;
					}
				}
				/// <summary>
				/// "Примечания" property value.
				/// </summary>
				public String Remarks
				{
					get
					{
						return m_Remarks;
					}
				}
				/// <summary>
				/// Sheet format.
				/// </summary>
				public String Format
				{
					get
					{
						return m_Format;
					}
				}
				/// <summary>
				/// Zone.
				/// </summary>
				public String Zone
				{
					get
					{
						return m_Zone;
					}
				}
				/// <summary>
				/// "Код предприятия-изготовителя" property value.
				/// </summary>
				public String CageCode
				{
					get
					{
						return m_CageCode;
					}
				}
				/// <summary>
				/// "Мат.2" property value.
				/// </summary>
				public String Materail2
				{
					get
					{
						return m_Materail2;
					}
				}
				/// <summary>
				/// "Мат.3" property value.
				/// </summary>
				public String Materail3
				{
					get
					{
						return m_Materail3;
					}
				}
				/// <summary>
				/// Amount.
				/// </summary>
				public String Amount
				{
					get
					{
						return m_Amount;
					}
				}
				/// <summary>
				/// Special user data describe.
				/// </summary>
				[Obsolete( "The class is obsolete. Content is formed by conversion from product structure." )]
				public class UserData
				{
					private String m_Name;
					private String m_Value;
					internal UserData( String name, String value )
					{
						m_Name = name;
						m_Value = value;
					}
					/// <summary>
					/// Field name.
					/// </summary>
					public String Name
					{
						get
						{
							return m_Name;
						}
					}
					/// <summary>
					/// Field value.
					/// </summary>
					public String Value
					{
						get
						{
							return m_Value;
						}
					}
				}
			}
			/// <summary>
			/// Variables information.
			/// </summary>
			public class VariablesData
			{
				private String m_Name;
				private String m_TextValue;
				private Double m_RealValue;
				private Boolean m_IsText;
				/// <summary>
				/// IsText tells which of TextValue or RealValue carries the value.
				/// </summary>
				internal VariablesData( String name, String textValue, Double realValue, Boolean isText )
				{
					m_Name = name;
					m_TextValue = textValue;
					m_RealValue = realValue;
					m_IsText = isText;
				}
				/// <summary>
				/// Variable name.
				/// </summary>
				public string Name
				{
					get { return m_Name; }
				}
				/// <summary>
				/// Text value.
				/// </summary>
				public string TextValue
				{
					get { return m_TextValue; }
				}
				/// <summary>
				/// Real value
				/// </summary>
				public Double RealValue
				{
					get { return m_RealValue; }
				}
				/// <summary>
				/// Does this variable have text value. 'false' means this variable have real value.
				/// </summary>
				public Boolean IsText
				{
					get { return m_IsText; }
				}
			}

			/// <summary>
			/// Product structure information.
			/// </summary>
			public class ProductStructureData
			{
				internal String m_name;
				internal Guid m_schemeID;
				/// <summary>
				/// Scheme name.
				/// </summary>
				public String Name
				{
					get { return m_name; }
				}
				/// <summary>
				/// Scheme identifier.
				/// </summary>
				public Guid SchemeID
				{
					get { return m_schemeID; }
				}

				/// <summary>
				/// Columns info. Columns are listed in the same order as they appear in the scheme.
				/// </summary>
				public IEnumerable<ColumnInfo> Columns
				{
					get { return m_columns; }
				}

				/// <summary>
				/// List of elements. Elements are listed in the order they appear in file. They are not in the same order as in the tree.
				/// </summary>
				public IEnumerable<ElementInfo> Elements
				{
					get { return m_elements; }
				}

				/// <summary>
				/// The lists are filled after construction through internal access; the public
				/// properties expose them read-only as IEnumerable.
				/// </summary>
				internal List<ColumnInfo> m_columns = new List<ColumnInfo>();
				internal List<ElementInfo> m_elements = new List<ElementInfo>();

				internal ProductStructureData()
				{
				}

				/// <summary>
				/// Information about column.
				/// </summary>
				public class ColumnInfo
				{
					internal Guid m_ID;
					internal String m_name;

					/// <summary>
					/// Column parameter ID.
					/// </summary>
					public Guid ID
					{
						get { return m_ID; }
					}
					/// <summary>
					/// Column name.
					/// </summary>
					public String Name
					{
						get { return m_name; }
					}

					internal ColumnInfo( Guid id, String name )
					{
						m_ID = id;
						m_name = name;
					}
				}

				/// <summary>
				/// Details of element's parameter value.
				/// </summary>
				public class ValueInfo
				{
					internal String _stringValue;
					internal Object _objectValue;
					internal Int32 _unit;

					/// <summary>
					/// String value, localized and converted to required units.
					/// </summary>
					public String StringValue
					{
						get { return _stringValue; }
					}

					/// <summary>
					/// Object value, localized and converted to required units.
					/// </summary>
					public Object ObjectValue
					{
						get { return _objectValue; }
					}

					/// <summary>
					/// Units in which value was converted.
					/// </summary>
					public Unit Unit
					{
						get
						{
							// The unit is looked up on each read from the stored integer code.
							return Application.Units.FindUnit( _unit );
						}
					}

					internal ValueInfo( String stringValue, Object objectValue, Int32 unit )
					{
						_stringValue = stringValue;
						_objectValue = objectValue;
						_unit = unit;
					}
				}

				/// <summary>
				/// Information about product structure element.
				/// </summary>
				public class ElementInfo
				{
					internal Guid m_ID;

					/// <summary>
					/// Element ID.
					/// </summary>
					public Guid ID
					{
						get { return m_ID; }
					}

					/// <summary>
					/// Value for the specified parameter.
					/// </summary>
					public String this[Guid paramId]
					{
						// Goes through GetStringValue, so an unknown id gives null.
						get { return GetStringValue( paramId ); }
					}

					/// <summary>
					/// Returns a raw object value for the specified parameter.
					/// </summary>
					/// <param name="paramId">Product structure parameter ID.</param>
					public Object GetValue( Guid paramId )
					{
						ValueInfo info = null;
						// A missing parameter id gives null rather than an exception.
						m_dictionary.TryGetValue( paramId, out info );
						return (info != null) ? info._objectValue : null;
					}

					/// <summary>
					/// Returns a column value converted to the corresponding units and localized.
					/// </summary>
					/// <param name="paramId">Product structure parameter ID.</param>
					public String GetStringValue( Guid paramId )
					{
						ValueInfo info = null;
						m_dictionary.TryGetValue( paramId, out info );
						return (info != null) ? info._stringValue : null;
					}

					/// <summary>
					/// Returns unit in which the corresponding value was converted.
					/// </summary>
					/// <param name="paramId">Product structure parameter ID.</param>
					public Unit GetUnit( Guid paramId )
					{
						// Gives null both for an unknown id and for a unit code that FindUnit does
						// not resolve, if FindUnit returns null.
						ValueInfo info = null;
						m_dictionary.TryGetValue( paramId, out info );
						return (info != null) ? info.Unit : null;
					}

					/// <summary>
					/// Returns all parameter values.
					/// Keys are param IDs and values are raw object values.
					/// </summary>
					public IEnumerable<KeyValuePair<Guid, Object>> GetAllValues()
					{
						// Projected lazily, so the result reflects the dictionary at the time it
						// is enumerated.
						return m_dictionary.Select( p => new KeyValuePair<Guid, Object>( p.Key, p.Value._objectValue ) );
					}

					/// <summary>
					/// Returns all parameter value infos.
					/// Keys are param IDs and values are structures with infomation about the corresponding value.
					/// </summary>
					public IEnumerable<KeyValuePair<Guid, ValueInfo>> GetAllValueInfos()
					{
						// Returns the live dictionary typed as a read-only sequence.
						return m_dictionary;
					}

					internal Dictionary<Guid, ValueInfo> m_dictionary = new Dictionary<Guid, ValueInfo>();

					internal ElementInfo()
					{
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
