using System;
using System.Collections.Generic;

namespace SelroLia.Configuration
{
	/// <summary>
	/// List of attributes registered for a settings group or one of its properties.
	/// </summary>
	internal class ClassParamAttrs : List<Attribute>
	{
	}
}
