using System;

namespace SelroLia.Model
{
	public sealed partial class SelectionContainer
	{
		/// Gets the object at the given position in the selection container.
		/// <returns>The selected object.</returns>
		public unsafe ModelObject GetAt(int index)
		{
			ModelObject val = ModelObject.FromHandle(new IntPtr(Module1.SelectionContainerAt(rep, index)));
			GC.KeepAlive(this);
			return val;
		}
	}
}
