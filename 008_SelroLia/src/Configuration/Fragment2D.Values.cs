/*
 * Gives typed access to 2D fragment insertion and editing settings. Each property forwards to
 * GetValue under its own name as key and to SetValue with that key, false and the value. The file
 * mixes flags, enums, an int priority and a string fixing vector, and no property depends on
 * another.
 */
namespace SelroLia.Configuration
{
	partial class Fragment2D
	{
		/// <summary>Put fragment to priority.</summary>
		public bool PutFragmentToPriority
		{
			// This flag and FragmentInsertPriority below are separate keys. The priority is stored
			// whatever the flag holds, and neither setter touches the other.
			get { return GetValue<bool>("PutFragmentToPriority"); }
			set { SetValue("PutFragmentToPriority", false, value); }
		}

		/// <summary>Fragment insert priority.</summary>
		public int FragmentInsertPriority
		{
			get { return GetValue<int>("FragmentInsertPriority"); }
			set { SetValue("FragmentInsertPriority", false, value); }
		}

		/// <summary>Disable edit in place.</summary>
		public bool DisableEditInPlace
		{
			get { return GetValue<bool>("DisableEditInPlace"); }
			set { SetValue("DisableEditInPlace", false, value); }
		}

		/// <summary>Enable draggers.</summary>
		public bool EnableDraggers
		{
			get { return GetValue<bool>("EnableDraggers"); }
			set { SetValue("EnableDraggers", false, value); }
		}

		/// <summary>Are model editor controls blocked.</summary>
		public bool AreModelEditorControlsBlocked
		{
			get { return GetValue<bool>("AreModelEditorControlsBlocked"); }
			set { SetValue("AreModelEditorControlsBlocked", false, value); }
		}

		/// <summary>Use status.</summary>
		public UseStatusType UseStatus
		{
			get { return GetValue<UseStatusType>("UseStatus"); }
			set { SetValue("UseStatus", false, value); }
		}

		/// <summary>Create reference dimensions.</summary>
		public CreateReferenceDimensionsType CreateReferenceDimensions
		{
			// Enum entries like this one are read back with the enum as the type argument. The
			// setter does not check that the value is a defined member.
			get { return GetValue<CreateReferenceDimensionsType>("CreateReferenceDimensions"); }
			set { SetValue("CreateReferenceDimensions", false, value); }
		}

		/// <summary>Explode2 d fragment.</summary>
		public Explode2DFragmentType Explode2DFragment
		{
			get { return GetValue<Explode2DFragmentType>("Explode2DFragment"); }
			set { SetValue("Explode2DFragment", false, value); }
		}

		/// <summary>Group on explode.</summary>
		public bool GroupOnExplode
		{
			get { return GetValue<bool>("GroupOnExplode"); }
			set { SetValue("GroupOnExplode", false, value); }
		}

		/// <summary>Fixing vector.</summary>
		public string FixingVector
		{
			// The vector is kept as a string, so the property does no parsing or format check.
			get { return GetValue<string>("FixingVector"); }
			set { SetValue("FixingVector", false, value); }
		}

		/// <summary>Insert fragment to layer.</summary>
		public bool InsertFragmentToLayer
		{
			get { return GetValue<bool>("InsertFragmentToLayer"); }
			set { SetValue("InsertFragmentToLayer", false, value); }
		}

		/// <summary>Never include in ps.</summary>
		public bool NeverIncludeInPS
		{
			get { return GetValue<bool>("NeverIncludeInPS"); }
			set { SetValue("NeverIncludeInPS", false, value); }
		}
	}
}
