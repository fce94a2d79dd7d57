/*
 * An empty public class with no members, fields or behavior.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SelroLia.Model.Model3D
{
	public class ObjectCreator3D
	{}
}
