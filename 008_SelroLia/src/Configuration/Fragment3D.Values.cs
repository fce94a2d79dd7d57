/*
 * Gives typed access to 3D fragment insertion, Boolean and auto-save settings. Each getter calls
 * GetValue with the property's type and a key equal to its name, and each setter calls SetValue
 * with that key, false and the value. Several settings come as pairs of separate keys, such as a
 * string and an enum form of the insert method. These properties never convert or copy between the
 * two, so keeping a pair consistent is up to callers.
 */
namespace SelroLia.Configuration
{
	partial class Fragment3D
	{
		/// <summary>Boolean operation.</summary>
		public string BooleanOperation
		{
			// BooleanOperation is a string while BooleanType below is a BooleanTypes enum, and
			// they are separate entries.
			get { return GetValue<string>("BooleanOperation"); }
			set { SetValue("BooleanOperation", false, value); }
		}

		/// <summary>Boolean type.</summary>
		public BooleanTypes BooleanType
		{
			get { return GetValue<BooleanTypes>("BooleanType"); }
			set { SetValue("BooleanType", false, value); }
		}

		/// <summary>Ignore empty fragment.</summary>
		public bool IgnoreEmptyFragment
		{
			get { return GetValue<bool>("IgnoreEmptyFragment"); }
			set { SetValue("IgnoreEmptyFragment", false, value); }
		}

		/// <summary>Fragment name.</summary>
		public string FragmentName
		{
			get { return GetValue<string>("FragmentName"); }
			set { SetValue("FragmentName", false, value); }
		}

		/// <summary>Fragment folder name.</summary>
		public string FragmentFolderName
		{
			get { return GetValue<string>("FragmentFolderName"); }
			set { SetValue("FragmentFolderName", false, value); }
		}

		/// <summary>Insert fragment3 d to layer.</summary>
		public bool InsertFragment3DToLayer
		{
			get { return GetValue<bool>("InsertFragment3DToLayer"); }
			set { SetValue("InsertFragment3DToLayer", false, value); }
		}

		/// <summary>Fragment insert method string.</summary>
		public string FragmentInsertMethodString
		{
			// The string form and the enum FragmentInsertMethod below are independent keys, so
			// setting one does not update the other.
			get { return GetValue<string>("FragmentInsertMethodString"); }
			set { SetValue("FragmentInsertMethodString", false, value); }
		}

		/// <summary>Fragment insert method.</summary>
		public FragmentInsertMethodType FragmentInsertMethod
		{
			get { return GetValue<FragmentInsertMethodType>("FragmentInsertMethod"); }
			set { SetValue("FragmentInsertMethod", false, value); }
		}

		/// <summary>Fragment insert method.</summary>
		public FragmentInsertMethodType fragmentInsertMethod
		{
			// This key differs from FragmentInsertMethod's only in letter case. Whether the two
			// address one entry depends on how GetValue and SetValue compare keys.
			get { return GetValue<FragmentInsertMethodType>("fragmentInsertMethod"); }
			set { SetValue("fragmentInsertMethod", false, value); }
		}

		/// <summary>Include in bom.</summary>
		public IncludeInBOMType IncludeInBOM
		{
			get { return GetValue<IncludeInBOMType>("IncludeInBOM"); }
			set { SetValue("IncludeInBOM", false, value); }
		}

		/// <summary>Include in bom do cs.</summary>
		public IncludeInBOMType IncludeInBOM_DOCs
		{
			// This uses the same IncludeInBOMType as IncludeInBOM but under the key
			// IncludeInBOM_DOCs, so the two can hold different values.
			get { return GetValue<IncludeInBOMType>("IncludeInBOM_DOCs"); }
			set { SetValue("IncludeInBOM_DOCs", false, value); }
		}

		/// <summary>Set auto save.</summary>
		public bool SetAutoSave
		{
			// Despite the Set prefix, this is a plain stored flag: assigning it only writes the
			// entry and starts no saving here.
			get { return GetValue<bool>("SetAutoSave"); }
			set { SetValue("SetAutoSave", false, value); }
		}

		/// <summary>Set regenerate3 d always.</summary>
		public bool SetRegenerate3DAlways
		{
			get { return GetValue<bool>("SetRegenerate3DAlways"); }
			set { SetValue("SetRegenerate3DAlways", false, value); }
		}

		/// <summary>Set auto save configuration.</summary>
		public bool SetAutoSaveConfiguration
		{
			get { return GetValue<bool>("SetAutoSaveConfiguration"); }
			set { SetValue("SetAutoSaveConfiguration", false, value); }
		}

		/// <summary>Update bill of materials on auto save.</summary>
		public bool UpdateBillOfMaterialsOnAutoSave
		{
			get { return GetValue<bool>("UpdateBillOfMaterialsOnAutoSave"); }
			set { SetValue("UpdateBillOfMaterialsOnAutoSave", false, value); }
		}

		/// <summary>Save fragment to assembly folder.</summary>
		public bool SaveFragmentToAssemblyFolder
		{
			get { return GetValue<bool>("SaveFragmentToAssemblyFolder"); }
			set { SetValue("SaveFragmentToAssemblyFolder", false, value); }
		}

		/// <summary>Fragment file folder.</summary>
		public string FragmentFileFolder
		{
			// The folder and name strings are passed on without path checks or normalisation.
			get { return GetValue<string>("FragmentFileFolder"); }
			set { SetValue("FragmentFileFolder", false, value); }
		}

		/// <summary>Default lcs.</summary>
		public string DefaultLCS
		{
			get { return GetValue<string>("DefaultLCS"); }
			set { SetValue("DefaultLCS", false, value); }
		}

		/// <summary>Macro execution rule.</summary>
		public MacroExecutionRules MacroExecutionRule
		{
			get { return GetValue<MacroExecutionRules>("MacroExecutionRule"); }
			set { SetValue("MacroExecutionRule", false, value); }
		}

		/// <summary>Allow standart insertion method.</summary>
		public bool AllowStandartInsertionMethod
		{
			get { return GetValue<bool>("AllowStandartInsertionMethod"); }
			set { SetValue("AllowStandartInsertionMethod", false, value); }
		}
	}
}
