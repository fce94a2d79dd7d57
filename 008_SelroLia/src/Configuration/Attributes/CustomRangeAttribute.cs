/*
 * Two attributes store a minimum, maximum and step for a property, one as int and one as double.
 * Neither constructor checks that min is at most max or that step is positive. Values are kept
 * exactly as given and can be reassigned.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomIntRangeAttribute : Attribute
	{
		private int _min;
		private int _max;
		private int _step;

		public CustomIntRangeAttribute(int min, int max, int step)
		{
			Min = min;
			Max = max;
			Step = step;
		}

		public int Min { get { return _min; } set { _min = value; } }
		public int Max { get { return _max; } set { _max = value; } }
		public int Step { get { return _step; } set { _step = value; } }
	}

	/// <summary>
	/// The double variant mirrors the int one field for field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomDoubleRangeAttribute : Attribute
	{
		private double _min;
		private double _max;
		private double _step;

		public CustomDoubleRangeAttribute(double min, double max, double step)
		{
			Min = min;
			Max = max;
			Step = step;
		}

		public double Min { get { return _min; } set { _min = value; } }
		public double Max { get { return _max; } set { _max = value; } }
		public double Step { get { return _step; } set { _step = value; } }
	}
}
