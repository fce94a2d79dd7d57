/*
 * Exposes options for saving 3D documents: which extras to write, such as a picture, view info and
 * history, and how preview and icon images are typed and sized. Each property reads with GetValue
 * under its own name and writes with SetValue, passing false.
 */
namespace SelroLia.Configuration
{
	partial class Save3D
	{
		/// <summary>Save3 d picture.</summary>
		public bool Save3DPicture
		{
			get { return GetValue<bool>("Save3DPicture"); }
			set { SetValue("Save3DPicture", false, value); }
		}

		/// <summary>Save configurations.</summary>
		public SaveConfigurationsType SaveConfigurations
		{
			// SaveConfigurations is read as SaveConfigurationsType, an enum rather than a bool
			// like the flags around it.
			get { return GetValue<SaveConfigurationsType>("SaveConfigurations"); }
			set { SetValue("SaveConfigurations", false, value); }
		}

		/// <summary>Save view info.</summary>
		public bool SaveViewInfo
		{
			get { return GetValue<bool>("SaveViewInfo"); }
			set { SetValue("SaveViewInfo", false, value); }
		}

		/// <summary>Save after creating.</summary>
		public bool SaveAfterCreating
		{
			get { return GetValue<bool>("SaveAfterCreating"); }
			set { SetValue("SaveAfterCreating", false, value); }
		}

		/// <summary>Save history.</summary>
		public bool SaveHistory
		{
			get { return GetValue<bool>("SaveHistory"); }
			set { SetValue("SaveHistory", false, value); }
		}

		/// <summary>Preview type.</summary>
		public PreviewSaveType PreviewType
		{
			get { return GetValue<PreviewSaveType>("PreviewType"); }
			set { SetValue("PreviewType", false, value); }
		}

		/// <summary>Preview size.</summary>
		public ImageSizeType PreviewSize
		{
			// PreviewSize and IconSize share the ImageSizeType enum but use separate keys, so
			// setting one leaves the other as it was.
			get { return GetValue<ImageSizeType>("PreviewSize"); }
			set { SetValue("PreviewSize", false, value); }
		}

		/// <summary>Preview format.</summary>
		public PrevieFormatType PreviewFormat
		{
			get { return GetValue<PrevieFormatType>("PreviewFormat"); }
			set { SetValue("PreviewFormat", false, value); }
		}

		/// <summary>Preview width.</summary>
		public int PreviewWidth
		{
			// PreviewWidth and PreviewHeight are plain ints stored apart from PreviewSize, and
			// these accessors do not derive one from the other.
			get { return GetValue<int>("PreviewWidth"); }
			set { SetValue("PreviewWidth", false, value); }
		}

		/// <summary>Preview height.</summary>
		public int PreviewHeight
		{
			get { return GetValue<int>("PreviewHeight"); }
			set { SetValue("PreviewHeight", false, value); }
		}

		/// <summary>Icon type.</summary>
		public IconSaveType IconType
		{
			// IconType is an IconSaveType, a different enum from PreviewType's PreviewSaveType.
			get { return GetValue<IconSaveType>("IconType"); }
			set { SetValue("IconType", false, value); }
		}

		/// <summary>Icon size.</summary>
		public ImageSizeType IconSize
		{
			get { return GetValue<ImageSizeType>("IconSize"); }
			set { SetValue("IconSize", false, value); }
		}
	}
}
