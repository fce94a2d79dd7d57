/*
 * Plain settable bag of font settings with no logic of its own. The font name is held either as a
 * literal string or as a Variable, and each numeric setting, such as size, angle or color, is held
 * as a Parameter.
 */
namespace SelroLia.Model.Model2D
{
	public class FontOptions
	{
		public virtual Variable FontNameVariable { get; set; }
		public virtual string Name { get; set; }
		public virtual Parameter Size { get; set; }
		public virtual Parameter LineInterval { get; set; }
		public virtual Parameter Angle { get; set; }
		public virtual Parameter CharacterInterval { get; set; }
		public virtual Parameter CharacterExtension { get; set; }
		public virtual Parameter IndexScale { get; set; }
		public virtual Parameter LineThickness { get; set; }
		public virtual Parameter Color { get; set; }
	}
}
