/*
 * Pairs an object name string with a NonSectionType condition, each stored and read under its own
 * key through GetValue and SetValue.
 */
namespace SelroLia.Configuration
{
	partial class NonSectionCondition
	{
		/// <summary>Object name.</summary>
		public string ObjectName
		{
			get { return GetValue<string>("ObjectName"); }
			set { SetValue("ObjectName", false, value); }
		}

		/// <summary>Condition type.</summary>
		public NonSectionType ConditionType
		{
			get { return GetValue<NonSectionType>("ConditionType"); }
			set { SetValue("ConditionType", false, value); }
		}
	}
}
