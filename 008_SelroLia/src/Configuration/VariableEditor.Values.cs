/*
 * Editor choice, associated executable, its arguments and a regeneration flag, kept in the native
 * options under the property names.
 */
namespace SelroLia.Configuration
{
	partial class VariableEditor
	{
		/// <summary>Editor.</summary>
		public VariableEditorType Editor
		{
			get { return GetValue<VariableEditorType>("Editor"); }
			set { SetValue("Editor", false, value); }
		}

		/// <summary>Assoc exe.</summary>
		public string AssocExe
		{
			// AssocExe and AssocExeArgs are separate strings; nothing here joins, quotes or checks
			// them.
			get { return GetValue<string>("AssocExe"); }
			set { SetValue("AssocExe", false, value); }
		}

		/// <summary>Assoc exe args.</summary>
		public string AssocExeArgs
		{
			get { return GetValue<string>("AssocExeArgs"); }
			set { SetValue("AssocExeArgs", false, value); }
		}

		/// <summary>Regen3 d after model dialog.</summary>
		public bool Regen3DAfterModelDialog
		{
			get { return GetValue<bool>("Regen3DAfterModelDialog"); }
			set { SetValue("Regen3DAfterModelDialog", false, value); }
		}
	}
}
